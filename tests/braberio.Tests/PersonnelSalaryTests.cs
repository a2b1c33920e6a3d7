/*
 * Runs three salary workbook reports that share one layout. Reports supplies, per route, the JSON
 * keys for the unit list, the detail list and the amount, plus the amount and department columns.
 * Department builds one unit holding two people and its รวม subtotal row. Post wraps two units
 * (10000 + 20000 and 15000 + 19000) under year 2567 with a grand total of 64000 and returns the
 * worksheet. Each test then reads fixed cells of that layout.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// The salary workbooks of government employees, civil servants and permanent employees: a
    /// grand total on row 8, then per department its row, its people and its "รวม" subtotal.
    /// </summary>
    public class PersonnelSalaryTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;

        public PersonnelSalaryTests(ReportClient client)
        {
            this.client = client;
        }

        // Each report names its lists and its department amount its own way; the rest is shared.
        public static TheoryData<string, string, string, string, int, int> Reports => new()
        {
            { "personnel_salary_government_employee", "personnel_salary_government_employee", "personnel_salary_government_employee_deltail", "total_salary", 8, 2 },
            { "personnel_salary_government", "personnel_salary_government", "personnel_salary_deltails", "salary", 16, 3 },
            { "personnel_salary_permanent", "personnel_salary_permanent", "personnel_salary_deltails", "salary", 8, 2 },
        };

        /// <summary>
        /// The unit amount is first + second, and the last detail row repeats that sum under the
        /// name รวม. Post sets footer only on Dept B, the last unit.
        /// </summary>
        private static Dictionary<string, object> Department(string rows, string amount, string name, bool footer, int first, int second) => new()
        {
            ["agency_category_name"] = name,
            [amount] = first + second,
            ["is_footer"] = footer,
            [rows] = new object[]
            {
                new { manpower = "P" + first, first_name_th = "Name" + first, last_name_th = "L", salary = first },
                new { manpower = "P" + second, first_name_th = "Name" + second, last_name_th = "L", salary = second },
                new { first_name_th = "รวม", salary = first + second },
            },
        };

        private async Task<ClosedXML.Excel.IXLWorksheet> Post(string route, string units, string rows, string amount)
        {
            // 64000 equals the two units' totals, 30000 + 34000, and is expected on row 8.
            var body = new Dictionary<string, object>
            {
                ["year"] = "2567",
                [amount] = 64000,
                [units] = new[] { Department(rows, amount, "Dept A", false, 10000, 20000), Department(rows, amount, "Dept B", true, 15000, 19000) },
            };
            var (contentType, file) = await client.Post($"/reports/{route}/xlsx", body);
            Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", contentType);
            return ReportClient.Sheet(file);
        }

        [Theory]
        [MemberData(nameof(Reports))]
        public async Task Workbook_holds_the_posted_rows_under_the_year_2567_read_as_2566(string route, string units, string rows, string amount, int amountColumn, int departmentColumn)
        {
            var sheet = await Post(route, units, rows, amount);
            // Only the ending is checked: the posted year 2567 is expected as 2566 in A1.
            Assert.EndsWith("2566", sheet.Cell("A1").GetString());
            Assert.Equal(64000, sheet.Cell(8, amountColumn).GetDouble());
            Assert.Equal("Dept A", sheet.Cell(9, departmentColumn).GetString());
            // People start on row 10, below the department row 9, with first names in column 3.
            Assert.Equal("Name10000", sheet.Cell(10, 3).GetString());
            Assert.Equal(10000, sheet.Cell(10, amountColumn).GetDouble());
        }

        [Theory]
        [MemberData(nameof(Reports))]
        public async Task Each_department_keeps_its_subtotal_and_numbering_runs_on(string route, string units, string rows, string amount, int amountColumn, int departmentColumn)
        {
            var sheet = await Post(route, units, rows, amount);
            Assert.Equal("รวม", sheet.Cell(12, 1).GetString());
            Assert.Equal(30000, sheet.Cell(12, amountColumn).GetDouble());
            Assert.Equal("Dept B", sheet.Cell(13, departmentColumn).GetString());
            // Numbering skips subtotal and department rows, so Dept B's people on rows 14 and 15
            // continue as 3 and 4.
            Assert.Equal(new[] { 1d, 2d, 3d, 4d }, new[] { sheet.Cell(10, 1).GetDouble(), sheet.Cell(11, 1).GetDouble(), sheet.Cell(14, 1).GetDouble(), sheet.Cell(15, 1).GetDouble() });
            Assert.Equal("รวม", sheet.Cell(16, 1).GetString());
            Assert.Equal(34000, sheet.Cell(16, amountColumn).GetDouble());
        }

        /// <summary>
        /// noteCell and pictures differ per report. government_employee has no pictures and its
        /// note at A19; government has two pictures and C18; permanent has three pictures and A18.
        /// </summary>
        [Theory]
        [InlineData("personnel_salary_government_employee", "personnel_salary_government_employee", "personnel_salary_government_employee_deltail", "total_salary", "A19", 0)]
        [InlineData("personnel_salary_government", "personnel_salary_government", "personnel_salary_deltails", "salary", "C18", 2)]
        [InlineData("personnel_salary_permanent", "personnel_salary_permanent", "personnel_salary_deltails", "salary", "A18", 3)]
        public async Task Footer_note_comes_once_a_blank_row_below_the_last_subtotal(string route, string units, string rows, string amount, string noteCell, int pictures)
        {
            var sheet = await Post(route, units, rows, amount);
            Assert.Equal(pictures, sheet.Pictures.Count);
            Assert.NotEqual("", sheet.Cell(noteCell).GetString());
            // Row 17, just below the last subtotal on row 16, must stay blank in columns A and C.
            Assert.Equal("", sheet.Cell(17, 1).GetString() + sheet.Cell(17, 3).GetString());
        }
    }
}
