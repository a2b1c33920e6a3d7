/*
 * Checks the twelve personnel_N reports, whose bodies are lists of detail rows carrying value_1 to
 * value_32. Row builds rows with easily summed values. Header posts them and takes the printed
 * header line of totals out of the PDF text. AssertTotals compares chosen columns against compact
 * "i=v" expectations. Because rows are scaled by 1, 10 or 100, each printed total shows which rows
 * it counted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    public class PersonnelReportTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;

        public PersonnelReportTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>A detail row whose value_k is k times factor.</summary>
        private static Dictionary<string, object> Row(string topic, int topicType, int factor)
        {
            // Maps value_1 to value_32 to k × factor; e.g. factor 10 gives value_3 = 30. Values
            // are boxed to object so that topic and topic_type fit in the same dictionary.
            var row = Enumerable.Range(1, 32).ToDictionary(k => "value_" + k, k => (object)(k * factor));
            row["topic"] = topic;
            row["topic_type"] = topicType;
            return row;
        }

        /// <summary>Posts the rows as pdf and returns the header line: cell i-1 holds value_i.</summary>
        private async Task<string[]> Header(string report, params Dictionary<string, object>[] rows)
        {
            var (_, file) = await client.Post($"/reports/{report}/pdf", new { personnel_report_detail = rows });
            // Only lines wholly shaped "(...) '" are taken, and the second of them is the totals
            // header. It is split at " | " so that index i-1 holds value_i. If fewer than two
            // lines match, lines[1] throws.
            var lines = Regex.Matches(ReportClient.Text(file), @"^\((.*)\) '$", RegexOptions.Multiline);
            return lines[1].Groups[1].Value.Split(" | ");
        }

        /// <summary>Checks "i=v" pairs: value_i of the header is v.</summary>
        private static void AssertTotals(string[] header, string expected)
        {
            // An empty v, as in "12=", asserts that the column prints blank. A malformed index
            // makes int.Parse fail the test.
            foreach (var pair in expected.Split(' ').Select(p => p.Split('=')))
            {
                Assert.True(header[int.Parse(pair[0]) - 1] == pair[1], $"value_{pair[0]} is {header[int.Parse(pair[0]) - 1]}, not {pair[1]}");
            }
        }

        [Theory]
        [InlineData("personnel_1")]
        [InlineData("personnel_2")]
        [InlineData("personnel_3")]
        [InlineData("personnel_4")]
        [InlineData("personnel_5")]
        [InlineData("personnel_6")]
        [InlineData("personnel_7")]
        [InlineData("personnel_8")]
        [InlineData("personnel_9")]
        [InlineData("personnel_10")]
        [InlineData("personnel_11")]
        [InlineData("personnel_12")]
        public async Task Report_as_pdf_shows_its_rows(string report)
        {
            // Posts two rows of different topic types with factors 1 and 10. The swagger check
            // confirms that the route is listed in the reports document.
            var (contentType, file) = await client.Post($"/reports/{report}/pdf",
                new { personnel_report_detail = new[] { Row("Lecturers", 1, 1), Row("Staff", 6, 10) } });
            Assert.Equal("application/pdf", contentType);
            Assert.Contains("Lecturers | 1 | 1 | 2 | 3", ReportClient.Text(file));
            Assert.Contains($"/reports/{report}/{{type}}", await client.CreateClient().GetStringAsync("/swagger/reports/swagger.json"));
        }

        // Rows 1, 10 and 100 times k: every column sums to 111 k; 24, 26 and 28 are combined totals.
        [Theory]
        [InlineData("personnel_1", "1=111 25=2775 24=5106 26=6216 28=11322")]
        [InlineData("personnel_5", "1=111 4=444 11=1221 12=")]
        [InlineData("personnel_10", "1=111 7=777 8=")]
        public async Task Every_row_counts_toward_the_column_sums(string report, string totals)
        {
            // Rows of types 1, 4 and 3 are posted. Each combined total is 111 times the sum of its
            // multipliers, e.g. 5106 = 111 × 46 and 11322 = 111 × 102.
            AssertTotals(await Header(report, Row("A", 1, 1), Row("B", 4, 10), Row("C", 3, 100)), totals);
        }

        // Rows of the two counted types hold 1 and 10 times k, the row of the left-out type 100
        // times k: a column sums to 11 k, and a group total adds its columns' sums.
        [Theory]
        [InlineData("personnel_2", 1, 4, 3, "1=11 2=22 3=33 17=187 18=363")]
        [InlineData("personnel_3", 1, 6, 4, "1=11 3=33 15=297 16=")]
        [InlineData("personnel_4", 2, 6, 1, "1=11 3=33 4=66 5=")]
        [InlineData("personnel_6", 1, 3, 2, "1=11 4=66 16=462")]
        [InlineData("personnel_7", 1, 3, 2, "1=11 3=33 12=231 13=")]
        [InlineData("personnel_8", 1, 4, 3, "4=66 15=297 16=176 19=561 24=946")]
        [InlineData("personnel_9", 4, 6, 2, "1=11 3=33 33=693")]
        [InlineData("personnel_11", 1, 4, 3, "1=11 2=22 3=33 4=66 28=858")]
        [InlineData("personnel_12", 4, 6, 2, "1=11 27=297 28=")]
        public async Task Rows_of_other_topic_types_are_left_out_of_the_totals(string report, int first, int second, int leftOut, string totals)
        {
            // A column that counted the left-out row would add 100 k, so 11 k proves it was
            // excluded, e.g. 187 = 11 × 17. Group totals are 11 times a sum of column numbers,
            // e.g. 363 = 11 × 33 and 946 = 11 × 86.
            AssertTotals(await Header(report, Row("A", first, 1), Row("B", second, 10), Row("C", leftOut, 100)), totals);
        }

        [Fact]
        public async Task Unknown_type_returns_an_empty_answer()
        {
            // docx is not a handled type; the call still answers, with an empty file.
            var (_, file) = await client.Post("/reports/personnel_2/docx", new { personnel_report_detail = new[] { Row("A", 1, 1), Row("B", 4, 10) } });
            Assert.Empty(file);
        }
    }
}
