/*
 * Posts fixed nested budget bodies to the summary_invest routes through the shared ReportClient
 * fixture and checks the PDF text or the xlsx rows that come back. `body` feeds the plain
 * summary_invest route and `bodyV2` feeds the preview and approve routes. Each xlsx row is read as
 * its cells joined by " | ", and the tests skip the first row before matching level and item rows.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    /// <summary>The equipment reports of SummaryInvest.cs.</summary>
    public class SummaryInvestTests : IClassFixture<ReportClient>
    {
        /// <summary>
        /// xUnit builds one ReportClient for the whole class through IClassFixture, so every test
        /// here shares it.
        /// </summary>
        private readonly ReportClient client;

        public SummaryInvestTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Used for levels that have no children, so each level of the tree also has to cope with
        /// an empty list.
        /// </summary>
        private static readonly object[] none = new object[0];

        // Posted totals are wrong on purpose: the actions set them.
        private static readonly object body = new
        {
            total_budget = 1m, unit_price = 900m,
            years = new object[]
            {
                new
                {
                    // The posted total_budget of 1 is expected back as 800, this level's
                    // unit_price, because the route overwrites level totals.
                    total_budget = 1m, unit_price = 800m,
                    plans = new object[]
                    {
                        new
                        {
                            unit_price = 700m,
                            projects = new object[]
                            {
                                new
                                {
                                    unit_price = 600m,
                                    facultys = new object[]
                                    {
                                        new
                                        {
                                            // Items on this faculty trace to the expected rows:
                                            // 1500 × 4 gives 6000 in place of the posted 1, 250 ×
                                            // 1 gives 250, 300 × 2 gives 600, and amount 0 gives
                                            // the unit price 70 in place of the posted 9.
                                            unit_price = 500m,
                                            asset_lists = new object[] { new { unit_price = 1500m, amount = 4, total = 1m }, new { unit_price = 250m, amount = 1 } },
                                            construct_lists = new object[] { new { unit_price = 300m, amount = 2 }, new { unit_price = 70m, amount = 0, total = 9m } }
                                        },
                                        new { unit_price = 400m, asset_lists = none, construct_lists = none }
                                    }
                                },
                                new { unit_price = 300m, facultys = none }
                            }
                        },
                        new { unit_price = 200m, projects = none }
                    }
                },
                new { unit_price = 100m, plans = none }
            }
        };

        // The second plan has construction items only and leaves asset_lists out.
        private static readonly object bodyV2 = new
        {
            total_budget = 7m, unit_price = 1m,
            years = new object[]
            {
                new
                {
                    // In approve, this year is expected as 5610 | 1870: plan one contributes 5000
                    // | 1500 (Shop B is priced 0 and is left out) and plan two contributes 550 +
                    // 60 | 300 + 70.
                    total_budget = 9m, unit_price = 2m,
                    plans = new object[]
                    {
                        new
                        {
                            // In preview, this plan comes out as 3 | 3 because each level total
                            // takes its unit_price.
                            total_budget = 8m, unit_price = 3m,
                            asset_lists = new object[]
                            {
                                new { seller = "Shop A<br>Bangkok", file = "<a href=\"x\">a.pdf</a> and <a href=\"y\">b.pdf</a>", is_approve = true, unit_price = 1500m, amount = 4, total_budget = 5000m },
                                new { seller = "Shop B", file = "none", is_approve = false, unit_price = 0m, amount = 1, total_budget = 40m }
                            }
                        },
                        new
                        {
                            total_budget = 8m, unit_price = 5m,
                            construct_lists = new object[]
                            {
                                new { seller = "Builder<br>C", file = "<a href=\"z\">c.pdf</a>", unit_price = 300m, amount = 2, total_budget = 550m },
                                new { seller = "D", file = "", unit_price = 70m, amount = 1, total_budget = 60m }
                            }
                        }
                    }
                },
                new { total_budget = 4m, unit_price = 9m, plans = new object[] { new { asset_lists = new object[] { new { seller = "E", file = "", unit_price = 100m, amount = 1, total_budget = 100m } } } } }
            }
        };


        /// <summary>
        /// The plain report gets `body` and the preview and approve reports get `bodyV2`. Each one
        /// has to answer with a PDF whose text holds the given value.
        /// </summary>
        [Theory]
        [InlineData("summary_invest", "| 1500 | 4")]
        [InlineData("summary_invest_preview", "Shop A<br>Bangkok")]
        [InlineData("summary_invest_approve", "Shop A<br>Bangkok")]
        public async Task Report_as_pdf_shows_the_posted_values(string report, string expected)
        {
            var (contentType, file) = await client.Post($"/reports/{report}/pdf", report == "summary_invest" ? body : bodyV2);
            Assert.Equal("application/pdf", contentType);
            Assert.Contains(expected, ReportClient.Text(file));
        }

        [Fact]
        public async Task Summary_invest_sets_each_level_to_its_unit_price_and_multiplies_items()
        {
            // Rows 1 to 5 hold the first branch from the overall level down to the faculty level,
            // and rows 6 to 9 hold that faculty's asset and construction items.
            var (_, file) = await client.Post("/reports/summary_invest/xlsx", body);
            var rows = ReportClient.Rows(file);
            Assert.Equal(new[] { "900 | 900", "800 | 800", "700 | 700", "600 | 600", "500 | 500" }, rows.Skip(1).Take(5));
            // total, unit_price, amount: amount above 1 multiplies, 0 or 1 gives the unit price.
            Assert.Equal(new[] { "6000 | 1500 | 4", "250 | 250 | 1", "600 | 300 | 2", "70 | 70 | 0" }, rows.Skip(6).Take(4));
        }

        [Theory]
        [InlineData("summary_invest_preview")]
        [InlineData("summary_invest_approve")]
        public async Task Seller_and_file_text_are_cleaned_and_construction_items_stand_in(string report)
        {
            // The second plan of `bodyV2` has no asset_lists, so its construction items fill the
            // item rows. The Builder row can only appear through those items.
            var (_, file) = await client.Post($"/reports/{report}/xlsx", bodyV2);
            var rows = ReportClient.Rows(file);
            // The raw seller and file cells come first, then their cleaned forms: <br> becomes a
            // space and links become their text joined by spaces. is_approve true also writes a
            // fixed approval label.
            Assert.Contains(rows, r => r.StartsWith("Shop A<br>Bangkok | Shop A Bangkok | <a href=\"x\">a.pdf</a> and <a href=\"y\">b.pdf</a> | a.pdf b.pdf | True | อนุมัติแล้ว | "));
            // The file value "none" cleans to an empty cell, and is_approve false leaves the label
            // empty.
            Assert.Contains(rows, r => r.StartsWith("Shop B | Shop B | none |  | False |  | "));
            Assert.Contains(rows, r => r.StartsWith("Builder<br>C | Builder C | <a href=\"z\">c.pdf</a> | c.pdf | "));
        }

        [Theory]
        // Preview: every level's total_budget is its unit_price; item total is unit_price * amount.
        [InlineData("summary_invest_preview", new[] { "1 | 1", "2 | 2", "3 | 3" }, "| 6000 | 1500 | 4 | 5000", "5 | 5")]
        // Approve: plans, year and overall (all years) sum the items priced above 0 (total_budget | unit_price).
        [InlineData("summary_invest_approve", new[] { "5710 | 1970", "5610 | 1870", "5000 | 1500" }, "|  | 1500 | 4 | 5000", "610 | 370")]
        public async Task Preview_and_approve_totals(string report, string[] firstRows, string firstItem, string secondPlan)
        {
            // Rows 1 to 3 are the overall, year and first-plan totals, row 4 is the first item,
            // and the second plan's totals must appear somewhere in the sheet.
            var (_, file) = await client.Post($"/reports/{report}/xlsx", bodyV2);
            var rows = ReportClient.Rows(file);
            Assert.Equal(firstRows, rows.Skip(1).Take(3));
            Assert.EndsWith(firstItem, rows[4]);
            Assert.Contains(secondPlan, rows);
        }

        [Fact]
        public async Task Unknown_type_answers_empty()
        {
            // docx is not a handled type, so the response body is expected to be empty.
            var (_, file) = await client.Post("/reports/summary_invest/docx", body);
            Assert.Empty(file);
        }
    }
}
