/*
 * Posts JSON bodies to /reports/{name}/{type} through the shared ReportClient and checks what
 * comes back. PDF replies are read as text, where the Report class prints the template's file name
 * first and then one line per data row, with values joined by " | ". Xlsx replies are opened as a
 * worksheet and read cell by cell. The bodies are static anonymous objects that several tests
 * reuse, so changing one moves the expected values of every test that posts it. The theories check
 * that each report shows its body; the facts then trace the sums, numbering and filtering that
 * each report does.
 */
using System.Linq;
using System.Net.Http.Json;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// The reports of Budget*.cs, Expenses.cs, DurableArticlesThree.cs,
    /// RequestProjectBudget.cs and AgencyReport.cs: one test a report, then the rules they compute.
    /// </summary>
    public class BudgetReportTests : IClassFixture<ReportClient>
    {
        /// <summary>
        /// One client serves every test in the class, since xUnit builds an IClassFixture once for
        /// the whole class.
        /// </summary>
        private readonly ReportClient client;

        public BudgetReportTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Each row's total is already its four campus figures summed: 10 + 20 + 30 + 40 = 100 and
        /// 1 + 2 + 3 + 4 = 10.
        /// </summary>
        private static readonly object campuses = new[]
        {
            new { fac = "Science", salaya = "10", bophitphimuk = "20", pohchang = "30", klai_kangwon = "40", total = "100" },
            new { fac = "Arts", salaya = "1", bophitphimuk = "2", pohchang = "3", klai_kangwon = "4", total = "10" }
        };

        /// <summary>
        /// This body is shared by four reports. The color 1 item comes first in durable_articles_1
        /// but second in building_1, so the lifted item is found by its color and not by its
        /// position.
        /// </summary>
        private static readonly object summary = new
        {
            budget_year = "2566",
            agency_name_th = "Agency A",
            summary = new[]
            {
                new { product = "P1", budget_1 = 100m, budget_2 = 10m, budget_3 = 1m, budget_4 = 0m, budget_5 = 0m },
                new { product = "P2", budget_1 = 200m, budget_2 = 20m, budget_3 = 2m, budget_4 = 0m, budget_5 = 5m }
            },
            durable_articles_1 = new[]
            {
                new { color = 1, list = "Microscope", total_amount = 5000m },
                new { color = 2, list = "Desk", total_amount = 300m }
            },
            building_1 = new[]
            {
                new { color = 2, list = "Shed", total_amount = 10m },
                new { color = 1, list = "Lab building", total_amount = 90000m }
            },
            strategic_plan_1 = new[]
            {
                new
                {
                    color = 1, list = "Plan S", total_amount = 7m,
                    strategic_plan_2 = new[] { new { list = "S line", total_amount = 3m }, new { list = "S line two", total_amount = 4m } }
                }
            }
        };

        /// <summary>
        /// The projects sit four levels down, three under L1 and one under L1b, so a numbering that
        /// restarted in each group would give ProjC or ProjD the number 1.
        /// </summary>
        private static readonly object proposals = new
        {
            budget_year = "2566",
            data_1 = new[]
            {
                new
                {
                    list = "L1",
                    data_2 = new[]
                    {
                        new
                        {
                            list = "L2",
                            data_3 = new[]
                            {
                                new { list = "L3a", data_4 = new[] { new { list = "ProjA" }, new { list = "ProjB" } } },
                                new { list = "L3b", data_4 = new[] { new { list = "ProjC" } } }
                            }
                        }
                    }
                },
                new
                {
                    list = "L1b",
                    data_2 = new[] { new { list = "L2b", data_3 = new[] { new { list = "L3c", data_4 = new[] { new { list = "ProjD" } } } } } }
                }
            }
        };

        /// <summary>
        /// Note two has a null amount, and so does its e2 detail; those rows come out with an empty
        /// amount and, for e2, with no number.
        /// </summary>
        private static readonly object governmentPlan = new
        {
            budget_year = "2566",
            data = new[]
            {
                new { product = "Prod A", personnel_government_budget = 100m, personnel_income_budget = 20m, operating_government_budget = 10m, operating_income_budget = 1m, investment_government_budget = 0m, investment_income_budget = 0m, subsidy_government_budget = 0m, subsidy_income_budget = 0m, expenses_government_budget = 0m, expenses_income_budget = 0m },
                new { product = "Prod B", personnel_government_budget = 50m, personnel_income_budget = 5m, operating_government_budget = 30m, operating_income_budget = 3m, investment_government_budget = 0m, investment_income_budget = 0m, subsidy_government_budget = 0m, subsidy_income_budget = 0m, expenses_government_budget = 0m, expenses_income_budget = 0m }
            },
            notations = new[]
            {
                new { list = "Note one", amount = (decimal?)10m, notations_detail = new[] { new { list = "d1", amount = (decimal?)1m }, new { list = "d2", amount = (decimal?)2m } } },
                new { list = "Note two", amount = (decimal?)null, notations_detail = new[] { new { list = "e1", amount = (decimal?)1m }, new { list = "e2", amount = (decimal?)null }, new { list = "e3", amount = (decimal?)3m } } }
            }
        };

        /// <summary>
        /// The posted row_no values, 99, 5 and null, are not the numbers the report prints.
        /// </summary>
        private static readonly object subsidy = new
        {
            budget_year = "2566",
            budget_project_name_th = "ผลผลิต Graduates",
            data = new[]
            {
                new { topic_type = 1, project_name_th = "Group", row_no = (int?)null },
                new { topic_type = 3, project_name_th = "Proj P", row_no = (int?)99 },
                new { topic_type = 2, project_name_th = "Sub", row_no = (int?)5 },
                new { topic_type = 3, project_name_th = "Proj Q", row_no = (int?)null }
            }
        };

        /// <summary>
        /// The type 4 row is posted before the type 1 row, and the sheet keeps that order.
        /// </summary>
        private static readonly object admission = new
        {
            student_type_code = 2,
            faculty_name_th = "Fac S",
            data = new[] { new { topic_type = 4, topic = "Sub item" }, new { topic_type = 1, topic = "Main item" } }
        };

        /// <summary>
        /// The header's total_6 of 999 and the type 2 row's 40 and 100 are left out of the sums, so
        /// only Campus A and Campus B count.
        /// </summary>
        private static readonly object overview = new
        {
            student_type_code = 5,
            year_1 = "2566",
            total_6 = 999m,
            data = new[]
            {
                new { topic_type = 1, topic = "Campus A", ba_degree_science_1 = 10m, total_6 = 1m },
                new { topic_type = 1, topic = "Campus B", ba_degree_science_1 = 15m, total_6 = 2m },
                new { topic_type = 2, topic = "Sub", ba_degree_science_1 = 40m, total_6 = 100m }
            }
        };

        /// <summary>
        /// Shared by estimate_income_expenses and summary_income_allocation; each group's amount_1
        /// already equals the sum of its rows, 60 + 40 and 50 + 20.
        /// </summary>
        private static readonly object estimate = new
        {
            budget_year = "2566",
            faculty = "Fac I",
            data_1 = new[]
            {
                new { list = "Income", amount_1 = 100m, data_2 = new[] { new { row = 1, list = "Fees", amount_1 = 60m }, new { row = 2, list = "Grants", amount_1 = 40m } } },
                new { list = "Expense", amount_1 = 70m, data_2 = new[] { new { row = 1, list = "Staff", amount_1 = 50m }, new { row = 2, list = "Fuel", amount_1 = 20m } } }
            }
        };

        /// <summary>
        /// The second agency has only a name, so all of its date and mark fields are missing; the
        /// first has two true marks.
        /// </summary>
        private static readonly object agencies = new object[]
        {
            new { project_name_th = "Agency proj", start_date = "2023-01-05T00:00:00", end_date = "2023-02-06T00:00:00", bool_11_1 = true, bool_13_2 = true },
            new { project_name_th = "Second proj" }
        };

        /// <summary>
        /// topic_type 7 is not a type the national plan sheets print, so Row skip drops out.
        /// </summary>
        private static readonly object plan = new
        {
            academic_year_name_th = "2566",
            agency_name_th = "Agency C",
            plan_1 = 11m,
            budget = 100m,
            integration_strategic_plan_details = new[]
            {
                new { topic = "Row A", plan_1 = 31m, budget = 300m, topic_type = 1 },
                new { topic = "Row skip", plan_1 = 0m, budget = 0m, topic_type = 7 },
                new { topic = "Row B", plan_1 = 41m, budget = 90m, topic_type = 4 }
            }
        };

        private static readonly object revenue = new
        {
            academic_year_name_th = "2566",
            author_name = "Writer",
            revenue_estimates_details = new[]
            {
                new { topic = "Top", topic_type = 1, revenue_estimates = 0m, is_footer = false },
                new { topic = "Head A", topic_type = 2, revenue_estimates = 1000m, is_footer = false },
                new { topic = "Line 1", topic_type = 3, revenue_estimates = 100m, is_footer = false },
                new { topic = "Skipped", topic_type = 9, revenue_estimates = 7m, is_footer = false },
                new { topic = "Line 2", topic_type = 3, revenue_estimates = 250m, is_footer = false },
                new { topic = "Head B", topic_type = 2, revenue_estimates = 500m, is_footer = false },
                new { topic = "Total", topic_type = 4, revenue_estimates = 0m, is_footer = true }
            }
        };

        /// <summary>
        /// Builds one plans entry per value and names each one "Plan " plus the value, so
        /// Plans(100, 200) gives Plan 100 and Plan 200.
        /// </summary>
        private static object Plans(params decimal[] values) => values.Select(v => new { budget_plan_name = "Plan " + v, value = v }).ToArray();

        /// <summary>
        /// Only the header's plan count varies: Request(2) gives plans worth 100 and 200, while
        /// each row below keeps its two plans entries whatever the count.
        /// </summary>
        private static object Request(int plans) => new
        {
            budget_year = "2566",
            plans = Plans(Enumerable.Range(1, plans).Select(p => 100m * p).ToArray()),
            data_1 = new[]
            {
                new
                {
                    rowno = "1. ", list = "Item", plans = Plans(50m, 70m),
                    data_2 = new[]
                    {
                        new
                        {
                            // Blue is the one row with a color; 1.2 carries a null color, and the
                            // other rows have no color field at all.
                            rowno = "1.1 ", list = "Blue", color = "1", is_bold = (bool?)true, plans = Plans(20m, 21m),
                            data_3 = new[]
                            {
                                new { rowno = "a ", list = "Bold leaf", is_bold = (bool?)true, plans = Plans(5m, 6m) },
                                new { rowno = "b ", list = "Plain leaf", is_bold = (bool?)null, plans = Plans(7m, 8m) }
                            }
                        },
                        new
                        {
                            rowno = "1.2 ", list = "No colour", color = (string)null, is_bold = (bool?)null, plans = Plans(30m, 31m),
                            data_3 = new[] { new { rowno = "c ", list = "Last leaf", is_bold = (bool?)true, plans = Plans(9m, 10m) } }
                        }
                    }
                }
            }
        };

        /// <summary>
        /// Each case is a report name, a body and a fragment that must appear in the PDF text; an
        /// empty field prints as nothing between two separators, as in "Proj two |  | 2500".
        /// </summary>
        public static TheoryData<string, object, string> FastReports => new TheoryData<string, object, string>
        {
            { "budget_report", campuses, "Arts | 1 | 2 | 3 | 4 | 10" },
            { "budget_summary_report", summary, "P2 | 200 | 20 | 2 | 0 | 5" },
            { "summary_building_table", summary, "Lab building | 90000" },
            { "summary_durable_articles_table", summary, "Microscope | 5000" },
            { "summary_all_project_table", summary, "S line two | " },
            { "summary_project_budget_proposals", proposals, "ProjD" },
            { "summary_government_budget_plan", governmentPlan, "Prod B | 50 | 5" },
            { "budget_projects", new { budget_year = "2566", data = new[] { new { budget_plan = "Plan X", detail = new[] { new { project = "Proj one", budget_amount = 1500m } } }, new { budget_plan = "Plan Y", detail = new[] { new { project = "Proj two", budget_amount = 2500m } } } } }, "Proj two |  | 2500" },
            { "summary_subsidy_projects", subsidy, "Proj Q" },
            { "target_budget_project", new[] { new { budget_project_name_th = "Target A", data = new[] { new { indicators_money_source = "Ind 1", plan_value_1 = "10" }, new { indicators_money_source = "Ind 2", plan_value_1 = "20" } } }, new { budget_project_name_th = "Target B", data = new[] { new { indicators_money_source = "Ind 3", plan_value_1 = "30" } } } }, "Ind 2 |  | 20" },
            { "student_admission_plan", admission, "Main item" },
            { "summary_budget_expense", new { budget_year = "2566", data = new[] { new { budget_project_name_th = "Exp A", total = 10m }, new { budget_project_name_th = "Exp B", total = 20m } }, total_all = 30m }, "Exp B" },
            { "summary_budget_expense_2", new { budget_year = "2566", data = new[] { new { budget_project_name_th = "Exp C", total = 11m }, new { budget_project_name_th = "Exp D", total = 22m } }, total_all = 33m }, "Exp D" },
            { "estimate_income_expenses", estimate, "Grants | 40" },
            { "summary_income_allocation", estimate, "Staff | 50" },
            { "student_overview", overview, "Campus B | 15" },
            { "operating_expenses", new { budget_year = "2566", plan = "Plan O", data = new[] { new { no = "1", expenditure_budget = "Travel", amount = 100m }, new { no = "2", expenditure_budget = "Fuel", amount = 200m } } }, "2 | Fuel | 200" },
            { "durable_articles_three", new { budget_year = "2566", product = "Prod D", data = new[] { new { list = "Chair", quantity = "2", amount = 20m }, new { list = "Table", quantity = "1", amount = 50m } } }, "Table | 1 |  | 50" },
            { "request_project_budget", new { budget_year = "2566", data_1 = new[] { new { faculty_name_th = "Fac P", data_2 = new[] { new { list = "Proj R1" }, new { list = "Proj R2" } } } } }, "Proj R2" },
            { "agency_result_report", agencies, "Second proj" }
        };

        [Theory]
        [MemberData(nameof(FastReports))]
        public async Task FastReport_report_as_pdf_shows_the_body(string name, object body, string expected)
        {
            var (contentType, file) = await client.Post($"/reports/{name}/pdf", body);
            Assert.Equal("application/pdf", contentType);
            Assert.Contains(expected, ReportClient.Text(file));
        }

        /// <summary>
        /// Each case names a report, a body, a cell address and the exact text that cell must hold;
        /// with two plans, request_summary_all_plans puts the second plan's 200 in C5.
        /// </summary>
        public static TheoryData<string, object, string, string> Workbooks => new TheoryData<string, object, string, string>
        {
            { "integration_strategic_plan", plan, "A7", "Row B" },
            { "basic_plan_all", plan, "F7", "41" },
            { "revenue_estimates", revenue, "A9", "Line 1" },
            { "request_summary_all_plans", Request(2), "C5", "200" },
            { "request_summary_integrated_strategic", Request(2), "A7", "1.1 Blue" }
        };

        [Theory]
        [MemberData(nameof(Workbooks))]
        public async Task Workbook_as_xlsx_holds_the_body_in_its_cell(string name, object body, string cell, string expected)
        {
            var (contentType, file) = await client.Post($"/reports/{name}/xlsx", body);
            Assert.Equal(ReportClient.Xlsx, contentType);
            Assert.Equal(expected, ReportClient.Sheet(file).Cell(cell).GetString());
        }

        [Fact]
        public async Task Basic_plan_as_xlsx_holds_the_body_in_its_cell_and_as_pdf_is_a_pdf()
        {
            var body = new { academic_year_name_th = "2566", science = 1m, national_budget_details = new[] { new { topic = "Topic one", science = 5m, topic_type = 1 }, new { topic = "Topic two", science = 9m, topic_type = 3 } } };
            var (contentType, file) = await client.Post("/reports/basic_plan/xlsx", body);
            Assert.Equal(ReportClient.Xlsx, contentType);
            Assert.Equal("Topic two", ReportClient.Sheet(file).Cell("A7").GetString());
            (_, file) = await client.Post("/reports/basic_plan/pdf", body);
            // Only the PDF signature is checked for basic_plan, not its text.
            Assert.StartsWith("%PDF", ReportClient.Text(file));
        }

        [Fact]
        public async Task Durable_articles_view_is_the_report_as_pdf()
        {
            var (contentType, file) = await client.Post("/reports/durable_articles_three/view", new { data = new[] { new { list = "Chair", amount = 20m } } });
            Assert.Equal("application/pdf", contentType);
            // The leading parenthesis anchors the match to the start of a text line in the raw
            // PDF, where each line is written as (text) '.
            Assert.Contains("(Chair | ", ReportClient.Text(file));
        }

        private async Task<string[]> Lines(string name, object body)
        {
            var (_, file) = await client.Post($"/reports/{name}/pdf", body);
            // Keeps the PDF's text lines and strips the opening "(" and the closing ") '", four
            // characters in all. Index 0 is then the template's file name, so the data starts at
            // index 1. A value holding a parenthesis or a backslash keeps its escaping backslash,
            // and text outside Latin-1 reads as '?'.
            return ReportClient.Text(file).Split('\n').Where(l => l.StartsWith("(")).Select(l => l.Substring(1, l.Length - 4)).ToArray();
        }

        /// <summary>
        /// Reads the reply's Body as a worksheet; the content type is not checked here.
        /// </summary>
        private async Task<IXLWorksheet> Sheet(string name, object body) => ReportClient.Sheet((await client.Post($"/reports/{name}/xlsx", body)).Body);

        [Fact]
        public async Task Budget_report_gives_every_row_the_column_totals()
        {
            var lines = await Lines("budget_report", campuses);
            // Each row keeps its own six values and then gets the column totals: 10 + 1 = 11, 20 +
            // 2 = 22, and so on up to 100 + 10 = 110.
            Assert.Equal("Science | 10 | 20 | 30 | 40 | 100 | 11 | 22 | 33 | 44 | 110", lines[1]);
            Assert.Equal("Arts | 1 | 2 | 3 | 4 | 10 | 11 | 22 | 33 | 44 | 110", lines[2]);
        }

        [Fact]
        public async Task Budget_summary_sums_the_columns_totals_each_row_and_lifts_the_color_1_items()
        {
            var lines = await Lines("budget_summary_report", summary);
            // lines[1] is the header: 100 + 200 = 300 and so on through 0 + 5 = 5, then the grand
            // total 300 + 30 + 3 + 0 + 5 = 338.
            Assert.StartsWith("2566 | Agency A | 300 | 30 | 3 | 0 | 5 | 338 | ", lines[1]);
            Assert.Contains("| Microscope | 5000 |", lines[1]);
            Assert.Contains("| Lab building | 90000 |", lines[1]);
            // Each product row gains its own total: for P1, 100 + 10 + 1 = 111, and for P2, 200 +
            // 20 + 2 + 0 + 5 = 227.
            Assert.Equal("P1 | 100 | 10 | 1 | 0 | 0 | 111", lines[2]);
            Assert.Equal("P2 | 200 | 20 | 2 | 0 | 5 | 227", lines[3]);
            Assert.Equal("S line two |  |  | 4 | ", lines.Last());

            var building = await Lines("summary_building_table", summary);
            // The building table's header leaves the six sums blank and lifts only the building
            // item.
            Assert.StartsWith("2566 | Agency A |  |  |  |  |  |  | ", building[1]);
            Assert.DoesNotContain("Microscope", building[1]);
            Assert.Contains("| Lab building | 90000 |", building[1]);

            // A null budget counts as 0 in its row's total, and a row with no budget at all is passed over.
            lines = await Lines("budget_summary_report", new { summary = new object[] { new { product = "Head" }, new { product = "P3", budget_1 = 100m } } });
            // lines[2] is the Head row, so P3 is at lines[3]; its four missing budgets print
            // blank, and its total is 100.
            Assert.Equal("P3 | 100 |  |  |  |  | 100", lines[3]);
        }

        [Fact]
        public async Task Project_proposals_are_numbered_on_across_groups()
        {
            var lines = await Lines("summary_project_budget_proposals", proposals);
            // Cuts each project line just before the separator that follows the name, which leaves
            // the number and the name.
            Assert.Equal(new[] { "1 | ProjA", "2 | ProjB", "3 | ProjC", "4 | ProjD" },
                lines.Where(l => l.Contains("Proj")).Select(l => l.Substring(0, l.IndexOf(" |", l.IndexOf("Proj")))));
        }

        [Fact]
        public async Task Government_plan_totals_rows_and_columns_and_numbers_its_notes()
        {
            var sheet = await Sheet("summary_government_budget_plan", governmentPlan);
            // budget_1 to budget_18 after budget_year: personnel 150/25/175, operating 40/4/44, ..., 190/29/219.
            Assert.Equal(new[] { "2566", "150", "25", "175", "40", "4", "44", "0", "0", "0", "0", "0", "0", "0", "0", "0", "190", "29", "219" },
                sheet.Row(2).Cells(1, 19).Select(c => c.GetString()));
            // Prod A: personnel total 120, operating total 11, then government 110, income 21, all 131.
            Assert.Equal(new[] { "Prod A", "100", "20", "120", "10", "1", "11" }, sheet.Row(3).Cells(3, 9).Select(c => c.GetString()));
            Assert.Equal(new[] { "110", "21", "131" }, sheet.Row(3).Cells(19, 21).Select(c => c.GetString()));
            // The notes are numbered 1 and 2 and their details n.1 and n.2. e2, whose amount is
            // null, gets no number, so e3 becomes 2.2; the first note's cell also carries the
            // heading prefix.
            Assert.Equal(new[] { "หมายเหตุ : 1", "1.1", "1.2", "2", "2.1", "", "2.2" }, sheet.Column(1).Cells(5, 11).Select(c => c.GetString()));
            // Note one's amount of 10 brings its unit text into E5, while note two's null amount
            // leaves E8 empty and e2's null amount leaves D10 empty.
            Assert.Equal(" บาท", sheet.Cell("E5").GetString());
            Assert.Equal("", sheet.Cell("E8").GetString());
            Assert.Equal("", sheet.Cell("D10").GetString());
        }

        [Fact]
        public async Task Subsidy_projects_number_only_type_3_rows_and_keep_the_name_after_the_product_word()
        {
            var lines = await Lines("summary_subsidy_projects", subsidy);
            // The header drops the leading ผลผลิต word of budget_project_name_th and keeps
            // Graduates.
            Assert.Contains("| Graduates | ", lines[1]);
            // Past the title and header, the first three fields of each row are topic_type, the
            // printed number and the name. Only the type 3 rows are numbered, with 1 and 2 in
            // order.
            Assert.Equal(new[] { "1 |  | Group", "3 | 1 | Proj P", "2 |  | Sub", "3 | 2 | Proj Q" },
                lines.Skip(2).Select(l => string.Join(" | ", l.Split(" | ").Take(3))));
        }

        [Fact]
        public async Task Student_reports_name_the_student_type_and_sum_only_type_1_rows()
        {
            var admission = await Sheet("student_admission_plan", BudgetReportTests.admission);
            Assert.Equal("นักศึกษาทั้งหมด", admission.Cell("B2").GetString());
            // student_type_code 2 comes out as text in the last used cell of row 2.
            Assert.Equal("ภาคสมทบ/ภาคพิเศษ", admission.Cell(2, admission.Row(2).LastCellUsed().Address.ColumnNumber).GetString());
            // The type 4 row is printed with a leading dash; the type 1 row is printed without
            // one.
            Assert.Equal("- Sub item", admission.Cell("B3").GetString());
            Assert.Equal("Main item", admission.Cell("B4").GetString());

            var overview = await Sheet("student_overview", BudgetReportTests.overview);
            Assert.Equal("นักศึกษาปกติรับใหม่", overview.Cell("B2").GetString());
            // K2 sums ba_degree_science_1 over the type 1 rows only, 10 + 15 = 25, and the last
            // cell shows 1 + 2 = 3, not the posted 999.
            Assert.Equal("25", overview.Cell("K2").GetString());
            Assert.Equal("3", overview.Row(2).LastCellUsed().GetString());
        }

        [Fact]
        public async Task Revenue_estimates_head_rows_sum_the_rows_below_their_type_and_skip_unknown_types()
        {
            var sheet = await Sheet("revenue_estimates", revenue);
            // Rows 7 to 12 keep the posted order without the type 9 row, and the footer row shows
            // a fixed label in place of its topic.
            Assert.Equal(new[] { "Top", "Head A", "Line 1", "Line 2", "Head B", "รวม" }, sheet.Column(1).Cells(7, 12).Select(c => c.GetString()));
            // Head A shows its type 3 rows' 100 + 250 = 350 instead of the posted 1000. Head B has
            // none below it and shows 0, while Top and the footer show 1500, which matches the two
            // heads' posted 1000 + 500.
            Assert.Equal(new[] { "1500", "350", "100", "250", "0", "1500" }, sheet.Column(2).Cells(7, 12).Select(c => c.GetString()));
            // The author's name goes in O13, the row after the footer, and column A of that row
            // stays empty.
            Assert.Equal("Writer", sheet.Cell("O13").GetString());
            Assert.Equal("", sheet.Cell("A13").GetString());
        }

        [Theory]
        [InlineData("integration_strategic_plan", "B")]
        [InlineData("basic_plan_all", "F")]
        public async Task National_plan_sheets_drop_rows_of_unknown_type_without_a_gap(string name, string plan1)
        {
            // Row B moves up to row 7 in place of the dropped row, so row 8 is empty. Row 5 holds
            // the header's plan_1 of 11 above the rows' 31 and 41, in column B of one sheet and
            // column F of the other.
            var sheet = await Sheet(name, plan);
            Assert.Equal(new[] { "Row A", "Row B", "" }, sheet.Column(1).Cells(6, 8).Select(c => c.GetString()));
            Assert.Equal(new[] { "11", "31", "41" }, sheet.Column(plan1).Cells(5, 7).Select(c => c.GetString()));
        }

        [Fact]
        public async Task Request_summaries_lay_out_one_plan_in_column_B_and_several_plans_side_by_side()
        {
            // One plan: both write every leaf; all plans shows only the bold leaves bold.
            var all = await Sheet("request_summary_all_plans", Request(1));
            // In the all-plans sheet the coloured Blue row loses its rowno, while 1.2 No colour
            // keeps it.
            Assert.Equal(new[] { "1. Item", "Blue", "a Bold leaf", "b Plain leaf", "1.2 No colour", "c Last leaf" }, all.Column(1).Cells(6, 11).Select(c => c.GetString()));
            // Row 5 holds the single plan's 100. Below it, each row's column B shows that row's
            // second plans value: 70 of 50 and 70, 21 of 20 and 21, down to 31.
            Assert.Equal(new[] { "100", "70", "21", "6", "8", "31" }, all.Column(2).Cells(5, 10).Select(c => c.GetString()));
            // A8 is the bold leaf and A9 the plain one.
            Assert.Equal(new[] { true, false }, new[] { "A8", "A9" }.Select(c => all.Cell(c).Style.Font.Bold));
            var integrated = await Sheet("request_summary_integrated_strategic", Request(1));
            // The integrated sheet keeps the 1.1 rowno on Blue.
            Assert.Equal(new[] { "1. Item", "1.1 Blue", "a Bold leaf", "b Plain leaf", "1.2 No colour", "c Last leaf" }, integrated.Column(1).Cells(6, 11).Select(c => c.GetString()));

            foreach (var name in new[] { "request_summary_all_plans", "request_summary_integrated_strategic" })
            {
                // With two plans, the plan names head B4 and C4, and each row's two values sit
                // side by side, as Plain leaf's 7 and 8 do in row 9.
                var sheet = await Sheet(name, Request(2));
                Assert.Equal(new[] { "Plan 100", "Plan 200" }, sheet.Row(4).Cells(2, 3).Select(c => c.GetString()));
                Assert.Equal(new[] { "b Plain leaf", "7", "8" }, sheet.Row(9).Cells(1, 3).Select(c => c.GetString()));
            }
        }

        [Fact]
        public async Task Agency_report_writes_thai_dates_and_marks_and_refuses_an_empty_list_or_unknown_type()
        {
            var cells = (await Sheet("agency_result_report", agencies)).CellsUsed().Select(c => c.GetString()).ToList();
            // Dates are written as day, Thai month name and Buddhist year: 2023 plus 543 gives
            // 2566.
            Assert.Contains("05 มกราคม 2566", cells);
            Assert.Contains("06 กุมภาพันธ์ 2566", cells);
            // Exactly the first agency's two true flags become X; the second agency's missing
            // flags give no mark.
            Assert.Equal(2, cells.Count(c => c == "X"));

            var http = client.CreateClient();
            // This report answers 400 both to an empty list and to the unknown type rtf.
            Assert.Equal(400, (int)(await http.PostAsJsonAsync("/reports/agency_result_report/pdf", new object[0])).StatusCode);
            Assert.Equal(400, (int)(await http.PostAsJsonAsync("/reports/agency_result_report/rtf", agencies)).StatusCode);
        }

        [Fact]
        public async Task An_unknown_type_answers_200_with_no_file()
        {
            // For budget_report, Post gives a null content type and an empty file for rtf, where
            // agency_result_report answers 400.
            var (contentType, file) = await client.Post("/reports/budget_report/rtf", campuses);
            Assert.Null(contentType);
            Assert.Empty(file);
        }
    }
}
