/*
 * Runs the Ro, RoTwo and RoThree report routes against fixed bodies in three ways. The pdf export
 * must carry a given value. The xlsx export must hold lines with the numbers that each report's
 * action computes. An unknown export type answers 200 with an empty body. The bodies are static
 * fields shared by both theories, and some serve two reports. Most hold two rows, so sums,
 * renumbering and titles chosen by topic_type can be worked by hand. Months builds the dictionary
 * rows that the monthly teaching body needs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    /// <summary>The reports of Ro (Ro*.cs), RoTwo and RoThree.</summary>
    public class RoReportTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;

        public RoReportTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// The xlsx must show budget_limit sums 100+200 = 300 and 50+25 = 75, 375 together, plus
        /// each year's own total (2566: 150, 2567: 225). It must show the New wing usage columns
        /// summed, from 1+10 = 11 to 6+60 = 66. basic_information numbers gain thousands
        /// separators: 1,234,567, 20,000,000 without its zero decimals, and 1,234.50. boq rows with
        /// is_data 1 and 2 become Thai sentences carrying have, pending_boq_month, months, years
        /// and step. The Old wing has no usage list.
        /// </summary>
        private static readonly object roFive = new
        {
            list = "Campus hall",
            building_type = new object[]
            {
                new { type_name = "Old wing" },
                new
                {
                    type_name = "New wing",
                    usage_per_target = new[]
                    {
                        new { list = "Rooms", used_year = 1, year1 = 2, year2 = 3, year3 = 4, year4 = 5, year5 = 6 },
                        new { list = "Labs", used_year = 10, year1 = 20, year2 = 30, year3 = 40, year4 = 50, year5 = 60 }
                    }
                }
            },
            budget_limit = new[] { new { budget_year = "2566", amount = 100, outside_amount = 50 }, new { budget_year = "2567", amount = 200, outside_amount = 25 } },
            basic_information = new[] { new { list = "1234567" }, new { list = "20000000.0000" }, new { list = "1234.50" } },
            boq = new object[] { new { is_data = "1", have = "2500000", pending_boq_month = "Jan" }, new { is_data = "2", months = "May", years = "2568", step = "Design" } }
        };
        /// <summary>
        /// Shared by external_research and ro_nine: budget_received 1000+2000 = 3000, expenses
        /// 400+600 = 1000, budget columns summed to 11 through 55 and 165 in all. Each project has
        /// its row total (Soil study 15, Water study 150). data_date 2020-01-15 is written as day,
        /// Thai month name and Buddhist-era year 2563, which is 2020 + 543.
        /// </summary>
        private static readonly object research = new
        {
            data_date = "2020-01-15",
            data = new[]
            {
                new { project_name_th = "Soil study", budget_received = 1000, expenses = 400, budget_1 = 1, budget_2 = 2, budget_3 = 3, budget_4 = 4, budget_5 = 5 },
                new { project_name_th = "Water study", budget_received = 2000, expenses = 600, budget_1 = 10, budget_2 = 20, budget_3 = 30, budget_4 = 40, budget_5 = 50 }
            }
        };
        /// <summary>
        /// Each header sums its details column by column: Rent's 1+10, 2+20 and 3+30 give 11, 22,
        /// 33, and Fees gives 1100, 2200, 3300.
        /// </summary>
        private static readonly object roTen = new
        {
            data = new[]
            {
                new { header_name = "Rent", data_detail = new[] { new { list = "Hall", amount_1 = 1, amount_2 = 2, amount_3 = 3 }, new { list = "Room", amount_1 = 10, amount_2 = 20, amount_3 = 30 } } },
                new { header_name = "Fees", data_detail = new[] { new { list = "Park", amount_1 = 100, amount_2 = 200, amount_3 = 300 }, new { list = "Gym", amount_1 = 1000, amount_2 = 2000, amount_3 = 3000 } } }
            }
        };
        /// <summary>
        /// The amounts are summed across rows to 11, 22 and 33.
        /// </summary>
        private static readonly object roEleven = new
        {
            data = new[] { new { list = "Fines", amount_1 = 1, amount_2 = 2, amount_3 = 3 }, new { list = "Sales", amount_1 = 10, amount_2 = 20, amount_3 = 30 } }
        };
        /// <summary>
        /// The xlsx must have a cell holding just Arts, the text that follows the Thai phrase in
        /// the plan name.
        /// </summary>
        private static readonly object educationFee = new
        {
            budget_project_name_th = "Plan ผู้สำเร็จการศึกษาArts",
            data_1 = new[] { new { curriculum = "BA Thai", total_curriculum = 100 }, new { curriculum = "BA English", total_curriculum = 200 } }
        };
        /// <summary>
        /// Each Arts column is 100 times the same Science column, so column i totals i × 101 for i
        /// = 1 to 13.
        /// </summary>
        private static readonly object incomeSummary = new
        {
            data = new[]
            {
                new { faculty = "Science", science_1 = 1, social_1 = 2, science_2 = 3, social_2 = 4, total_register_fee = 5, science_3 = 6, social_3 = 7,
                    science_4 = 8, social_4 = 9, total_education_fee = 10, total_science = 11, total_social = 12, total_science_social = 13 },
                new { faculty = "Arts", science_1 = 100, social_1 = 200, science_2 = 300, social_2 = 400, total_register_fee = 500, science_3 = 600, social_3 = 700,
                    science_4 = 800, social_4 = 900, total_education_fee = 1000, total_science = 1100, total_social = 1200, total_science_social = 1300 }
            }
        };
        /// <summary>
        /// date becomes one Thai date cell, 15 มกราคม 2563. start_working is split into day 01,
        /// Thai month and Buddhist-era year 2562.
        /// </summary>
        private static readonly object form12 = new
        {
            date = "2020-01-15", start_working = "2019-06-01", first_name_th = "Somchai",
            form_1_2_images = new[] { new { file_name = "front.png" }, new { file_name = "back.png" } }
        };
        /// <summary>
        /// A true checkbox shows "/". A detail with both checkboxes true has its mark in the second
        /// box. order_date becomes a Thai date, and the first detail's row ends with Late and 12h
        /// from effects_if and workload. The second detail posts empty arrays.
        /// </summary>
        private static readonly object form13 = new
        {
            date = "2020-01-15", checkbox_1 = true, checkbox_2 = false, other_remark = "See note", offer_position = "Lecturer",
            form_1_3_details = new[]
            {
                new { no = "1", order_date = "2020-02-01", Information_as_of = "2020-03-01", checkbox_1 = true, checkbox_2 = false, effects_if = new[] { "Slow", "Late" }, workload = new[] { "10h", "12h" } },
                new { no = "2", order_date = "2020-02-01", Information_as_of = "2020-03-01", checkbox_1 = true, checkbox_2 = true, effects_if = new string[0], workload = new string[0] }
            }
        };
        /// <summary>
        /// Its two dates come out as in form_1_2: one full Thai date, and one split into day, month
        /// and year.
        /// </summary>
        private static readonly object form11 = new { budget_income_qualification_date = "2020-01-15", budget_project_date = "2019-06-01", first_name = "Suda" };
        /// <summary>
        /// The type 4 topic is written as รวม followed by the text after the Thai phrase, while the
        /// type 1 topic keeps its text. The estimate 1000.5 reaches the pdf as posted.
        /// </summary>
        private static readonly object cooperative = new
        {
            data = new[] { new { topic_type = 4, topic = "Total ผู้สำเร็จการศึกษาArts", revenue_estimates = 1000.5 }, new { topic_type = 1, topic = "Arts", revenue_estimates = 500.0 } }
        };
        /// <summary>
        /// People are numbered within each list, and the type 1 heading row is skipped. Ann is 1
        /// and Ben 2, then Cat is 1 and Dan 2, each followed by its topic_type. Ann's start_date
        /// shows as 15/01/2563, and Ben posts none.
        /// </summary>
        private static readonly object statement = new
        {
            personnel_statement_details = new object[]
            {
                new { topic_type = 1, full_name = "Lecturers" },
                new { topic_type = 2, full_name = "Ann", start_date = "2020-01-15" },
                new { topic_type = 2, full_name = "Ben" }
            },
            personnel_statement_details_2 = new[] { new { topic_type = 2, full_name = "Cat" }, new { topic_type = 2, full_name = "Dan" } }
        };
        /// <summary>
        /// Bills has no data_2 list, yet the nested rows of Wages must still reach the pdf.
        /// </summary>
        private static readonly object operatingBudget = new
        {
            data_1 = new object[] { new { list = "Wages", data_2 = new[] { new { rowno = 1, list = "Staff" }, new { rowno = 2, list = "Guards" } } }, new { list = "Bills" } }
        };
        /// <summary>
        /// Both head compensation reports use this body and must total 3000 + 4500 = 7500.
        /// </summary>
        private static readonly object head = new
        {
            data = new[] { new { department = "Math", display_name = "Ann", budget_amount = 3000 }, new { department = "Art", display_name = "Ben", budget_amount = 4500 } }
        };
        /// <summary>
        /// Ann's row_no 9 and Ben's null row_no give way to 1 and 2. Rows sum their months (1000 ×
        /// 12 = 12000, 500 × 12 = 6000), each month totals 1500, and the whole comes to 18000.
        /// </summary>
        private static readonly object teachingExtra = new { data = new[] { Months("Ann", 1000, "9"), Months("Ben", 500, null) } };
        private static readonly object teaching = new
        {
            data = new[] { new { display_name = "Ann", subject_name_th = "Math" }, new { display_name = "Ben", subject_name_th = "Art" } }
        };
        /// <summary>
        /// As in operatingBudget, the second group has no nested list.
        /// </summary>
        private static readonly object materialEducation = new
        {
            data_1 = new object[] { new { education_level = "BA", data_2 = new[] { new { curriculum = "Geology" }, new { curriculum = "Botany" } } }, new { education_level = "MA" } }
        };
        private static readonly object fuel = new
        {
            data = new object[] { new { type = "Car", data_detail = new[] { new { rowno = "1", registration_number = "AB-1" }, new { rowno = "2", registration_number = "AB-2" } } }, new { type = "Van" } }
        };
        /// <summary>
        /// Shared by two material reports, whose Paper line must total 250 + 750 = 1000.
        /// </summary>
        private static readonly object material = new
        {
            material_name = "Paper", data = new[] { new { list = "A4", material_amount = 250 }, new { list = "A3", material_amount = 750 } }
        };
        /// <summary>
        /// The expected line totals equal quantity_person × amount: 5 × 300 = 1500 and 2 × 100 =
        /// 200, so list 1 totals 1700. List 2 gives 50 + 10 = 60, and its null entry adds nothing.
        /// The Fees topic totals 1700 + 60 = 1760.
        /// </summary>
        private static readonly object committee = new
        {
            topic_name = "Fees",
            data = new[]
            {
                new { data_detail = new[] { new { quantity = 2, quantity_person = 5, quantity_work = 3, amount = 300 }, new { quantity = 1, quantity_person = 2, quantity_work = 1, amount = 100 } } },
                new { data_detail = new[] { new { quantity = 4, quantity_person = 1, quantity_work = 2, amount = 50 }, new { quantity = 1, quantity_person = 1, quantity_work = 1, amount = 10 }, null } }
            }
        };
        /// <summary>
        /// topic_type 2 picks the Thai title shown beside the 2 on the expected line.
        /// </summary>
        private static readonly object houseRent = new
        {
            topic_type = 2, data = new[] { new { display_name_th = "Li Wei", rent_per_month = 3000 }, new { display_name_th = "Zhang", rent_per_month = 2500 } }
        };
        /// <summary>
        /// Each salary counts 12 months: 15000 × 12 = 180000 for Ann, and (15000 + 20000) × 12 =
        /// 420000 in all.
        /// </summary>
        private static readonly object compensation = new
        {
            topic_type = 1, data = new[] { new { display_name_th = "Ann", salary_rate = 15000 }, new { display_name_th = "Ben", salary_rate = 20000 } }
        };
        /// <summary>
        /// per_year amounts total 9000 + 6000 = 15000 on the title line for type 2.
        /// </summary>
        private static readonly object contributions = new
        {
            topic_type = 2, data = new[] { new { position = "Clerk", per_year = 9000 }, new { position = "Driver", per_year = 6000 } }
        };
        private static readonly object serviceFee = new
        {
            data = new[] { new { list = "Cleaning", wage_month = 9000 }, new { list = "Guard", wage_month = 8000 } }
        };
        /// <summary>
        /// Each line is days × persons × rate: 2 × 3 × 500 = 3000 and 1 × 2 × 700 = 1400, so 4400
        /// appears under the type 4 title.
        /// </summary>
        private static readonly object consultant = new
        {
            topic_type = 4,
            data = new[] { new { list = "Advice", quantity_day = 2, quantity_person = 3, rate = 500 }, new { list = "Review", quantity_day = 1, quantity_person = 2, rate = 700 } }
        };
        /// <summary>
        /// Only the type 1 rows are summed and numbered: disbursement 900+100 = 1000, rate 120+80 =
        /// 200, persons 10+3 = 13, meetings 4+1 = 5 and total 4800+240 = 5040. Board and Staff take
        /// numbers 1 and 2 in place of row_no x and y. The type 2 row gets its own total, 100 × 5 ×
        /// 2 = 1000. The body's topic_type 2 picks the header line.
        /// </summary>
        private static readonly object meeting = new
        {
            topic_type = 2,
            data = new object[]
            {
                new { topic_type = 1, row_no = "x", topic_name = "Board", disbursement_result = 900, expense_rate = 120, count_person = 10, count_meetings = 4, total = 4800 },
                new { topic_type = 2, topic_name = "Meeting", expense_rate = 100, count_person = 5, count_meetings = 2 },
                new { topic_type = 1, row_no = "y", topic_name = "Staff", disbursement_result = 100, expense_rate = 80, count_person = 3, count_meetings = 1, total = 240 }
            }
        };
        /// <summary>
        /// Each row's total is days × persons × amount × work: 5 × 1 × 400 × 2 = 4000 and 3 × 2 ×
        /// 100 × 1 = 600, so 4600 in all.
        /// </summary>
        private static readonly object wages = new
        {
            data = new[] { new { quantity_work = 2, quantity_day = 5, quantity_person = 1, amount = 400 }, new { quantity_work = 1, quantity_day = 3, quantity_person = 2, amount = 100 } }
        };

        /// <summary>
        /// Builds one monthly row as a dictionary, which is posted as a JSON object with keys
        /// month_1 to month_12, display_name and row_no. rowNo may be null.
        /// </summary>
        private static Dictionary<string, object> Months(string name, decimal each, string rowNo)
        {
            // Every month gets the same amount, so the row's total is 12 times it.
            var row = Enumerable.Range(1, 12).ToDictionary(m => "month_" + m, m => (object)each);
            row["display_name"] = name;
            row["row_no"] = rowNo;
            return row;
        }

        /// <summary>
        /// Each case is a report route, its body and a string that must appear in the pdf text. For
        /// control_cost_construction_wages that string is the amount 400 between cell separators.
        /// </summary>
        public static TheoryData<string, object, string> Reports => new TheoryData<string, object, string>
        {
            { "ro_five", roFive, "Campus hall" },
            { "external_research", research, "Water study" },
            { "ro_nine", research, "Water study" },
            { "ro_ten", roTen, "Gym" },
            { "ro_eleven", roEleven, "Sales" },
            { "revenue_estimate_education_fee", educationFee, "BA English" },
            { "revenue_estimate_income_summary", incomeSummary, "Arts" },
            { "form_1_2", form12, "Somchai" },
            { "form_1_3", form13, "Lecturer" },
            { "budget_income_qualification", form11, "Suda" },
            { "summary_income_cooperative", cooperative, "1000.5" },
            { "personnel_statement", statement, "Dan" },
            { "operating_budget_ro_three", operatingBudget, "Guards" },
            { "compensation_head_department", head, "Ben" },
            { "compensation_head_major", head, "Ben" },
            { "teaching_fee_extra_ro_three", teachingExtra, "Ben" },
            { "teaching_fee_ro_three", teaching, "Math" },
            { "teaching_fee_workload", teaching, "Math" },
            { "material_education", materialEducation, "Geology" },
            { "material_fuel_lubricant", fuel, "AB-2" },
            { "material_sport", material, "A3" },
            { "material_ro_three", material, "A3" },
            { "other_compensation", committee, "Fees" },
            { "house_rent_ro_three", houseRent, "Zhang" },
            { "compensation_ro_three", compensation, "Ben" },
            { "contributions", contributions, "Driver" },
            { "service_fee_ro_three", serviceFee, "Guard" },
            { "consultant_compensation", consultant, "Review" },
            { "calculate_meeting_expenses", meeting, "Staff" },
            { "control_cost_construction_wages", wages, "| 400 |" }
        };

        [Theory]
        [MemberData(nameof(Reports))]
        public async Task Report_as_pdf_shows_the_body(string report, object body, string value)
        {
            var (contentType, file) = await client.Post($"/reports/{report}/pdf", body);
            Assert.Equal("application/pdf", contentType);
            // The PDF bytes are read one per character, so the values searched for here are plain
            // ASCII.
            Assert.Contains(value, ReportClient.Text(file));
        }

        /// <summary>
        /// What each action computes before the report is drawn. Lines are read from the xlsx
        /// export (which keeps Thai text) as "| cell | cell |"; " … " joins parts of one line.
        /// </summary>
        public static TheoryData<string, object, string[]> Computed => new TheoryData<string, object, string[]>
        {
            { "ro_five", roFive, new[] {
                "| 300 | 75 | 375 |", "| 11 | 22 | 33 | 44 | 55 | 66 |", "| 2566 | 100 | 50 | 150 |", "| 2567 | 200 | 25 | 225 |",
                "| 1,234,567 |", "| 20,000,000 |", "| 1,234.50 |", "| 1 | - มี วงเงิน 2,500,000 บาท | - ดำเนินการจัดทำ BOQ เดือน Jan |",
                "| 2 | - ไม่มี | - กรณีไม่มีคาดว่าจะแล้วเสร็จ เดือน May ปี 2568 | - ขณะนี้อยูในขั้นตอน Design |" } },
            { "external_research", research, new[] {
                "| 3000 | 165 | 3000 | 1000 | 11 | 22 | 33 | 44 | 55 | 165 |", "| Soil study … | 5 | 15 |", "| 15 | มกราคม | 2563 |" } },
            { "ro_nine", research, new[] { "| 3000 | 1000 | 11 | 22 | 33 | 44 | 55 | 165 |", "| Water study … | 50 | 150 |", "| 15 | มกราคม | 2563 |" } },
            { "ro_ten", roTen, new[] { "| Rent | 11 | 22 | 33 |", "| Fees | 1100 | 2200 | 3300 |" } },
            { "ro_eleven", roEleven, new[] { "| 11 | 22 | 33 |" } },
            { "revenue_estimate_education_fee", educationFee, new[] { "| Plan ผู้สำเร็จการศึกษาArts | Arts |" } },
            { "revenue_estimate_income_summary", incomeSummary, new[] { "| " + string.Join(" | ", Enumerable.Range(1, 13).Select(i => i * 101)) + " |" } },
            { "form_1_2", form12, new[] { "| 15 มกราคม 2563 |", "| 01 | มิถุนายน | 2562 |" } },
            { "form_1_3", form13, new[] {
                "| 15 มกราคม 2563 |", "| / |  |  |  |  | / | See note |", "| 1 | … | True | False | / |  | … | 01 กุมภาพันธ์ 2563 | … | Late | 12h |",
                "| 2 | … | True | True |  | / |" } },
            { "budget_income_qualification", form11, new[] { "| 15 มกราคม 2563 |", "| 01 | มิถุนายน | 2562 |" } },
            { "summary_income_cooperative", cooperative, new[] { "| 4 | รวม Arts |", "| 1 | Arts |" } },
            { "personnel_statement", statement, new[] {
                "| Lecturers | … |  | 1 |", "| Ann | … | 15/01/2563 | … | 1 | 2 |", "| Ben | … | 2 | 2 |", "| Cat | … | 1 | 2 |", "| Dan | … | 2 | 2 |" } },
            { "compensation_head_department", head, new[] { "| 7500 |" } },
            { "compensation_head_major", head, new[] { "| 7500 |" } },
            { "teaching_fee_extra_ro_three", teachingExtra, new[] {
                "| 1 | Ann | … | 1000 | 12000 |", "| 2 | Ben | … | 500 | 6000 |", "| " + string.Join(" | ", Enumerable.Repeat("1500", 12)) + " | 18000 |" } },
            { "material_sport", material, new[] { "| Paper |  |  |  | 1000 |" } },
            { "material_ro_three", material, new[] { "| Paper |  |  |  | 1000 |" } },
            { "other_compensation", committee, new[] { "| 2 | 5 | 300 | 1500 |", "| รายการ 1 | 1700 |", "| รายการ 2 | 60 |", "| Fees | 1760 |" } },
            { "house_rent_ro_three", houseRent, new[] { "| 2 | ค่าเช่าบ้านครูอาสาสมัคร(ชาวจีน) |" } },
            { "compensation_ro_three", compensation, new[] { "| 1 | ค่าตอบแทนพิเศษรายเดือน อาจารย์ชาวต่างประเทศ |", "| Ann | 15000 | 180000 |", "| 420000 |" } },
            { "contributions", contributions, new[] { "| 2 | เงินสมทบกองทุนเงินทดแทน | 15000 |" } },
            { "consultant_compensation", consultant, new[] { "| 4 | ค่าคณะกรรมการตรวจการจ้าง | 4400 |", "| Advice | 2 | 3 | 500 | 3000 |" } },
            { "calculate_meeting_expenses", meeting, new[] {
                "| 2 | ค่าตอบแทน : ค่าเบี้ยประชุมคณะกรรมการ | ผลการเบิกจ่าย ค่าเบี้ยประชุมเบิกจ่ายจริง | อัตราค่าเบี้ยประชุม | รวมค่าเบี้ยประชุม |",
                "| 1000 | 200 | 13 | 5 | 5040 |", "| 1 | 1 |  | Board |", "| 1 | 2 |  | Staff |", "| 2 |  |  | Meeting |  | 100 | 5 | 2 | 1000 |" } },
            { "control_cost_construction_wages", wages, new[] { "| 4600 |", "| 5 | 1 | 400 | 2 | 4000 |", "| 3 | 2 | 100 | 1 | 600 |" } }
        };

        [Theory]
        [MemberData(nameof(Computed))]
        public async Task Report_holds_what_its_action_computes(string report, object body, string[] expected)
        {
            // Only the file is used; the xlsx content type is not checked here.
            var (_, file) = await client.Post($"/reports/{report}/xlsx", body);
            // Each used row becomes "| a | b | … |" over cells 1 to its last used cell. Empty
            // cells in between stay as empty entries, which is why expected lines can hold "|  |".
            var lines = ReportClient.Sheet(file).RowsUsed()
                .Select(r => "| " + string.Join(" | ", r.Cells(1, r.LastCellUsed().Address.ColumnNumber).Select(c => c.GetString())) + " |")
                .ToArray();
            foreach (var line in expected)
            {
                // An expected line that holds " … " is split into parts, and all of them must
                // appear in the same row, in any order and with anything between.
                var parts = line.Split(" … ");
                // On failure the message lists every row read, so the mismatch can be seen.
                Assert.True(lines.Any(l => parts.All(l.Contains)), $"No line holds {line}:\n{string.Join("\n", lines)}");
            }
        }

        [Fact]
        public async Task Unknown_type_answers_empty()
        {
            // txt is not an export type the route produces, yet the call answers 200 with an empty
            // body and no error status.
            var response = await client.CreateClient().PostAsJsonAsync("/reports/ro_eleven/txt", roEleven);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Empty(await response.Content.ReadAsByteArrayAsync());
        }
    }
}
