/*
 * Posts counts to the new-student reports and checks the computed cells in the PDF text, using
 * ReportClient.Row to split the line whose first cell is a faculty or area name. Each test builds
 * a small body whose shares, totals and growth can be worked by hand. Most then post an all-zero
 * or one-sided body and expect shares, totals or growth of 0, with no division by zero. Pdf also
 * checks that the template named after the route was used.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    /// <summary>
    /// The new-student reports of StudentNews and StdNewsGraduateProgram: each computes shares,
    /// totals and growth from the posted counts before its template is drawn.
    /// </summary>
    public class StudentReportTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;

        public StudentReportTests(ReportClient client)
        {
            this.client = client;
        }


        /// <summary>
        /// Returns the raw bytes, since Row reads the text itself; the template check looks for
        /// "(report.frx) '".
        /// </summary>
        private async Task<byte[]> Pdf(string report, object body)
        {
            var (contentType, file) = await client.Post($"/reports/{report}/pdf", body);
            Assert.Equal("application/pdf", contentType);
            Assert.Contains("(" + report + ".frx) '", ReportClient.Text(file));
            return file;
        }

        [Fact]
        public async Task Faculty_shares_are_taken_of_the_grand_total()
        {
            var file = await Pdf("student_news_faculty", new
            {
                academic_year_name_th = "2566",
                data = new[] { new { faculty_academy_name_th = "Arts", bachelors_degree = 50m }, new { faculty_academy_name_th = "Law", bachelors_degree = 150m } }
            });
            // Shares are taken of the grand total 50 + 150 = 200: Arts 50/200 = 25, Law 150/200 =
            // 75, and Law's row ends with 200 and 100.
            Assert.Equal(new[] { "Arts", "50", "25", "200" }, ReportClient.Row(file, "Arts")[..4]);
            Assert.Equal(new[] { "Law", "150", "75", "200", "100" }, ReportClient.Row(file, "Law"));
        }

        [Theory]
        [InlineData("student_news_area")]
        [InlineData("student_news_area_major")]
        public async Task Area_rows_split_into_science_and_social_shares(string report)
        {
            var file = await Pdf(report, new
            {
                academic_year_name_th = "2566",
                data = new[]
                {
                    new { area_name_th = "North", faculty_academy_name_th = "F1", bachelors_degree_science = 30m, bachelors_degree_social = 10m },
                    new { area_name_th = "South", faculty_academy_name_th = "F2", bachelors_degree_science = 30m, bachelors_degree_social = 30m }
                }
            });
            // North: 30 + 10 = 40, with shares 30/40 = 75 and 10/40 = 25. The column totals 60 and
            // 40, grand total 100, and their shares 60 and 40 follow. South's 30/60 gives 50 and
            // 50.
            Assert.Equal(new[] { "North", "F1", "30", "10", "40", "75", "25", "60", "40", "100", "60", "40" }, ReportClient.Row(file, "North"));
            Assert.Equal(new[] { "South", "F2", "30", "30", "60", "50", "50", "60", "40", "100", "60", "40" }, ReportClient.Row(file, "South"));

            // With no students at all the overall shares are 0.
            file = await Pdf(report, new { data = new[] { new { area_name_th = "East", faculty_academy_name_th = "F3", bachelors_degree_science = 0m, bachelors_degree_social = 0m } } });
            // A grand total of 0 gives overall shares of 0.
            Assert.Equal(new[] { "0", "0" }, ReportClient.Row(file, "East")[^2..]);
        }

        [Fact]
        public async Task Year_rows_total_each_year_and_give_growth_only_where_both_years_count()
        {
            var file = await Pdf("student_news_year", new
            {
                curriculum_name_th = "Bachelor",
                data = new[]
                {
                    new { faculty_academy_name_th = "F1", bachelors_degree_science1 = 80m, bachelors_degree_social1 = 20m, bachelors_degree_science2 = 100m, bachelors_degree_social2 = 25m },
                    new { faculty_academy_name_th = "F2", bachelors_degree_science1 = 0m, bachelors_degree_social1 = 40m, bachelors_degree_science2 = 0m, bachelors_degree_social2 = 50m }
                }
            });
            // F1 has 80 + 20 = 100 in year 1 and 100 + 25 = 125 in year 2. Growth is (100 − 80)/80
            // = 25.00 and (25 − 20)/20 = 25.00. The year totals follow: science 80, social 20 + 40
            // = 60, 140 together, then 100, 75 and 175.
            Assert.Equal(new[] { "F1", "80", "20", "100", "100", "25", "125", "25.00", "25.00", "80", "60", "140", "100", "75", "175" }, ReportClient.Row(file, "F1")[..15]);
            // F2's science is 0 in both years, so its science growth is a bare 0, while social
            // gives (50 − 40)/40 = 25.00. The row ends with the overall growth, (100 − 80)/80 and
            // (75 − 60)/60, both 25.00.
            Assert.Equal(new[] { "F2", "0", "40", "40", "0", "50", "50", "0", "25.00", "80", "60", "140", "100", "75", "175", "25.00", "25.00" }, ReportClient.Row(file, "F2"));

            // Each year's total counts its students when science is 0 in one year and social in the other.
            file = await Pdf("student_news_year", new { data = new[] { new { faculty_academy_name_th = "F3", bachelors_degree_science1 = 0m, bachelors_degree_social1 = 10m, bachelors_degree_science2 = 5m, bachelors_degree_social2 = 0m } } });
            // Totals 0 + 10 = 10 and 5 + 0 = 5: a zero part in one year does not zero that year's
            // total.
            Assert.Equal(new[] { "F3", "0", "10", "10", "5", "0", "5" }, ReportClient.Row(file, "F3")[..7]);
        }

        [Fact]
        public async Task Graduate_program_rows_take_their_share_of_all_three_degrees()
        {
            var file = await Pdf("student_news_graduate_program", new
            {
                academic_year_name_th = "2566",
                data = new[]
                {
                    new { faculty_academy_name_th = "F1", ph_degree = 2m, ph_master_degree = 3m, master_degree = 5m },
                    new { faculty_academy_name_th = "F2", ph_degree = 10m, ph_master_degree = 10m, master_degree = 10m }
                }
            });
            // F1 has 2 + 3 + 5 = 10, which is 25 of the 40 over all rows. Then come the column
            // totals 2+10 = 12, 3+10 = 13, 5+10 = 15 and 40.
            Assert.Equal(new[] { "F1", "2", "3", "5", "10", "25", "12", "13", "15", "40", "25" }, ReportClient.Row(file, "F1"));
            // F2's 30 of 40 gives a share of 75.
            Assert.Equal(new[] { "30", "75" }, ReportClient.Row(file, "F2")[4..6]);

            // With every count 0 the share is 0.
            file = await Pdf("student_news_graduate_program", new { data = new[] { new { faculty_academy_name_th = "F0", ph_degree = 0m, ph_master_degree = 0m, master_degree = 0m } } });
            // Counts of 0 give a share of 0.
            Assert.Equal("0", ReportClient.Row(file, "F0")[5]);
        }

        [Fact]
        public async Task Graduate_program_area_shares_split_science_from_social()
        {
            var file = await Pdf("student_graduate_program_area", new
            {
                academic_year_name_th = "2566",
                data = new[]
                {
                    new { area_name_th = "North", ph_degree_science = 3m, ph_degree_social = 1m, ph_master_science = 1m, ph_master_social = 1m, master_science = 3m, master_social = 1m },
                    new { area_name_th = "South", ph_degree_science = 1m, ph_degree_social = 3m, ph_master_science = 0m, ph_master_social = 0m, master_science = 1m, master_social = 3m },
                    new { area_name_th = "East", ph_degree_science = 0m, ph_degree_social = 0m, ph_master_science = 0m, ph_master_social = 0m, master_science = 0m, master_social = 0m }
                }
            });
            // North and South post mirrored science and social counts, so their shares in cells 13
            // and 14 swap: 75/25 and 25/75.
            Assert.Equal(new[] { "75", "25" }, ReportClient.Row(file, "North")[13..15]);
            var south = ReportClient.Row(file, "South");
            Assert.Equal(new[] { "25", "75" }, south[13..15]);
            Assert.Equal(new[] { "8", "8", "16", "50", "50" }, south[^5..]);
            // East has no students and gets 0 for both shares.
            Assert.Equal(new[] { "0", "0" }, ReportClient.Row(file, "East")[13..15]);
        }

        [Fact]
        public async Task Graduate_program_faculty_shares_split_science_from_social()
        {
            var file = await Pdf("student_graduate_program_faculty", new
            {
                academic_year_name_th = "2566",
                data = new[]
                {
                    new { area_name_th = "North", ph_degree_science = 2m, ph_master_degree_science = 2m, master_science = 2m, ph_degree_social = 1m, ph_master_degree_social = 0m, master_social = 1m },
                    new { area_name_th = "South", ph_degree_science = 1m, ph_master_degree_science = 0m, master_science = 1m, ph_degree_social = 2m, ph_master_degree_social = 2m, master_social = 2m },
                    new { area_name_th = "East", ph_degree_science = 0m, ph_master_degree_science = 0m, master_science = 0m, ph_degree_social = 0m, ph_master_degree_social = 0m, master_social = 0m }
                }
            });
            // North's science 2+2+2 = 6 and social 1+0+1 = 2 total 8, so its shares are 6/8 = 75
            // and 2/8 = 25.
            Assert.Equal(new[] { "6", "2", "8", "75", "25" }, ReportClient.Row(file, "North").Where((_, i) => i is 4 or 8 or 12 or 13 or 14));
            var south = ReportClient.Row(file, "South");
            Assert.Equal(new[] { "25", "75" }, south[13..15]);
            // South's later cells hold the column totals over all rows: science 3+2+3 = 8 and
            // social 3+2+3 = 8, 16 together, with each half giving 50 and 50.
            Assert.Equal(new[] { "8", "8", "16", "50", "50" }, new[] { 18, 22, 26, 27, 28 }.Select(i => south[i]));
            Assert.Equal(new[] { "0", "0" }, ReportClient.Row(file, "East")[13..15]);
        }

        [Fact]
        public async Task Graduate_program_year_growth_is_zero_where_a_year_has_no_students()
        {
            var file = await Pdf("student_graduate_program_year", new
            {
                academic_year_range = "2565-2566",
                data = new[]
                {
                    new { faculty_academy_name_th = "F1", ph_degree_science1 = 10m, ph_master_degree_science1 = 5m, master_science1 = 5m, ph_degree_social1 = 5m, ph_master_degree_social1 = 5m, master_social1 = 0m, ph_degree_science2 = 10m, ph_master_degree_science2 = 10m, master_science2 = 5m, ph_degree_social2 = 0m, ph_master_degree_social2 = 0m, master_social2 = 0m },
                    new { faculty_academy_name_th = "F2", ph_degree_science1 = 10m, ph_master_degree_science1 = 5m, master_science1 = 5m, ph_degree_social1 = 10m, ph_master_degree_social1 = 10m, master_social1 = 10m, ph_degree_science2 = 15m, ph_master_degree_science2 = 5m, master_science2 = 5m, ph_degree_social2 = 15m, ph_master_degree_social2 = 15m, master_social2 = 15m }
                }
            });
            // F1 has year 1 science 10+5+5 = 20 and social 5+5+0 = 10, 30 together. Year 2 science
            // is 10+10+5 = 25, so science growth is (25 − 20)/20 = 25.00. Social is 0 in year 2,
            // so its growth is 0, not −100.
            Assert.Equal(new[] { "20", "10", "30", "25", "25.00", "0" }, new[] { 4, 8, 9, 13, 19, 20 }.Select(i => ReportClient.Row(file, "F1")[i]));
            var f2 = ReportClient.Row(file, "F2");
            // F2's science goes from 20 to 25, growth 25.00; its social goes from 30 to 45, growth
            // 50.0, each in the text form the report prints.
            Assert.Equal(new[] { "25.00", "50.0" }, f2[19..21]);
            // Column totals are 40 and 40 for year 1 science and social, and 50 and 0 + 45 = 45
            // for year 2. Overall growth is (50 − 40)/40 = 25.00 and (45 − 40)/40 = 12.500.
            Assert.Equal(new[] { "40", "40", "50", "45", "25.00", "12.500" }, new[] { 24, 28, 33, 37, ^2, ^1 }.Select(i => f2[i]));
        }
    }
}
