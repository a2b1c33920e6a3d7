/*
 * Posts fixed JSON bodies to five budget report routes, and to manage_plan_budget_1, through the
 * shared ReportClient fixture, then checks the PDF text or the workbook cells that come back. The
 * payloads v1, v2 and revenue are shared by the PDF theory, which reaches them through Body, and
 * by the workbook facts. Changing one of them therefore changes what several tests expect. Row
 * returns the first sheet row that has an exact cell value, so every topic used as a lookup key
 * appears only once in its payload. Each expected number in the facts is traced by hand from these
 * payloads.
 */
using System.Linq;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// IClassFixture makes xUnit create one ReportClient for the class and pass it to the
    /// constructor of each test.
    /// </summary>
    public class BudgetRevenueReportTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;
        /// <summary>
        /// Shared empty array. v1 uses it where a level is present but has no items, unlike L4's
        /// detail, which leaves details2 out altogether.
        /// </summary>
        private static readonly object[] none = new object[0];

        /// <summary>
        /// Holds two budgets. The first mixes in a null topic, a null position_level, an empty
        /// details2 and an omitted details2, so the numbering and filler rules can each be seen.
        /// The second budget has a single list, Only, with no children.
        /// </summary>
        private static readonly object v1 = new
        {
            budgets = new object[]
            {
                new { personnel_lists = new { budget_personnel_lists = new object[]
                {
                    new { topic = "Staff", rate = 2, budget_personnel_lists_2 = new object[]
                    {
                        new { topic = "Lecturers", rate = 1, budget_rates = new object[]
                        {
                            new { topic = "Rate A", rate = 1, details = new object[]
                            {
                                new { position_level = "L1", rate = 1, details2 = new object[] { new { topic = "Salary", total = 1000 }, new { topic = "Bonus", total = 200 } } },
                                new { position_level = (string)null, rate = 1, details2 = none },
                                new { position_level = "L2", rate = 1, details2 = new object[] { new { topic = "Pay", total = 7 } } }
                            } },
                            new { topic = "Rate B", rate = 1, details = none },
                            new { topic = "Rate C", rate = 1, details = new object[] { new { position_level = "L4", rate = 1 } } }
                        } },
                        new { topic = (string)null, rate = 1, budget_rates = none },
                        new { topic = "Assistants", rate = 1, budget_rates = none }
                    } },
                    new { topic = "Ops", rate = 1, budget_personnel_lists_2 = new object[]
                    {
                        new { topic = "Utilities", rate = 1, budget_rates = new object[]
                        {
                            new { topic = "Power", rate = 1, details = new object[] { new { position_level = "L3", rate = 1, details2 = new object[] { new { topic = "Bill", total = 300 } } } } }
                        } }
                    } }
                } } },
                new { personnel_lists = new { budget_personnel_lists = new object[] { new { topic = "Only", rate = 1, budget_personnel_lists_2 = none } } } }
            }
        };

        /// <summary>
        /// Rows are read in order. The type 6 Stray row comes before any type 4 or 5 row. The two
        /// type 2 rows differ only by topic, and only the one with the Thai topic counts toward the
        /// total in the year row.
        /// </summary>
        private static readonly object v2 = new
        {
            academic_year_name_th = "2565",
            details = new object[]
            {
                new { topic_type = 6, topic = "Stray", value1 = 1m },
                new { topic_type = 1, topic = "Income A", value1 = 100.5m },
                new { topic_type = 1, topic = "Income B", value1 = 50m },
                new { topic_type = 2, topic = "รายการบุคลากร", value2 = 30m },
                new { topic_type = 2, topic = "Other staff", value2 = 999m },
                new { topic_type = 4, topic = "Group 1", value1 = 1m },
                new { topic_type = 5, topic = "Sub 1", value1 = 1m },
                new { topic_type = 6, topic = "Pos 1", value1 = 1m },
                new { topic_type = 6, topic = "Pos 2", value1 = 1m },
                new { topic_type = 5, topic = "Sub 2", value1 = 1m },
                new { topic_type = 6, topic = "Pos 3", value1 = 1m },
                new { topic_type = 4, topic = "Group 2", value1 = 1m },
                new { topic_type = 11, topic = "Eleven", value1 = 1m },
                new { topic_type = 13, topic = "Thirteen A", value1 = 1m },
                new { topic_type = 13, topic = "ค่าใช้จ่ายดำเนินงาน", value1 = 1m },
                new { topic_type = 14, topic = "Fourteen A", value1 = 1m },
                new { topic_type = 13, topic = "Thirteen B", value1 = 1m },
                new { topic_type = 14, topic = "Fourteen B", value1 = 1m },
                new { topic_type = 7, topic = "Seven A", value1 = 1m },
                new { topic_type = 7, topic = "Other A", value1 = 1m, is_other = true },
                new { topic_type = 7, topic = "Other B", value1 = 1m, is_other = true },
                new { topic_type = 7, topic = "Seven false", value1 = 1m, is_other = false }
            }
        };

        /// <summary>
        /// Only the type 1 rows feed the sums. The type 3 Faculty row and the stale topic_1 and
        /// topic_2 values check that sums skip Faculty and that topics are rewritten by type.
        /// </summary>
        private static readonly object revenue = new
        {
            budget_expenditure_from_revenue_details = new object[]
            {
                new { topic_type = 3, topic = "Faculty", topic_1 = "stale", current_students = 50, education_fee_less_fee_total = 5m },
                new { topic_type = 1, topic = "Program A", topic_2 = "stale", current_students = 120, education_fee_less_fee_total = 17m },
                new { topic_type = 1, topic = "Program B", current_students = 80, education_fee_less_fee_total = 27m }
            }
        };

        public BudgetRevenueReportTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Maps a route name to the body posted to it. Any name not listed, here
        /// budget_expenditure_from_revenue, falls through to revenue.
        /// </summary>
        private static object Body(string report) => report switch
        {
            "summary_budget_university" => new
            {
                budget_year = "2566",
                data = new[]
                {
                    new { plan = "Plan A", total_amount = 300m, data_detail = new[] { new { list = "Item A1", total_amount = 200m }, new { list = "Item A2", total_amount = 100m } } },
                    new { plan = "Plan B", total_amount = 150m, data_detail = new[] { new { list = "Item B1", total_amount = 100m }, new { list = "Item B2", total_amount = 50m } } }
                }
            },
            "summary_strategic" => new { budget_year = "2566", data = new[] { new { list = "Goal A", kpi_quantity = 2m }, new { list = "Goal B", kpi_quantity = 6m } } },
            "budget_expenditure_report_from_revenue" => v1,
            "budget_expenditure_report_from_revenue_v2" => v2,
            _ => revenue
        };

        /// <summary>The first exported row that holds the value in one of its cells.</summary>
        private static IXLRow Row(byte[] xlsx, string value) =>
            ReportClient.Sheet(xlsx).RowsUsed().First(r => r.CellsUsed().Any(c => c.GetString() == value));

        [Fact]
        public async Task Swagger_document_lists_the_budget_routes()
        {
            // Fetches the reports Swagger document and searches it as plain text.
            var swagger = await client.CreateClient().GetStringAsync("/swagger/reports/swagger.json");
            foreach (var report in new[] { "summary_budget_university", "budget_expenditure_report_from_revenue", "budget_expenditure_report_from_revenue_v2",
                "summary_strategic", "budget_expenditure_from_revenue", "manage_plan_budget_1" })
            {
                // The doubled braces yield a literal {type}, the placeholder in each route
                // template.
                Assert.Contains($"/reports/{report}/{{type}}", swagger);
            }
        }

        /// <summary>
        /// Each expected string joins neighbouring values with " | ", and empty cells stay blank.
        /// In "Item B2 |  |  | 50", two empty columns separate the item from its amount.
        /// </summary>
        [Theory]
        [InlineData("summary_budget_university", "Item B2 |  |  | 50")]
        [InlineData("summary_strategic", "Goal B |  | 6")]
        [InlineData("budget_expenditure_report_from_revenue", "Salary | 1000")]
        [InlineData("budget_expenditure_report_from_revenue_v2", "Group 2")]
        [InlineData("budget_expenditure_from_revenue", "Program B | Program B")]
        public async Task Report_as_pdf_shows_the_posted_rows(string report, string expected)
        {
            // Body picks the payload for the route, so the PDF and the workbook facts post the
            // same data.
            var (contentType, file) = await client.Post($"/reports/{report}/pdf", Body(report));
            Assert.Equal("application/pdf", contentType);
            Assert.Contains(expected, ReportClient.Text(file));
        }

        [Fact]
        public async Task Expenditure_v1_numbers_each_level_and_fills_empty_details()
        {
            var (_, file) = await client.Post("/reports/budget_expenditure_report_from_revenue/xlsx", v1);
            // Items without a topic (or a position level) take no number.
            Assert.Equal("2", Row(file, "Assistants").Cell(1).GetString());
            Assert.Equal("2", Row(file, "Rate B").Cell(1).GetString());
            Assert.Equal("2", Row(file, "L2").Cell(1).GetString());
            // details2 rows are numbered from 1 under each detail and labelled.
            Assert.Equal(new[] { "1", "Salary", "1000", "บาท" }, Row(file, "Salary").Cells(1, 4).Select(c => c.GetString()));
            // Bonus follows Salary under L1, while Pay restarts at 1 under L2.
            Assert.Equal("2", Row(file, "Bonus").Cell(1).GetString());
            Assert.Equal("1", Row(file, "Pay").Cell(1).GetString());
            // A detail with no details2 gets one filler row, unnumbered.
            Assert.Equal(new[] { "", "", "999999999" }, Row(file, "999999999").Cells(1, 3).Select(c => c.GetString()));
            // One with details2 left out gets none.
            Assert.Equal("L4", Row(file, "L4").Cell(2).GetString());
        }

        [Fact]
        public async Task Expenditure_v1_names_the_personnel_and_operating_groups()
        {
            var (_, file) = await client.Post("/reports/budget_expenditure_report_from_revenue/xlsx", v1);
            // Gathers the text of every used cell to show that the posted first-level topics Staff
            // and Only never appear. Fixed Thai group headings stand in their place.
            var texts = ReportClient.Sheet(file).CellsUsed().Select(c => c.GetString()).ToList();
            Assert.DoesNotContain("Staff", texts);
            Assert.DoesNotContain("Only", texts);
            // The personnel heading carries a label in column 3, while the operating heading
            // leaves column 3 empty.
            Assert.Equal("อัตรา", Row(file, "งบบุคลากร").Cell(3).GetString());
            Assert.Equal("", Row(file, "งบดําเนินงาน").Cell(3).GetString());
            // The first row of the operating group loses its number and labels.
            Assert.Equal(new[] { "", "Utilities", "1", "" }, Row(file, "Utilities").Cells(1, 4).Select(c => c.GetString()));
            Assert.Equal(new[] { "", "Power", "1", "" }, Row(file, "Power").Cells(1, 4).Select(c => c.GetString()));
            // Under those two rows numbering goes on as usual, so L3, the first detail, is 1.
            Assert.Equal(new[] { "1", "L3", "1", "" }, Row(file, "L3").Cells(1, 4).Select(c => c.GetString()));
        }

        [Fact]
        public async Task Expenditure_v2_totals_the_income_and_staff_rows_and_splits_the_year()
        {
            var (_, file) = await client.Post("/reports/budget_expenditure_report_from_revenue_v2/xlsx", v2);
            // Row 2 holds the year three times, the middle one less by one (2565 gives 2564). Then
            // comes 180.5, which is Income A 100.5 + Income B 50 + the Thai-topic staff row 30.
            // Other staff's 999 is left out.
            Assert.Equal(new[] { "2565", "2564", "2565", "180.5" }, ReportClient.Sheet(file).Row(2).Cells(1, 4).Select(c => c.GetString()));
        }

        [Fact]
        public async Task Expenditure_v2_numbers_each_type_under_its_parent()
        {
            var (_, file) = await client.Post("/reports/budget_expenditure_report_from_revenue_v2/xlsx", v2);
            // Cells 4 to 13 hold row_no1 to row_no10.
            string No(string topic, int n) => Row(file, topic).Cell(3 + n).GetString();
            // Stray is type 6 but comes before any type 5 parent, so it gets no row_no3.
            Assert.Equal("", No("Stray", 3));
            // Group 2 is the second type 4 row. Sub 2 is the second type 5 row under Group 1, and
            // Pos 2 the second type 6 row under Sub 1. Pos 3 restarts at 1 under Sub 2.
            Assert.Equal(new[] { "2", "2", "2", "1" }, new[] { No("Group 2", 1), No("Sub 2", 2), No("Pos 2", 3), No("Pos 3", 3) });
            // Type 13 rows are counted in row_no10, skipping the row with the Thai topic, so
            // Thirteen B is 2.
            Assert.Equal(new[] { "1", "", "2" }, new[] { No("Thirteen A", 10), No("ค่าใช้จ่ายดำเนินงาน", 10), No("Thirteen B", 10) });
            // Each type 14 row restarts at 1 under the type 13 row before it.
            Assert.Equal(new[] { "1", "1" }, new[] { No("Fourteen A", 8), No("Fourteen B", 8) });
            // Type 7 rows without is_other are counted in row_no4. Those with is_other true are
            // counted apart in row_no9, so Other B is 2.
            Assert.Equal(new[] { "1", "2" }, new[] { No("Seven A", 4), No("Other B", 9) });
            // A row whose is_other is explicitly false gets neither number, unlike Seven A, which
            // leaves is_other out.
            Assert.Equal(new[] { "", "" }, new[] { No("Seven false", 4), No("Seven false", 9) });
        }

        [Fact]
        public async Task Revenue_estimate_sums_only_type_1_rows_and_places_topics()
        {
            var (_, file) = await client.Post("/reports/budget_expenditure_from_revenue/xlsx", revenue);
            var sums = ReportClient.Sheet(file).Row(2);
            // 200 is 120 + 80 students and 44 is 17 + 27 fees, both from the two type 1 rows.
            // Faculty's 50 and 5 are not added.
            Assert.Equal(new[] { "200", "44" }, new[] { sums.Cell(1).GetString(), sums.Cell(12).GetString() });
            // Topics are placed by type: type 3 goes in column 4 and type 1 in column 3. The other
            // column stays blank even though stale topic_1 and topic_2 values were posted.
            Assert.Equal(new[] { "", "Faculty" }, Row(file, "Faculty").Cells(3, 4).Select(c => c.GetString()));
            Assert.Equal(new[] { "Program A", "" }, Row(file, "Program A").Cells(3, 4).Select(c => c.GetString()));
        }

        [Fact]
        public async Task Manage_plan_numbers_activities_and_spending_per_project()
        {
            // Builds a dictionary so each level can use its own name key beside total_1 and
            // SubBudgetSpending. SubBudgetSpending stays null for activities and sub-plans.
            object Figures(string key, string name, object subs = null) =>
                new System.Collections.Generic.Dictionary<string, object> { [key] = name, ["total_1"] = 10m, ["SubBudgetSpending"] = subs };
            // Each project holds two activities and two spending plans, each plan with two
            // sub-plans.
            object Project(string p) => new
            {
                BudgetActivities = new[] { Figures("budget_activitie_name", p + "A1"), Figures("budget_activitie_name", p + "A2") },
                BudgetSpendingPlans = new[]
                {
                    Figures("budget_spending_plan_name", p + "S1", new[] { Figures("sub_budget_spending_plan_name", p + "S1a"), Figures("sub_budget_spending_plan_name", p + "S1b") }),
                    Figures("budget_spending_plan_name", p + "S2", new[] { Figures("sub_budget_spending_plan_name", p + "S2a"), Figures("sub_budget_spending_plan_name", p + "S2b") })
                }
            };
            // Posts two projects, P and Q, under a grand total of 9000.
            var (contentType, file) = await client.Post("/reports/manage_plan_budget_1/xlsx", new { budget_year = "2567", total_all_1 = 9000m, OutputProjectLists = new[] { Project("P"), Project("Q") } });
            Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", contentType);
            var sheet = ReportClient.Sheet(file);
            // C6 shows the posted total_all_1.
            Assert.Equal(9000m, sheet.Cell("C6").GetValue<decimal>());
            // Rows 7 to 19 hold project P; project Q starts its numbers at 1 again.
            Assert.Equal(new[] { "กิจกรรม 1: QA1", "กิจกรรม 2: QA2", "1. QS1", "QS1a", "QS1b", "2. QS2" },
                new[] { 23, 24, 27, 28, 29, 30 }.Select(r => sheet.Cell(r, 1).GetString()));
            // Row 30, column 3 holds QS2's total_1 of 10.
            Assert.Equal(10m, sheet.Cell(30, 3).GetValue<decimal>());
        }

        [Fact]
        public async Task Unknown_type_returns_an_empty_answer()
        {
            // docx is not a handled type for this route, so the answer has no content type and no
            // bytes.
            var (contentType, file) = await client.Post("/reports/budget_expenditure_report_from_revenue_v2/docx", v2);
            Assert.Null(contentType);
            Assert.Empty(file);
        }
    }
}
