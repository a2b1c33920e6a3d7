/*
 * Posts small anonymous bodies to the SummaryController report routes through ReportClient and
 * checks what each route returns. PDF routes go through Pdf, which checks the content type; their
 * text is then searched with ReportClient.Text and Row. xlsx routes come back as a ClosedXML
 * worksheet through client.Sheet and are read cell by cell. Two and Tree build data where every
 * value carries its index, so a numbered row or cell traces back to the exact item that produced
 * it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// The reports of SummaryController: FastReport templates and the ClosedXML equipment and
    /// building sheets.
    /// </summary>
    public class SummaryReportTests : IClassFixture<ReportClient>
    {
        /// <summary>
        /// A single fixture instance is shared by every test in the class.
        /// </summary>
        private readonly ReportClient client;

        public SummaryReportTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Calls row with 1 and then 2, so each level holds exactly two entries whose values come
        /// from their index.
        /// </summary>
        private static object[] Two(Func<int, object> row) => new[] { row(1), row(2) };


        /// <summary>
        /// Checks the content type before the bytes are returned, so every PDF test fails at this
        /// point if the route answers with some other type.
        /// </summary>
        private async Task<byte[]> Pdf(string route, object body)
        {
            var (contentType, file) = await client.Post(route, body);
            Assert.Equal("application/pdf", contentType);
            return file;
        }


        [Theory]
        [InlineData("summary_of_equipment", "Desk 2")]
        [InlineData("mtef_plan", "Plan 2")]
        public async Task Report_as_pdf_shows_its_rows(string report, string value)
        {
            // With `Two`, the second data row is named "Desk 2" or "Plan 2" depending on the
            // report, and the test expects that name in the text.
            var file = await Pdf($"/reports/{report}/pdf", new
            {
                academic_year = "2566",
                budget_project_name_th = "Project",
                data = Two(i => new { list = (report == "mtef_plan" ? "Plan " : "Desk ") + i, budget_1 = 10m * i, price_1 = 10m * i })
            });
            // The first text line that starts with "(" is expected to name the report's .frx
            // template followed by a quote.
            Assert.StartsWith("(" + report + ".frx) '", ReportClient.Text(file).Split('\n').First(l => l.StartsWith("(")));
            Assert.Contains(value, ReportClient.Text(file));
        }

        [Fact]
        public async Task Summary_of_equipment_sheet_numbers_its_items_from_1()
        {
            // budget_year_1 is expected in I6, and items start at row 7 with column A counting
            // from 1. The second item's price_1 of 200 lands in I8.
            var sheet = await client.Sheet("/reports/summary_of_equipment/xlsx", new
            {
                academic_year = "2566",
                budget_year_1 = "2567",
                data = Two(i => new { list = "Desk " + i, quantity = i, price_1 = 100m * i })
            });
            Assert.Equal("2567", sheet.Cell("I6").GetString());
            Assert.Equal(new[] { "1", "Desk 1", "2", "Desk 2", "200" },
                new[] { "A7", "B7", "A8", "B8", "I8" }.Select(c => sheet.Cell(c).GetString()));
        }

        /// <summary>
        /// Two of each level; the second group's levels carry no band colour, so only its items
        /// are written.
        /// </summary>
        private static object Tree(string itemField, object extra) => new
        {
            academic_year = "2566",
            header_data = Two(h => new
            {
                color = h == 1 ? 1 : 9,
                list = "H" + h,
                data = Two(f => new
                {
                    color = h == 1 ? 3 : 0,
                    faculty_name = $"F{h}{f}",
                    data = Two(g => new
                    {
                        color = h == 1 ? 4 : 0,
                        list = $"G{h}{f}{g}",
                        data = Two(i => new System.Collections.Generic.Dictionary<string, object>
                        {
                            ["list"] = $"I{h}{f}{g}{i}",
                            [itemField] = extra
                        })
                    })
                })
            })
        };

        /// <summary>
        /// The item field name varies, "company" or "problem", which is why Tree builds items as
        /// dictionaries. column is where that field's value is expected.
        /// </summary>
        [Theory]
        [InlineData("summary_of_equipment_five_year", "company", 15)]
        [InlineData("summary_building_construction", "problem", 7)]
        public async Task Five_year_sheets_write_band_rows_by_colour_and_number_items_across_groups(string report, string field, int column)
        {
            // In the first group, H1 is at row 5, F11 at 6, G111 at 7, and its items at 8 and 9.
            // G112 follows at 10, and F12 starts at 13.
            var sheet = await client.Sheet($"/reports/{report}/xlsx", Tree(field, "ACME"));
            // Rows 5 to 19 hold the first group's 3 band levels and 8 items; rows 20 to 27 the
            // second group's 8 items alone.
            Assert.Equal(new[] { "H1", "F11", "G111", "I1111", "I1112", "G112", "I2221" },
                new[] { 5, 6, 7, 8, 9, 10, 26 }.Select(r => sheet.Cell(r, 2).GetString()));
            // Band rows get no number. Item numbers run 1 to 8 over rows 8 to 19 and then carry on
            // as 9 to 16 over rows 20 to 27 instead of restarting.
            Assert.Equal(new[] { "", "1", "2", "8", "9", "16" },
                new[] { 5, 8, 9, 19, 20, 27 }.Select(r => sheet.Cell(r, 1).GetString()));
            Assert.Equal("ACME", sheet.Cell(27, column).GetString());
            // Row 28 stays empty because the sixteenth item is the last one written.
            Assert.Equal("", sheet.Cell(28, 2).GetString());
        }

        [Fact]
        public async Task Statement_of_equipment_totals_each_page_over_its_details()
        {
            // Lab A totals trace to quantity 2 + 3 = 5, unit_price 10 + 5 = 15 and amount 20 + 15
            // = 35. For Lab B the null quantity adds nothing, so its totals are 2, 4 + 1 = 5 and 8
            // + 2 = 10.
            var file = await Pdf("/reports/statement_of_equipment/pdf", new
            {
                page_1 = new[]
                {
                    new { agency_name_th = "Lab A", page_1_detail = new[] { new { list = "Desk", quantity = (decimal?)2m, unit_price = (decimal?)10m, amount = (decimal?)20m }, new { list = "Chair", quantity = (decimal?)3m, unit_price = (decimal?)5m, amount = (decimal?)15m } } },
                    new { agency_name_th = "Lab B", page_1_detail = new[] { new { list = "Pen", quantity = (decimal?)null, unit_price = (decimal?)4m, amount = (decimal?)8m }, new { list = "Ink", quantity = (decimal?)2m, unit_price = (decimal?)1m, amount = (decimal?)2m } } }
                }
            });
            Assert.Equal(new[] { "5", "15", "35" }, ReportClient.Row(file, "Lab A")[^3..]);
            Assert.Equal(new[] { "2", "5", "10" }, ReportClient.Row(file, "Lab B")[^3..]);
        }

        [Fact]
        public async Task Investment_budget_summary_drops_the_row_number_of_topic_types_1_and_3()
        {
            var file = await Pdf("/reports/investment_budget_summary/pdf", new
            {
                budget_year = "2566",
                data = new[] { 1, 2, 3 }.Select(t => new { topic_type = t, row_no = "R" + t, topic = "Topic " + t, request_amount = 10m * t })
            });
            // Topic types 1 and 3 come out with an empty row-number cell, while type 2 keeps its
            // posted R2.
            Assert.Equal(new[] { "", "R2", "" }, new[] { "1", "2", "3" }.Select(t => ReportClient.Row(file, t)[1]));
            Assert.Equal("Topic 2", ReportClient.Row(file, "2")[2]);
        }

        [Fact]
        public async Task Summary_mtef_totals_are_summed_from_the_rows_over_the_posted_ones()
        {
            // The posted top-level budget_1 of 999 has to be ignored in favour of the row sum.
            var file = await Pdf("/reports/summary_mtef/pdf", new
            {
                budget_year = "2566",
                budget_1 = 999m,
                data = new[] { new { list = "A", budget_1 = (decimal?)100m, budget_9 = (decimal?)null }, new { list = "B", budget_1 = (decimal?)200m, budget_9 = (decimal?)5m } }
            });
            // The totals row is found through the budget year, and cell 9 there is 100 + 200. The
            // last cell is 5, because the null budget_9 adds nothing.
            var totals = ReportClient.Row(file, "2566");
            Assert.Equal("300", totals[9]);
            Assert.Equal("5", totals[^1]);
        }

        [Fact]
        public async Task Summary_demand_status_marks_only_topic_5_rows_and_shortens_the_years()
        {
            var file = await Pdf("/reports/summary_demand_status_equipment/pdf", new
            {
                budget_year = "2566",
                request_assets_year_1 = "2566",
                request_assets_year_2 = "2567",
                request_assets_year_3 = "2568",
                data = new[]
                {
                    new { row_order = "o1", topic_type = 5, row_no = "1", conform_1 = (bool?)true, conform2 = "kept", unique_feature_3 = (bool?)true },
                    new { row_order = "o2", topic_type = 1, row_no = "9", conform_1 = (bool?)true, conform2 = "cleared", unique_feature_3 = (bool?)null }
                }
            });
            // The three request years appear shortened to their last two digits after the full
            // budget year, so 2567 becomes 67.
            Assert.Equal(new[] { "2566", "66", "67", "68" }, ReportClient.Row(file, "2566"));
            var marked = ReportClient.Row(file, "o1");
            // For the topic 5 row, row_no stays, a true conform_1 and unique_feature_3 each show
            // as P, and conform2 is kept as posted.
            Assert.Equal(new[] { "1", "P", "kept", "", "P" }, new[] { 1, ^9, ^8, ^7, ^1 }.Select(i => marked[i]));
            var cleared = ReportClient.Row(file, "o2");
            // For the topic 1 row, row_no, conform_1 and conform2 all come out empty even though
            // values were posted.
            Assert.Equal(new[] { "", "", "" }, new[] { 1, ^9, ^8 }.Select(i => cleared[i]));
        }

        [Fact]
        public async Task Summary_overview_building_numbers_and_marks_only_topic_5_rows()
        {
            var file = await Pdf("/reports/summary_overview_building/pdf", new
            {
                budget_year = "2566",
                data = new[]
                {
                    new { row_order = "o1", topic_type = 5, row_no = "1", readiness_action_1 = (bool?)true, appearance_equipment3 = "as posted" },
                    new { row_order = "o2", topic_type = 2, row_no = "9", readiness_action_1 = (bool?)true, appearance_equipment3 = "kept" }
                }
            });
            // Only the topic 5 row keeps its row_no and shows P for readiness_action_1. In both
            // rows, appearance_equipment3 is printed as posted.
            Assert.Equal(new[] { "1", "P", "as posted" }, new[] { 1, ^7, ^1 }.Select(i => ReportClient.Row(file, "o1")[i]));
            Assert.Equal(new[] { "", "", "kept" }, new[] { 1, ^7, ^1 }.Select(i => ReportClient.Row(file, "o2")[i]));
        }

        [Fact]
        public async Task An_unknown_type_gets_an_empty_answer()
        {
            // txt is not a handled type, so both the content type and the body are expected to be
            // empty.
            var (contentType, file) = await client.Post("/reports/mtef_plan/txt", new { data = new object[0] });
            Assert.Null(contentType);
            Assert.Empty(file);
        }
    }
}
