/*
 * Exercises five more xlsx reports through ReportClient.Sheet, which posts a body and hands back a
 * ClosedXML worksheet. Each test checks fixed cell addresses: where unit, person and subtotal rows
 * fall, and how numbering runs on across units. It also checks which detail rows a missing flag or
 * an unlisted topic_type leaves out. Temporary and University each build one unit with a single
 * person row followed by its subtotal row.
 */
using System.Linq;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// The ClosedXML workbooks of PersonnelController.5, .6, .7, .9 and .12.
    /// </summary>
    public class PersonnelWorkbookTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;

        public PersonnelWorkbookTests(ReportClient client)
        {
            this.client = client;
        }


        /// <summary>
        /// The unit salary and the รวม row's salary both equal the one person's salary, so G10 and
        /// G13 read back 300 and 400.
        /// </summary>
        private static object Temporary(string unit, string person, int salary) => new
        {
            agency_category_name = unit,
            salary = salary,
            personnel_salary_temporary_deltail = new object[]
            {
                new { first_name_th = person, last_name_th = "Doe", salary = salary },
                new { first_name_th = "รวม", salary = salary }
            }
        };

        [Fact]
        public async Task Temporary_staff_are_numbered_across_units_and_each_unit_keeps_its_total_row()
        {
            var sheet = await client.Sheet("/reports/personnel_salary_temporary/xlsx", new
            {
                year = "2567",
                personnel_salary_temporary = new[] { Temporary("Unit A", "Ann", 300), Temporary("Unit B", "Bob", 400) }
            });
            // The year 2567 is printed as 2566.
            Assert.EndsWith("2566", sheet.Cell("A1").GetString());
            // Unit and person rows write their name in column B, while the subtotal row writes รวม
            // in column A.
            Assert.Equal(new[] { "Unit A", "Ann", "รวม", "Unit B", "Bob", "รวม" },
                new[] { "B8", "B9", "A10", "B11", "B12", "A13" }.Select(c => sheet.Cell(c).GetString()));
            // Numbering continues across units, so Bob is 2 rather than 1.
            Assert.Equal(new[] { 1, 2 }, new[] { "A9", "A12" }.Select(c => sheet.Cell(c).GetValue<int>()));
            Assert.Equal(300, sheet.Cell("G10").GetValue<int>());
            Assert.Equal(400, sheet.Cell("G13").GetValue<int>());
        }

        private static object University(string unit, string person) => new
        {
            agency_category_name = unit,
            wages1 = 10,
            personnel_salary_university_deltail = new object[]
            {
                new { first_name_th = person, is_academic_line = true, is_support_line = false, salary = 900, wages1 = 10 },
                new { first_name_th = "รวมมีคนครองกับอัตราว่าง", wages1 = 10 }
            }
        };

        [Fact]
        public async Task University_staff_rows_follow_the_grand_total_and_each_unit_keeps_its_subtotal_row()
        {
            var sheet = await client.Sheet("/reports/personnel_salary_university/xlsx", new
            {
                year = "2565",
                wages1 = 20,
                personnel_salary_university = new[] { University("Unit A", "Ann"), University("Unit B", "Bob") }
            });
            // The top-level wages1, 20, goes to Q8. Unit rows start at row 9, one row later than
            // in the temporary workbook.
            Assert.Equal(20, sheet.Cell("Q8").GetValue<int>());
            Assert.Equal(new[] { "Unit A", "Ann", "/", "รวมมีคนครองกับอัตราว่าง", "Unit B", "Bob", "รวมมีคนครองกับอัตราว่าง" },
                new[] { "B9", "C10", "I10", "A11", "B12", "C13", "A14" }.Select(c => sheet.Cell(c).GetString()));
            Assert.Equal(new[] { 1, 2 }, new[] { "A10", "A13" }.Select(c => sheet.Cell(c).GetValue<int>()));
            Assert.Equal(900, sheet.Cell("P10").GetValue<int>());
        }

        [Fact]
        public async Task Set_personnel_budget_writes_bold_and_plain_rows_and_leaves_out_rows_without_the_flag()
        {
            // The middle detail lacks is_bold and is expected to be left out, so A20 stays empty
            // after the two rows written at 18 and 19.
            var sheet = await client.Sheet("/reports/set_personnel_budget/xlsx", new
            {
                academic_year_name_th = "2566",
                act_old1 = 12.5m,
                set_personnel_budget_details = new object[]
                {
                    new { is_bold = true, topic = "Salaries", act_rate = 3, act_budget = 1.25m, remark = "r1" },
                    new { topic = "Left out" },
                    new { is_bold = false, topic = "Bonus", year3_budget = 2.5m, remark = "r2" }
                }
            });
            Assert.Equal(12.5, sheet.Cell("E8").GetDouble());
            // Salaries shows act_rate 3 in E18 and Bonus shows year3_budget 2.5 in P19; each
            // remark goes to column Q.
            Assert.Equal(new[] { "Salaries", "3", "r1", "Bonus", "2.5", "r2", "" },
                new[] { "A18", "E18", "Q18", "A19", "P19", "Q19", "A20" }.Select(c => sheet.Cell(c).GetString()));
        }

        [Fact]
        public async Task National_budget_writes_topic_types_1_to_4_and_short_years_in_the_headings()
        {
            // topic_type 5 is dropped, so Four follows One directly on row 7 and A8 is empty.
            var sheet = await client.Sheet("/reports/national_budget/xlsx", new
            {
                academic_year_name_th = "2564",
                science = 100m,
                national_budget_details = new object[]
                {
                    new { topic_type = 1, topic = "One", science = 10m },
                    new { topic_type = 5, topic = "Left out" },
                    new { topic_type = 4, topic = "Four", budget = 40m }
                }
            });
            // The heading keeps only the last two digits of 2564.
            Assert.Equal(" ปี 64 วิทย์", sheet.Cell("B4").GetString());
            Assert.Equal(100, sheet.Cell("B5").GetDouble());
            // The type 1 row writes science in column B, and the type 4 row writes budget in
            // column F.
            Assert.Equal(new[] { "One", "10", "Four", "40", "" },
                new[] { "A6", "B6", "A7", "F7", "A8" }.Select(c => sheet.Cell(c).GetString()));
        }

        [Fact]
        public async Task Set_personnel_budget_permanent_writes_its_three_row_kinds_under_the_act_heading()
        {
            var sheet = await client.Sheet("/reports/set_personnel_budget_permanent/xlsx", new
            {
                academic_year_name_th = "2566",
                act_old1 = 5m,
                set_personnel_budget_permanent_details = new object[]
                {
                    new { topic_type = 1, topic = "Title", act_rate = 9m },
                    new { topic_type = 2, topic = "Wages", act_rate = 2m, mtef_budget_year_3 = 7m, remark = "r" },
                    new { topic_type = 3, topic = "Child", act_budget = 1.5m }
                }
            });
            // The act heading stands over its rate and budget columns, not in the summary block.
            Assert.Equal("พ.ร.บ.", sheet.Cell("E15").GetString());
            // B7 in the summary block stays blank, while act_old1 appears at B10.
            Assert.Equal("", sheet.Cell("B7").GetString());
            Assert.Equal(5, sheet.Cell("B10").GetDouble());
            // The topic_type 1 title row does not write its act_rate 9, so E17 is empty. The type
            // 3 row indents its topic by four spaces and puts act_budget in column F.
            Assert.Equal(new[] { "Title", "", "Wages", "2", "7", "r", "    Child", "1.5" },
                new[] { "A17", "E17", "A18", "E18", "P18", "Q18", "A19", "F19" }.Select(c => sheet.Cell(c).GetString()));
        }
    }
}
