/*
 * Posts HR report bodies through the shared ReportClient. A theory checks that each PDF report
 * prints a posted value. One test reads row 2 of the postponement_compensation workbook as a " |
 * "-joined line and checks its Thai-digit dates and amounts, its promotion flags, its reason and
 * its tick columns. Postponement builds the body for both tests and switches only the two promoted
 * flags.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    /// <summary>The HR reports of PersonnelController.cs.</summary>
    public class HrReportTests : IClassFixture<ReportClient>
    {
        /// <summary>
        /// One ReportClient instance is shared by every test of this class through IClassFixture.
        /// </summary>
        private readonly ReportClient client;

        public HrReportTests(ReportClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// The workbook test expects 12345, 500, 123456 and 4.5 from these two rows. The first
        /// row's 1234, 18000 and 3 are not expected to appear. Decimal literals keep the amounts
        /// numeric in the JSON.
        /// </summary>
        private static object Postponement(bool promoted) => new
        {
            data_date = "1/10/2567", start_date = "1/4/2567", end_date = "30/9/2567", display_name = "Somchai",
            get_promoted = promoted, not_get_promoted = !promoted, reason = "Late", director_date = "2/10/2567",
            base_calculation_date = "1/9/2567",
            data = new object[]
            {
                new { base_calculation = 1234m, compensation_slide = 500m, compensation_receive = 18000m, percentage = 3m },
                new { base_calculation = 12345m, compensation_receive = 123456m, percentage = 4.5m }
            }
        };

        /// <summary>
        /// Each object[] feeds MemberData directly with the report, its body and a fragment of the
        /// PDF text. man_power's body is a bare array rather than an object. personnel_summary
        /// expects "2024-01-31 | 8": the date, then 3 + 5 officers and staff.
        /// </summary>
        public static IEnumerable<object[]> Reports => new[]
        {
            // personnel_summary also prints total_pertype, the sum of the personnel_types counts.
            new object[] { "personnel_summary", new
            {
                data_date = "2024-01-31",
                personnel_types = new[] { new { type_name = "Officer", count = 3 }, new { type_name = "Staff", count = 5 } },
                lineofworks = new[] { new { work_name = "Academic", count = 4 }, new { work_name = "Support", count = 4 } },
                positions = new[] { new { position_name = "Lecturer", count = 6 }, new { position_name = "Clerk", count = 2 } },
                areas = new[] { new { area_name = "North", count = 7 }, new { area_name = "South", count = 1 } },
                qualifications = new[] { new { qualification_name = "PhD", count = 2 }, new { qualification_name = "MSc", count = 6 } }
            }, "2024-01-31 | 8" },
            new object[] { "man_power", new[] { new { no = "1", agency_name = "Science", rate = 10 }, new { no = "2", agency_name = "Arts", rate = 12 } }, "2 | Arts | 12" },
            new object[] { "data_line_support", new { data_date = "2024-02-01", data = new[] { new { no = "1", agency_name = "Library" }, new { no = "2", agency_name = "Finance" } } }, "2 | Finance" },
            new object[] { "data_line_academic", new { data_date = "2024-02-02", data = new[] { new { no = "1", agency_name = "Physics" }, new { no = "2", agency_name = "Chemistry" } } }, "2 | Chemistry" },
            // qualifications_teacher holds no member (the action reads none), so only the template shows.
            new object[] { "qualifications_teacher", new { data_date = "2024-02-03" }, "qualifications_teacher.frx" },
            new object[] { "academic_position", new { data_date = "2024-02-04", data = new[] { new { no = "1", agency_name = "Math" }, new { no = "2", agency_name = "Biology" } } }, "2 | Biology" },
            new object[] { "postponement_compensation", Postponement(true), "Somchai" }
        };

        [Theory]
        [MemberData(nameof(Reports))]
        public async Task Report_as_pdf_shows_the_posted_values(string report, object body, string expected)
        {
            var (contentType, file) = await client.Post($"/reports/{report}/pdf", body);
            Assert.Equal("application/pdf", contentType);
            Assert.Contains(expected, ReportClient.Text(file));
        }

        /// <summary>
        /// flags covers get_promoted, not_get_promoted and reason. ticks puts "/" in the first tick
        /// column when promoted and in the second otherwise.
        /// </summary>
        [Theory]
        [InlineData(true, "True | False | ", "/ | ")]
        [InlineData(false, "False | True | Late", " | /")]
        public async Task Postponement_compensation_writes_dates_amounts_and_ticks_in_thai_digits(bool promoted, string flags, string ticks)
        {
            var (_, file) = await client.Post("/reports/postponement_compensation/xlsx", Postponement(promoted));
            var sheet = ReportClient.Sheet(file);
            // Cells 1 to 22 of row 2 are joined with " | ", so an empty cell shows as two
            // separators with nothing between them.
            var row = string.Join(" | ", sheet.Row(2).Cells(1, 22).Select(c => c.GetString()));
            // The d/m/yyyy dates are rewritten digit by digit into Thai numerals, and the slashes
            // are kept.
            Assert.StartsWith("๑/๑๐/๒๕๖๗ | ๑/๔/๒๕๖๗ | ๓๐/๙/๒๕๖๗ | Somchai", row);
            // A promoted result blanks the reason.
            Assert.Contains(flags + " | ", row);
            // The last row's amounts win; a missing one keeps the earlier row's, and only four or
            // five digits get a separator.
            Assert.EndsWith($"๒/๑๐/๒๕๖๗ | ๑/๙/๒๕๖๗ | {ticks} | ๑๒,๓๔๕ | ๕๐๐ | ๑๒๓๔๕๖ | ๔.๕", row);
        }
    }
}
