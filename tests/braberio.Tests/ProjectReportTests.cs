/*
 * Posts one shared project body to three project request reports, then checks the PDF text for the
 * values each report computes before drawing; two budget forms get bodies of their own. Two builds
 * the two-entry lists that the bodies nest. Pdf posts to a report's pdf route through the shared
 * ReportClient fixture and returns the text. Line finds the first text line that holds a given
 * part and splits it into cells. Text lines start with "(" and end in ") '", which Line strips to
 * leave cells joined by " | ".
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// The project request reports: ง.5, plant genetic conservation and Thailand 4.0 (all three on
    /// the project_principle_rationale body), the integrated plan and the performance form.
    /// </summary>
    public class ProjectReportTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;

        public ProjectReportTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Calls row with 1 and then 2, so nested uses yield index pairs such as i = 2, j = 1, from
        /// which asserted names like "Spend 21" and "Person 12" are built.
        /// </summary>
        private static object[] Two(Func<int, object> row) => new[] { row(1), row(2) };

        /// <summary>The cells of the first line of the PDF text that holds <paramref name="part"/>.</summary>
        private static string[] Line(string pdf, string part) => pdf.Split('\n')
            .Where(l => l.StartsWith("(") && l.Contains(part)).Select(l => l[1..^3].Split(" | ")).First();

        /// <summary>
        /// Fails unless the route answers with the PDF content type; the text it returns is
        /// searched line by line.
        /// </summary>
        private async Task<string> Pdf(string report, object body)
        {
            var (contentType, file) = await client.Post($"/reports/{report}/pdf", body);
            Assert.Equal("application/pdf", contentType);
            return ReportClient.Text(file);
        }

        /// <summary>
        /// Every list has two entries, with names and numbers built from their indexes, so
        /// numbering across lists and totals can be worked by hand: Table 2's Group 1 holds 1, 2,
        /// 3, 4 and Group 2 holds 2, 4, 6, 8.
        /// </summary>
        private static readonly object Project = new
        {
            project = "Seed bank",
            count_day = 3,
            activity = Two(i => new { activity = "Act " + i }),
            ninth = Two(i => new { clause = i == 1 ? "9.1 ตัวชี้วัดผลสัมฤทธิ์" : "9.2 ตัวชี้วัดเชิงนโยบาย", ninths = Two(j => new { detail = $"KPI {i}{j}" }) }),
            sixteenths = Two(i => new
            {
                activity_table = "Table " + i,
                total_target = 5 * i,
                sixteenths2 = Two(j => new { target_group = "Group " + j, salaya = 1m * j, bophitphimuk = 2m * j, pohchang = 3m * j, klai_kangwon = 4m * j })
            }),
            seventeenth = Two(i => new
            {
                activity = "Trip " + i,
                seventeenths = Two(j => new { the_time = "9", seventeenths2 = Two(k => new { internal_external2 = "ภายนอกมหาวิทยาลัย", area_province2 = "Province " + k }) })
            }),
            eighteenth = Two(i => new { activity = "Stay " + i, eighteenths = Two(j => new { the_time = "Round " + j, count_day = "2" }) }),
            nineteenth = Two(i => new { budget_total_amount = 1000m, nineteenth_data_header = Two(j => new { activity = $"Spend {i}{j}" }) }),
            twenty_one = Two(i => new { activity = "Goal " + i, twenty_ones = Two(j => new { count_project = "1", percentage_finish = "90", percentage1 = "80", expenses = 100m }) }),
            twenty_four = Two(i => new { activity = "Team " + i, twenty_fours = Two(j => new { responsible_person = $"Person {i}{j}", agency = "Lab" }) }),
            twenty_fifth = Two(i => new { activity_display_name = "Show " + i, activity = new[] { "first", "last" }, location = new[] { "Hall", "Field" } })
        };

        /// <summary>
        /// Each case gives the route, the template whose name must appear as "(name.frx) '", the
        /// prefix the posted 9.1 clause takes in that report, and a heading prefix that must follow
        /// a cell separator.
        /// </summary>
        [Theory]
        [InlineData("project_principle_rationale", "project_principle_rationale_1", "9.1 ", "21.1 ")]
        [InlineData("plant_genetic_conservation_project", "plant_genetic_conservation_project", "12.1 ", "24.1 ")]
        [InlineData("project_request_thailand", "project_request_thailands", "11.1 ", "23.1 ")]
        public async Task Project_request_numbers_activities_totals_target_groups_and_renumbers_its_clauses(string report, string template, string clause, string heading)
        {
            var text = await Pdf(report, Project);
            Assert.Contains("(" + template + ".frx) '", text);
            Assert.Contains(" | Seed bank | ", text);
            // The last four cells of Table 2's row total its two target groups per column: 1+2 =
            // 3, 2+4 = 6, 3+6 = 9 and 4+8 = 12. The leading " 2" is the activity's number.
            Assert.Equal(new[] { "3", "6", "9", "12" }, Line(text, " 2 Table 2")[^4..]);
            // Spend rows are numbered across both budget entries, so Spend 22, the second row of
            // the second entry, is number 4. Stay 2 takes number 2.
            Assert.Contains(" 4 Spend 22", text);
            Assert.Contains(" 2 Stay 2", text);
            // The posted 9.1 clause appears under this report's number, for example 12.1 in the
            // plant genetic conservation report.
            Assert.Contains("(" + clause, text);
            Assert.Contains("| " + heading, text);
            Assert.Contains("last | ", text);
            Assert.Contains(" | Field", text);

            // Left out, the activity list and a clause's ninths still give the report.
            text = await Pdf(report, new { project = "Bare", ninth = new[] { new { clause = "9.1 ตัวชี้วัดผลสัมฤทธิ์" } } });
            Assert.Contains("(" + clause, text);
        }

        [Fact]
        public async Task Project_principle_rationale_numbers_contacts_across_activities()
        {
            var text = await Pdf("project_principle_rationale", Project);
            // Contacts are numbered 1 to 4 across both Team activities, with no restart at 1 for
            // Team 2. The last 12 characters of each line's first cell hold the number and the
            // name.
            Assert.Equal(new[] { " 1 Person 11", " 2 Person 12", " 3 Person 21", " 4 Person 22" },
                new[] { "11", "12", "21", "22" }.Select(n => Line(text, "Person " + n)[0][^12..]));
        }

        [Fact]
        public async Task Performance_form_marks_the_chosen_boxes_and_totals_the_table()
        {
            var text = await Pdf("project_performance_report_form", new
            {
                budget_year = "2566",
                national_budget_money = true,
                income_budget = false,
                check_box2 = "kept",
                check_twenty_four = false,
                project_style = new[] { new { check = true, checkbox = (string)null, project_style = "Style A" }, new { check = false, checkbox = "x", project_style = "Style B" } },
                twenty_four_table = new[] { new { topic = "Cost", amount_1 = (decimal?)200m, amount_2 = (decimal?)null }, new { topic = "Fee", amount_1 = (decimal?)300m, amount_2 = (decimal?)7m } }
            });
            // The form line is the one that begins with the budget year cell.
            var form = Line(text, "(2566 | ");
            // The two lists left out of the body stand as empty cells before the boxes.
            Assert.Equal(new[] { "/", "kept", "" }, form[13..16]);
            // The last four cells are an empty cell, a mark, 200 + 300 = 500 for amount_1, and 7
            // for amount_2, where the null amount adds nothing.
            Assert.Equal(new[] { "", "/", "500", "7" }, form[^4..]);
            // The mark follows check, not the posted checkbox: true with a null checkbox shows
            // "/", and false with "x" shows an empty cell.
            Assert.Contains("(True | / | Style A)", text);
            Assert.Contains("(False |  | Style B)", text);
        }

        [Fact]
        public async Task Integrated_plan_totals_the_step_budgets()
        {
            // The totals come from the sixteen steps; the top-level operating_budget of 1 is not
            // what they show.
            var text = await Pdf("project_under_integrated", new
            {
                budget_year = "2566",
                operating_budget = 1m,
                sixteen = new[]
                {
                    new { step = "S1", operating_budget = (decimal?)100m, investment_budget = (decimal?)10m, other_budget = (decimal?)null, subsidy_budget = (decimal?)1m },
                    new { step = "S2", operating_budget = (decimal?)50m, investment_budget = (decimal?)20m, other_budget = (decimal?)5m, subsidy_budget = (decimal?)2m }
                },
                thirteenth = Two(i => new { thirteenth_data_header = Two(j => new { activity = $"Buy {i}{j}", budget_amount = 500m * j }) })
            });
            // Step columns summed: 100+50 = 150, 10+20 = 30, null+5 = 5 with the null adding
            // nothing, 1+2 = 3, and 150+30+5+3 = 188 in all.
            Assert.Equal(new[] { "150", "30", "5", "3", "188" }, Line(text, "(2566 | ")[^17..^12]);
            // Buy 22's budget is 500 × 2 = 1000, which sits in the cell before its activity.
            Assert.Contains("1000 | Buy 22", text);
        }
    }
}
