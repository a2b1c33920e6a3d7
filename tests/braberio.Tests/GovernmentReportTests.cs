/*
 * Drives the government budget reports end to end: each test posts an anonymous-object body
 * through the shared ReportClient fixture to /reports/{name}/pdf or /xlsx and inspects the answer.
 * PDF cases check only the content type and that one posted value appears in the extracted text.
 * Xlsx cases read cells with ClosedXML, either at fixed addresses or as "| cell | cell |" row
 * lines in which expected fragments are searched. The static bodies are shared between cases:
 * committee feeds two reports and repair feeds two workbooks. Changing one of these bodies
 * therefore moves the expected figures of every case that uses it.
 */
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    /// <summary>The reports of governmentBudget, houseforrent and repaircost.</summary>
    public class GovernmentReportTests : IClassFixture<ReportClient>
    {
        /// <summary>
        /// xUnit creates one ReportClient through IClassFixture and hands that same instance to
        /// every test of this class.
        /// </summary>
        private readonly ReportClient client;

        public GovernmentReportTests(ReportClient client)
        {
            this.client = client;
        }


        /// <summary>
        /// The second data_1 entry has neither total_budget_1 nor data_2, so the report is expected
        /// to render with those members absent. The PDF case looks for "Guards", the last nested
        /// entry.
        /// </summary>
        private static readonly object receive = new
        {
            plan = "Basic",
            data_1 = new object[] { new { list = "Salaries", total_budget_1 = 100, data_2 = new[] { new { list = "Staff" }, new { list = "Guards" } } }, new { list = "Bills" } }
        };
        /// <summary>
        /// Months 1 and 12 cover both ends of the month-name lookup. The computed lines expect
        /// amount plus car_act, e.g. 8000 + 645 = 8645 and 7000 + 600 = 7600.
        /// </summary>
        private static readonly object insurances = new
        {
            data = new[] { new { car_number = "AB-1", amount = 8000, car_act = 645, month = 1 }, new { car_number = "AB-2", amount = 7000, car_act = 600, month = 12 } }
        };
        /// <summary>
        /// For parcel_inspection_committee each row is quantity × quantity_person × amount ×
        /// quantity_work, e.g. 2 × 5 × 300 × 3 = 9000. The groups then sum to 9000 + 200 = 9200 and
        /// 400 + 10 = 410, and the topic to 9610. design_services reads this same body but expects
        /// other figures.
        /// </summary>
        private static readonly object committee = new
        {
            topic_name = "Fees",
            data = new[]
            {
                new { data_detail = new[] { new { quantity = 2, quantity_person = 5, quantity_work = 3, amount = 300 }, new { quantity = 1, quantity_person = 2, quantity_work = 1, amount = 100 } } },
                new { data_detail = new[] { new { quantity = 4, quantity_person = 1, quantity_work = 2, amount = 50 }, new { quantity = 1, quantity_person = 1, quantity_work = 1, amount = 10 } } }
            }
        };
        /// <summary>
        /// Each row is day × person × amount: 5 × 10 × 120 = 6000 and 2 × 3 × 100 = 600. The
        /// topic_type 2 summary line adds up days to 7, persons to 13, amounts to 220 and totals to
        /// 6600.
        /// </summary>
        private static readonly object meal = new
        {
            topic_type = 2, data = new[] { new { topic = "Mon", day = 5, person = 10, amount = 120 }, new { topic = "Tue", day = 2, person = 3, amount = 100 } }
        };
        /// <summary>
        /// topic_type 2 details are numbered within each curriculum (Paper 1, Ink 2, then Paint 1
        /// again). topic_type 1 details keep their own no: blank for Head, "x" for Tail. The header
        /// sums the curriculum amounts, 300 + 200 = 500.
        /// </summary>
        private static readonly object materialEdu = new
        {
            budget_year = "2567",
            data = new[]
            {
                new { curriculum_name_th = "Math", amount = 300, data_detail = new object[] { new { topic_type = 1, topic = "Head" }, new { topic_type = 2, topic = "Paper" }, new { topic_type = 2, topic = "Ink" } } },
                new { curriculum_name_th = "Art", amount = 200, data_detail = new object[] { new { topic_type = 2, topic = "Paint" }, new { topic_type = 1, no = "x", topic = "Tail" } } }
            }
        };
        /// <summary>
        /// Each row is quantity_day × quantity_person × amount: 30 × 2 × 500 = 30000 and 10 × 1 ×
        /// 400 = 4000.
        /// </summary>
        private static readonly object control = new
        {
            topic_type = 1, data = new[] { new { quantity_day = 30, quantity_person = 2, amount = 500 }, new { quantity_day = 10, quantity_person = 1, amount = 400 } }
        };
        /// <summary>
        /// The allocation test expects a summary row for color 1 and none for color 9, whose data_2
        /// rows follow directly. Each data_2 entry carries a single amount member, and each member
        /// lands in its own column.
        /// </summary>
        private static readonly object allocate = new
        {
            total_budget = 1000,
            data_1 = new object[]
            {
                new { color = 1, list = "Plan A", total_budget = 900, data_2 = new object[] { new { color = 1, salary_person = 100, utility_bill_operating_expenses = 50 }, new { color = 2, list = "Extra", cost_equipment = 70 } } },
                new { color = 9, list = "Hidden", data_2 = new object[] { new { color = 3, land_building = 40 }, new { color = 4, cost_operating_budget = 30 } } }
            }
        };
        /// <summary>
        /// The workbook case expects the second person, Ben, at B7.
        /// </summary>
        private static readonly object house = new
        {
            budget_year = "2567",
            data = new[] { new { no = "1", display_name_th = "Ann", salary_rate = 30000, per_month = 3000, per_year = 36000 }, new { no = "2", display_name_th = "Ben", salary_rate = 20000, per_month = 2000, per_year = 24000 } }
        };
        /// <summary>
        /// The second row is a totals row named รวม with no no. Both repair_cost and fuel_cost read
        /// this body: repair_cost is expected to show amount in column E, fuel_cost repair_rate in
        /// column D.
        /// </summary>
        private static readonly object repair = new
        {
            budget_year = "2567",
            data = new object[] { new { no = "1", type_vehicle_transport = "Car", quantity = 2, repair_rate = 1500, amount = 3000 }, new { type_vehicle_transport = "รวม", quantity = 2, repair_rate = 1500, amount = 3000 } }
        };

        /// <summary>
        /// report_type 1 gives quantity × unit_price (10 × 250 = 2500). Type 2 also multiplies by
        /// quantity_month (2500 × 12 = 30000) and uses another template. Type 3 is expected to
        /// return an empty answer.
        /// </summary>
        private static object National(int reportType) => new
        {
            report_type = reportType, budget_year = "2567",
            data = new[] { new { list = "Paper", quantity = 10, unit_price = 250, quantity_month = 12 }, new { list = "Ink", quantity = 2, unit_price = 1500, quantity_month = 12 } }
        };

        /// <summary>
        /// For topic_type 1, Trip A gives 240 × 3 × 2 × 1 = 1440 and Trip B 500 × 2 × 4 × 3 =
        /// 12000, so the total is 13440. Types 2 and 3 leave out quantity_4 (Trip B 4000), so their
        /// total is 5440. The column sums 740, 5, 6 and 4 show for every type.
        /// </summary>
        private static object Expense(int topicType) => new
        {
            topic_type = topicType,
            data = new[] { new { topic = "Trip A", quantity_1 = 240, quantity_2 = 3, quantity_3 = 2, quantity_4 = 1 }, new { topic = "Trip B", quantity_1 = 500, quantity_2 = 2, quantity_3 = 4, quantity_4 = 3 } }
        };

        /// <summary>
        /// Each case gives the report name, the body and a fragment that must appear in the PDF
        /// text. The control fragment keeps its separators so that 400 cannot match inside 4000.
        /// </summary>
        public static TheoryData<string, object, string> Reports => new TheoryData<string, object, string>
        {
            { "receive_government", receive, "Guards" },
            { "national_budget_list", National(1), "Paper" },
            { "national_budget_list", National(2), "Ink" },
            { "budget_progress_insurances", insurances, "AB-2" },
            { "parcel_inspection_committee", committee, "Fees" },
            { "design_services", committee, "Fees" },
            { "meal_costs_outside", meal, "Tue" },
            { "expense", Expense(1), "Trip B" },
            { "expense", Expense(2), "Trip B" },
            { "material_edu_cal_form", materialEdu, "Paint" },
            { "control_cost_construction", control, "| 400 |" }
        };

        [Theory]
        [MemberData(nameof(Reports))]
        public async Task Report_as_pdf_shows_the_body(string report, object body, string value)
        {
            // The last route segment picks the output format; Post returns the content type
            // together with the file bytes.
            var (contentType, file) = await client.Post($"/reports/{report}/pdf", body);
            Assert.Equal("application/pdf", contentType);
            Assert.Contains(value, ReportClient.Text(file));
        }

        /// <summary>
        /// Each case gives a cell address and its expected text. Because GetString is used, numbers
        /// are expected as strings such as "3000".
        /// </summary>
        public static TheoryData<string, object, string, string> Workbooks => new TheoryData<string, object, string, string>
        {
            { "budget_government_allocate", allocate, "A8", "Plan A" },
            { "house_for_rent", house, "B7", "Ben" },
            { "repair_cost", repair, "E7", "3000" },
            { "fuel_cost", repair, "D7", "1500" }
        };

        [Theory]
        [MemberData(nameof(Workbooks))]
        public async Task Workbook_holds_the_body_in_its_cell(string report, object body, string cell, string value)
        {
            var (contentType, file) = await client.Post($"/reports/{report}/xlsx", body);
            Assert.Equal(ReportClient.Xlsx, contentType);
            Assert.Equal(value, ReportClient.Sheet(file).Cell(cell).GetString());
        }

        /// <summary>
        /// What each action computes before the report is drawn, read from the xlsx export (which
        /// keeps Thai text) as "| cell | cell |" lines; the first line names the template.
        /// </summary>
        public static TheoryData<string, object, string[]> Computed => new TheoryData<string, object, string[]>
        {
            { "national_budget_list", National(1), new[] {
                "| national_budget_list.frx |", "| 1 |  | รายการวัสดุ (คำของบประมาณรายจ่าย ปี 2567) |", "| Paper | 10 |  | 250 | 12 | 2500 |", "| Ink | 2 |  | 1500 | 12 | 3000 |" } },
            { "national_budget_list", National(2), new[] {
                "| national_budget_list_type2.frx |", "| 2 |  | รายการค่าใช้สอย (คำของบประมาณรายจ่าย ปี 2567) |", "| Paper | 10 |  | 250 | 12 | 30000 |", "| Ink | 2 |  | 1500 | 12 | 36000 |" } },
            { "budget_progress_insurances", insurances, new[] { "| AB-1 | 8000 | 645 | 1 | มกราคม | 8645 |", "| AB-2 | 7000 | 600 | 12 | ธันวาคม | 7600 |" } },
            { "parcel_inspection_committee", committee, new[] {
                "| 2 | 5 | 300 | 9000 | 3 |", "| 1 | 2 | 100 | 200 | 1 |", "| รายการ 1 | 9200 |", "| รายการ 2 | 410 |", "| Fees | 9610 |" } },
            { "design_services", committee, new[] { "| 2 | 5 | 0.3 |  | 3 | 3% |", "| รายการ 1 | 0.32 |", "| รายการ 2 | 0.09 |", "| Fees | 0.41 |" } },
            { "meal_costs_outside", meal, new[] { "| 2 | วันหยุดราชการ | 7 | 13 | 220 | 6600 |", "| Mon | 5 | 10 | 120 | 6000 |", "| Tue | 2 | 3 | 100 | 600 |" } },
            { "expense", Expense(1), new[] {
                "| expense_allowance.frx |", "| 1 | ค่าเบี้ยเลี้ยง | จำนวนเงิน/วัน | จำนวน (วัน) | 740 | 5 | 6 | 4 | 13440 |", "| Trip B | 500 | 2 | 4 | 3 | 12000 |" } },
            { "expense", Expense(2), new[] {
                "| expense.frx |", "| 2 | ค่าเช่าที่พัก | จำนวนเงิน/คน/คืน | จำนวนวัน | 740 | 5 | 6 | 4 | 5440 |", "| Trip B | 500 | 2 | 4 | 3 | 4000 |" } },
            { "expense", Expense(3), new[] { "| expense.frx |", "| 3 | ค่าพาหนะ | จำนวนเงิน | จำนวนครั้ง | 740 | 5 | 6 | 4 | 5440 |" } },
            { "material_edu_cal_form", materialEdu, new[] {
                "| 2567 |  |  | 500 |", "| 1 |  | Head |", "| 2 | 1 | Paper |", "| 2 | 2 | Ink |", "| 2 | 1 | Paint |", "| 1 | x | Tail |" } },
            { "control_cost_construction", control, new[] { "| 1 | ค่าควบคุมงานก่อสร้าง (หัวหน้าควบคุมงานก่อสร้าง) |", "| 30 | 2 | 500 |  | 30000 |", "| 10 | 1 | 400 |  | 4000 |" } }
        };

        [Theory]
        [MemberData(nameof(Computed))]
        public async Task Report_holds_what_its_action_computes(string report, object body, string[] expected)
        {
            var (_, file) = await client.Post($"/reports/{report}/xlsx", body);
            // Each used row becomes "| a | b |" from column 1 up to its last used cell, blank
            // cells included. An expected line with empty cells must therefore match the sheet's
            // gaps exactly.
            var lines = ReportClient.Sheet(file).RowsUsed()
                .Select(r => "| " + string.Join(" | ", r.Cells(1, r.LastCellUsed().Address.ColumnNumber).Select(c => c.GetString())) + " |")
                .ToArray();
            foreach (var line in expected)
            {
                // Contains lets an expected line be any contiguous part of a row. On failure, the
                // message lists every row that was read.
                Assert.True(lines.Any(l => l.Contains(line)), $"No line holds {line}:\n{string.Join("\n", lines)}");
            }
        }

        [Fact]
        public async Task National_budget_list_of_another_report_type_answers_empty()
        {
            // Posted through a plain HttpClient, so the status and the empty body can be checked
            // directly.
            var response = await client.CreateClient().PostAsJsonAsync("/reports/national_budget_list/pdf", National(3));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Empty(await response.Content.ReadAsByteArrayAsync());
        }

        [Fact]
        public async Task Allocation_writes_summary_rows_by_color_and_their_details_beneath()
        {
            var (_, file) = await client.Post("/reports/budget_government_allocate/xlsx", allocate);
            var sheet = ReportClient.Sheet(file);
            // Row 8: the color 1 summary; 9 and 10 its details; color 9 writes no summary row, so
            // its details follow at 11 and 12.
            var cells = new[] { "S6", "A8", "S8", "B9", "Q9", "A10", "J10", "A11", "K11", "G12" };
            // S6 takes the top-level total_budget. salary_person lands in B9,
            // utility_bill_operating_expenses in Q9, cost_equipment in J10, land_building in K11
            // and cost_operating_budget in G12. A11 is blank because the color 3 entry has no
            // list.
            Assert.Equal(new[] { "1000", "Plan A", "900", "100", "50", "Extra", "70", "", "40", "30" }, cells.Select(c => sheet.Cell(c).GetString()));
        }

        [Theory]
        [InlineData("repair_cost", "E8", "3000")]
        [InlineData("fuel_cost", "D8", "1500")]
        public async Task Totals_row_is_written_in_its_place(string report, string cell, string value)
        {
            // Row 7 holds the data row and row 8 the รวม totals row; only the column of the value
            // cell differs between the two reports.
            var sheet = ReportClient.Sheet((await client.Post($"/reports/{report}/xlsx", repair)).Body);
            Assert.Equal(new[] { "Car", "รวม", value }, new[] { "B7", "B8", cell }.Select(c => sheet.Cell(c).GetString()));
        }
    }
}
