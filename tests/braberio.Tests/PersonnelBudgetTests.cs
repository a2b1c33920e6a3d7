/*
 * Posts fixed JSON bodies to the four personnel budget report routes with the xlsx type, then
 * checks where values land in the first sheet of the returned workbook. Each static body is an
 * anonymous object shaped like its report's model. Its topic_type values are chosen so that some
 * items print, some are indented or relabelled and some are left out. The tests pin exact cell
 * addresses, so a layout that moves by one row breaks them. Number formats and alignment are
 * checked as well, and a shared ReportClient fixture hosts the real Program for the whole class.
 */
using System.Threading.Tasks;
using ClosedXML.Excel;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// The personnel budget workbooks: personnel_expense_budget, mtef_personnel,
    /// set_personnel_budget_university and budget_expenditure_proposal.
    /// </summary>
    public class PersonnelBudgetTests : IClassFixture<ReportClient>
    {
        /// <summary>
        /// Given once by xUnit through IClassFixture, so one hosted application serves every test
        /// in this class.
        /// </summary>
        private readonly ReportClient client;

        /// <summary>
        /// Sent for items that have no section 2, so the property arrives as an empty JSON array
        /// rather than being left out of the item.
        /// </summary>
        private static readonly object[] noRows = new object[0];

        // Main rows on 19 and 20 (the type 9 item writes none); the last item's section 2 follows.
        private static readonly object expenseBody = new
        {
            academic_year_name_th = "2566",
            rate_frame_total = 120m,
            other_additional = 3.5m,
            remark = "Checked",
            personnel_expense_budget_details = new object[]
            {
                new { topic_type = 1, topic = "Salary", act_budget = 1.5m, personnel_expense_budget_details_2 = noRows },
                new { topic_type = 9, topic = "Skipped", act_budget = 9m, personnel_expense_budget_details_2 = noRows },
                new
                {
                    topic_type = 3, topic = "Wage", act_budget = 2.5m,
                    personnel_expense_budget_details_2 = new object[]
                    {
                        new { is_header = true, topic_type = 1, request_budget = 900m },
                        new { is_header = false, topic_type = 2, type = "Allowance", request_budget = 600m },
                        new { is_header = false, topic_type = 3, list = "Fuel", request_budget = 300m }
                    }
                }
            }
        };

        // Section 2 on the first item: the second item's row follows the section-2 rows.
        private static readonly object expenseMiddleBody = new
        {
            remark = "Checked",
            personnel_expense_budget_details = new object[]
            {
                new
                {
                    topic_type = 1, topic = "Salary", act_budget = 1.5m,
                    personnel_expense_budget_details_2 = new object[]
                    {
                        new { is_header = true, topic_type = 1, request_budget = 900m },
                        new { is_header = false, topic_type = 2, type = "Allowance", request_budget = 0.25m }
                    }
                },
                new { topic_type = 2, topic = "Wage", act_rate = 3m, act_budget = 0.25m, personnel_expense_budget_details_2 = noRows }
            }
        };

        /// <summary>
        /// Topic types 7 and 4 cover the two special cases: 7 is expected to print no row, and 4
        /// prints a row labelled รวม that keeps its total but drops its topic. Printed items start
        /// at row 5, one row each.
        /// </summary>
        private static readonly object mtefBody = new
        {
            act_year1 = "2565",
            mtef_personnel_details = new object[]
            {
                new { topic_type = 1, topic = "Staff", plans_year1 = 100m, total = 300m },
                new { topic_type = 3, topic = "Lecturers", total = 200m },
                new { topic_type = 7, topic = "Skipped", total = 1m },
                new { topic_type = 4, topic = "Ignored", total = 500m },
                new { topic_type = 2, topic = "Subtotal", total = 400m },
                new { topic_type = 5, topic = "Clerks", total = 50m }
            }
        };

        /// <summary>
        /// The three header figures land on row 7, and section 1 items start at row 20. In section
        /// 3, the type 2 item is the one expected under the label รวม rather than its own topic.
        /// </summary>
        private static readonly object universityBody = new
        {
            academic_year_name_th = "2566",
            total_power_rating_frame = 120m,
            power_rating_frame_occupied_rate = 100m,
            power_rating_frame_no_money = 5m,
            additional_money_paid_with_salary = 3.5m,
            set_personnel_budget_university_details = new object[]
            {
                new { topic_type = 1, topic = "Group" },
                new { topic_type = 2, topic = "Staff", act_budget = 1.5m },
                new { topic_type = 8, topic = "Skipped", act_budget = 9m },
                new { topic_type = 3, topic = "Lecturer", act_budget = 2.5m }
            },
            set_personnel_budget_university_details_2 = new object[]
            {
                new { is_header = true, topic_type = 1, request_budget = 900m },
                new { is_header = false, topic_type = 3, topic = "Fuel", request_budget = 300m, offer_budget = 0.25m }
            },
            set_personnel_budget_university_details_3 = new object[]
            {
                new { is_header = true, topic_type = 1, topic = "Plan A", year_1_annual_spending_plan_all = 1000m },
                new { is_header = false, topic_type = 2, topic = "Ignored", year_1_annual_spending_plan_all = 1500m }
            }
        };

        /// <summary>
        /// The first item's topic is รวมทั้งสิ้น, which the test expects centred. The type 10 item
        /// is expected to take no row, so Daily lands directly after Wages.
        /// </summary>
        private static readonly object proposalBody = new
        {
            academic_year_name_th = "2566",
            agency_type = "Public",
            budget_expenditure_proposal_details = new object[]
            {
                new { topic_type = 1, topic = "รวมทั้งสิ้น", act_year1_2 = 12.5m, remark = "All" },
                new { topic_type = 1, topic = "Personnel", act_year1_2 = 10m },
                new { topic_type = 6, topic = "Wages", act_year1_2 = 2m },
                new { topic_type = 10, topic = "Skipped", act_year1_2 = 1m },
                new { topic_type = 9, topic = "Daily", act_year1_2 = 0.5m }
            }
        };

        public PersonnelBudgetTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Builds /reports/{name}/xlsx. The client asserts the xlsx content type before opening the
        /// first sheet, so a wrong format fails here rather than at a cell read.
        /// </summary>
        private Task<IXLWorksheet> Sheet(string name, object body) => client.Sheet("/reports/" + name + "/xlsx", body);

        [Fact]
        public async Task Swagger_document_lists_the_personnel_budget_routes()
        {
            // The swagger path names the reports document. Routes appear there with the {type}
            // placeholder, not with the xlsx value the other tests fill in.
            var swagger = await client.CreateClient().GetStringAsync("/swagger/reports/swagger.json");
            Assert.Contains("/reports/personnel_expense_budget/{type}", swagger);
            Assert.Contains("/reports/mtef_personnel/{type}", swagger);
            Assert.Contains("/reports/set_personnel_budget_university/{type}", swagger);
            Assert.Contains("/reports/budget_expenditure_proposal/{type}", swagger);
        }

        /// <summary>
        /// Checks one posted header value per report, each paired with its body by the switch
        /// below.
        /// </summary>
        [Theory]
        [InlineData("personnel_expense_budget", "C7", "120")]
        [InlineData("mtef_personnel", "B4", "2565")]
        [InlineData("set_personnel_budget_university", "A20", "Group")]
        [InlineData("budget_expenditure_proposal", "A5", "ประเภทหน่วยงาน Public")]
        public async Task Workbook_holds_a_posted_value(string name, string cell, string expected)
        {
            // Any name other than the first three falls through to proposalBody, so a new
            // InlineData row needs its own case here.
            var body = name switch
            {
                "personnel_expense_budget" => expenseBody,
                "mtef_personnel" => mtefBody,
                "set_personnel_budget_university" => universityBody,
                _ => proposalBody
            };
            Assert.Equal(expected, (await Sheet(name, body)).Cell(cell).GetString());
        }

        [Fact]
        public async Task Personnel_expense_budget_places_main_rows_then_section_2_and_the_remark()
        {
            var sheet = await Sheet("personnel_expense_budget", expenseBody);
            // Rows 19 and 20 hold the two printed main items, because the type 9 item between them
            // takes no row.
            Assert.Equal("Salary", sheet.Cell("A19").GetString());
            Assert.Equal("Wage", sheet.Cell("A20").GetString());
            // act_budget of the main item is expected in column F.
            Assert.Equal(2.5, sheet.Cell("F20").GetDouble());
            // Section 2 title on i + 1 with the root's total, rows from i + 5 (i = 21).
            Assert.Equal(3.5, sheet.Cell("F22").GetDouble());
            // The section-2 header row shows รวมทั้งสิ้น in column B, with its request_budget of
            // 900 in column F.
            Assert.Equal("รวมทั้งสิ้น", sheet.Cell("B26").GetString());
            Assert.Equal(900, sheet.Cell("F26").GetDouble());
            // A type 2 row prints its type text in column A, while the type 3 row below prints its
            // list text in column B.
            Assert.Equal("Allowance", sheet.Cell("A27").GetString());
            Assert.Equal(600, sheet.Cell("F27").GetDouble());
            Assert.Equal("Fuel", sheet.Cell("B28").GetString());
            Assert.Equal(300, sheet.Cell("F28").GetDouble());
            Assert.Equal("หมายเหตุ : Checked", sheet.Cell("A30").GetString());
        }

        [Fact]
        public async Task Personnel_expense_budget_puts_a_later_item_below_section_2_and_shows_budgets_to_four_decimals()
        {
            var sheet = await Sheet("personnel_expense_budget", expenseMiddleBody);
            Assert.Equal("Salary", sheet.Cell("A19").GetString());
            // Salary on row 19 gives i = 20, so the section-2 title sits on 21 and its rows start
            // at 25. The header and the Allowance row take 25 and 26, leaving 27 for Wage.
            Assert.Equal("รวมทั้งสิ้น", sheet.Cell("B25").GetString());
            Assert.Equal("Allowance", sheet.Cell("A26").GetString());
            // A value of 0.25 shows that section-2 budgets keep four decimals instead of rounding
            // to 0.
            Assert.Equal("#,#0.0000", sheet.Cell("F26").Style.NumberFormat.Format);
            Assert.Equal("Wage", sheet.Cell("A27").GetString());
            // act_rate uses the whole-number format, while act_budget on the same row keeps four
            // decimals.
            Assert.Equal("#,#", sheet.Cell("E27").Style.NumberFormat.Format);
            Assert.Equal("#,#0.0000", sheet.Cell("F27").Style.NumberFormat.Format);
            Assert.Equal("หมายเหตุ : Checked", sheet.Cell("A34").GetString());
        }

        [Fact]
        public async Task Mtef_personnel_writes_one_row_a_known_topic_type()
        {
            var sheet = await Sheet("mtef_personnel", mtefBody);
            // Row 5 holds the first item, with plans_year1 in column D.
            Assert.Equal("Staff", sheet.Cell("A5").GetString());
            Assert.Equal(100, sheet.Cell("D5").GetDouble());
            Assert.Equal("- Lecturers", sheet.Cell("A6").GetString());
            // The type 4 item is relabelled รวม and its total of 500 goes to column K. The type 7
            // item took no row above it.
            Assert.Equal("รวม", sheet.Cell("A7").GetString());
            Assert.Equal(500, sheet.Cell("K7").GetDouble());
            Assert.Equal("Subtotal", sheet.Cell("A8").GetString());
            Assert.Equal("- Clerks", sheet.Cell("A9").GetString());
            // An empty A10 shows that the six posted items printed exactly five rows.
            Assert.True(sheet.Cell("A10").IsEmpty());
        }

        [Fact]
        public async Task Set_personnel_budget_university_places_its_three_sections()
        {
            var sheet = await Sheet("set_personnel_budget_university", universityBody);
            // The three header figures share row 7, in columns C, H and P.
            Assert.Equal(120, sheet.Cell("C7").GetDouble());
            Assert.Equal(100, sheet.Cell("H7").GetDouble());
            Assert.Equal(5, sheet.Cell("P7").GetDouble());
            // Section 1 on rows 20 to 22, the type 8 item left out.
            Assert.Equal("Staff", sheet.Cell("A21").GetString());
            Assert.Equal(1.5, sheet.Cell("F21").GetDouble());
            // A type 3 topic is prefixed with five spaces, while the type 2 topic above it is not.
            Assert.Equal("     Lecturer", sheet.Cell("A22").GetString());
            Assert.Equal(2.5, sheet.Cell("F22").GetDouble());
            // Section 2 from row_start 23: title on 24, rows from 28.
            Assert.Equal(3.5, sheet.Cell("F24").GetDouble());
            Assert.Equal("รวมทั้งสิ้น", sheet.Cell("A28").GetString());
            Assert.Equal(900, sheet.Cell("F28").GetDouble());
            Assert.Equal("Fuel", sheet.Cell("B29").GetString());
            // Budgets in million baht keep the four decimals of the unit note.
            Assert.Equal("#,#0.0000", sheet.Cell("H29").Style.NumberFormat.Format);
            // Section 3 from row_start 25: rows from 36, its total labelled "รวม", then the note.
            Assert.Equal("Plan A", sheet.Cell("A36").GetString());
            Assert.Equal(1000, sheet.Cell("E36").GetDouble());
            // The type 2 plan's topic Ignored is replaced by รวม, and the note starts on the very
            // next row.
            Assert.Equal("รวม", sheet.Cell("A37").GetString());
            Assert.Equal(1500, sheet.Cell("E37").GetDouble());
            Assert.StartsWith("หมายเหตุ : ตามหลักเกณฑ์", sheet.Cell("A38").GetString());
        }

        [Fact]
        public async Task Budget_expenditure_proposal_indents_by_topic_type_and_ends_with_the_note()
        {
            var sheet = await Sheet("budget_expenditure_proposal", proposalBody);
            // Rows start at 12. A topic of รวมทั้งสิ้น is centred, and the item's remark goes to
            // column AA.
            Assert.Equal("รวมทั้งสิ้น", sheet.Cell("A12").GetString());
            Assert.Equal(XLAlignmentHorizontalValues.Center, sheet.Cell("A12").Style.Alignment.Horizontal);
            Assert.Equal(12.5, sheet.Cell("C12").GetDouble());
            Assert.Equal("All", sheet.Cell("AA12").GetString());
            Assert.Equal("Personnel", sheet.Cell("A13").GetString());
            Assert.NotEqual(XLAlignmentHorizontalValues.Center, sheet.Cell("A13").Style.Alignment.Horizontal);
            // Type 6 adds two leading spaces and type 9 adds nine. Type 10 takes no row, so Daily
            // lands on row 15.
            Assert.Equal("  Wages", sheet.Cell("A14").GetString());
            Assert.Equal("         Daily", sheet.Cell("A15").GetString());
            Assert.Equal(0.5, sheet.Cell("C15").GetDouble());
            // The note follows on the row right after the last printed item.
            Assert.StartsWith("หมายเหตุ : 1.", sheet.Cell("A16").GetString());
        }
    }
}
