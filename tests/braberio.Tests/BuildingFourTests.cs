/*
 * Posts a building form to reports/building_four and checks the PDF text and the workbook rows
 * against sums traced by hand from the body. Body builds the same payload on every call except for
 * the last budget_limit row's outside_amount, so the theory can compare a filled value with a
 * missing one. The expected strings join cell values with " | ". rows[1] is the summary row, which
 * carries the year sums, the budget totals, and the expenses with VAT.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    /// <summary>The building form of BuildingFour.cs (reports/building_four).</summary>
    public class BuildingFourTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;

        public BuildingFourTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// lastOutside defaults to 25, so the PDF fact and the first theory case post the same
        /// body. The Gate type has no usage_per_target at all.
        /// </summary>
        private static object Body(decimal? lastOutside = 25m) => new
        {
            building_type = new object[]
            {
                new
                {
                    type_name = "Hall",
                    usage_per_target = new[]
                    {
                        new { list = "Rooms", used_year = 1m, year1 = 2m, year2 = 3m, year3 = 4m, year4 = 5m, year5 = 6m },
                        new { list = "Labs", used_year = 10m, year1 = 20m, year2 = 30m, year3 = 40m, year4 = 50m, year5 = 60m }
                    }
                },
                new
                {
                    type_name = "Yard",
                    usage_per_target = new[] { new { list = "Lawn", used_year = 100m, year1 = 100m, year2 = 100m, year3 = 100m, year4 = 100m, year5 = 100m } }
                },
                new { type_name = "Gate" }
            },
            budget_limit = new[]
            {
                new { budget_year = "2567", amount = 100m, outside_amount = (decimal?)50m, total_amount = (decimal?)null },
                new { budget_year = "2568", amount = 200m, outside_amount = lastOutside, total_amount = (decimal?)210m }
            },
            basic_information = new[] { new { list = "1234567" }, new { list = "Area 12345 sq m" } },
            boq = new[]
            {
                new { is_data = "1", have = "2500000", pending_boq_month = "Jan", months = (string)null, years = (string)null },
                new { is_data = "2", have = (string)null, pending_boq_month = (string)null, months = "May", years = "2568" }
            },
            expense_category = new[] { new { list = "Walls", amount = 10000m }, new { list = "Roof", amount = 5000m } }
        };


        [Fact]
        public async Task Building_four_as_pdf_shows_its_rows()
        {
            var (contentType, file) = await client.Post("/reports/building_four/pdf", Body());
            Assert.Equal("application/pdf", contentType);
            Assert.Contains("Walls | 10000", ReportClient.Text(file));
        }

        [Theory]
        // Row totals are amount + outside_amount; the form's outside total sums the rows.
        [InlineData(25d, "300 | 75 | 375", "2568 | 200 | 25 | 225")]
        // A last row without outside_amount keeps the other rows' outside total and its own total.
        [InlineData(null, "300 | 50 | 360", "2568 | 200 |  | 210")]
        public async Task Building_four_sums_years_budgets_and_expenses(double? lastOutside, string budget, string lastRow)
        {
            // The data comes in as double? because attribute arguments cannot be decimal, and it
            // is cast back to decimal? here.
            var (_, file) = await client.Post("/reports/building_four/xlsx", Body((decimal?)lastOutside));
            var rows = ReportClient.Rows(file);
            // Year sums span every type that has usage rows; the expenses add 7% VAT.
            Assert.Equal($"111 | 122 | 133 | 144 | 155 | 166 | {budget} | 15000 | 1050 | 16050", rows[1]);
            Assert.Contains(lastRow, rows);
            // Each basic_information item becomes one exact row. The digits get thousands
            // separators, and the area text keeps only its number, 12,345.
            Assert.Contains("1,234,567", rows);
            Assert.Contains("12,345", rows);
            // BOQ rows are numbered by is_data. Row 1 shows the have amount with separators and
            // the pending BOQ month, and row 2 shows the months and years.
            Assert.Contains(rows, r => r.StartsWith("1 | - มี วงเงิน 2,500,000 บาท | - ดำเนินการจัดทำ BOQ เดือน Jan"));
            Assert.Contains(rows, r => r.StartsWith("2 | - ไม่มี | - กรณีไม่มีคาดว่าจะแล้วเสร็จ เดือน May ปี 2568"));
        }
    }
}
