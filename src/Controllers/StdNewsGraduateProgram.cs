/*
 * Builds four graduate-intake reports from counts posted as JSON. Each POST action takes a header
 * object whose data list holds per-row counts, sums each count column over all rows, and writes
 * those sums, row sums and percentages back into every row object. It then hands the header to
 * FastReport: it loads that action's .frx template from the folder in the injected Setting,
 * registers the header under a fixed name, prepares the report and exports it in the format named
 * by the type route segment. An unrecognised type returns an empty 200 response after the report
 * has already been prepared.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.Extensions.Configuration;
using braberio.Models;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using FastReport;
using FastReport.Export;
using FastReport.Export.Pdf;
using FastReport.Export.Csv;
using FastReport.Export.Mht;
using FastReport.Export.OoXML;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// The attribute groups the four actions under one tag in the Swagger document; the class has
    /// no class-level route, so each action supplies its full path.
    /// </summary>
    [SwaggerTag("สำหรับรายงานนักศึกษาเข้าใหม่หลักสูตรบัณฑิตศึกษา")]
    public class StdNewsGraduateProgram : Controller
    {
        /// <summary>
        /// Only report_path is read from it, as a plain string prefix for the template file names,
        /// so it has to end with a directory separator for the joined path to point inside that
        /// folder.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// Setting is supplied by the dependency injection container; the controller stores it and
        /// reads nothing from it until a report is built.
        /// </summary>
        public StdNewsGraduateProgram(Setting setting)
        {
            _setting = setting;
        }
        /// <summary>
        /// Reports three intake counts per row: ph_degree, ph_master_degree and master_degree. Each
        /// row gets the three column sums in total1 to total3 and their sum in total4. It also gets
        /// its own three-count sum in sum_degree and its share of the grand total in both
        /// sum_percentage and total5. A null data list makes the LINQ calls throw before any report
        /// is built.
        /// </summary>
        [HttpPost]
        [Route("reports/student_news_graduate_program/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStdNews1Report([FromRoute] string type, [FromBody] student_news_graduate_program _student_news_faculty)
        {

            // Scale factor that turns a ratio into a percentage; the count is multiplied by it
            // before dividing, and decimal division keeps the fractional digits, so 1 of 3 gives
            // 33.33… rather than 0.
            int param_percent = 100;
            

            // Same list object as the body's data, so the assignments in the loop below change the
            // very rows the report will read.
            List<student_news_graduate_program_detail> data = _student_news_faculty.data;
            
            // Column sum over every row. The Where keeps all rows, since a value equals itself and
            // lifted == also treats two nulls as equal. Sum over decimal? skips nulls and returns
            // 0 for an empty list, so these totals are never null; counts 2, null, 5 give 7.
            decimal? total11 = _student_news_faculty.data.Where(d => d.ph_degree == d.ph_degree).Sum(o => o.ph_degree);
            decimal? total21 = _student_news_faculty.data.Where(d => d.ph_master_degree == d.ph_master_degree).Sum(o => o.ph_master_degree);
            decimal? total3 = _student_news_faculty.data.Where(d => d.master_degree == d.master_degree).Sum(o => o.master_degree);


            // Each row gets the same column sums, so the loop order does not matter and every row
            // carries the totals beside its own counts.
            foreach (student_news_graduate_program_detail student_news_graduate_program1 in data)
            {
                student_news_graduate_program1.total1 = total11;
                student_news_graduate_program1.total2 = total21;
                student_news_graduate_program1.total3 = total3;
                // Grand total of all three columns over all rows; it is the same on every row and
                // is never null because the column sums are never null.
                var total5 = student_news_graduate_program1.total1 + student_news_graduate_program1.total2 + student_news_graduate_program1.total3;//จำนวนรวม

                // This row's own three-count sum; a null in any of the three counts makes the
                // whole sum null.
                var total1230 = student_news_graduate_program1.ph_degree + student_news_graduate_program1.ph_master_degree + student_news_graduate_program1.master_degree; //ผลรวม


                // Percentage of the grand total that this row holds: with row counts 2+3+5 = 10
                // and grand total 40, the share is 10 * 100 / 40 = 25. A grand total of 0, which
                // happens when every posted count is zero, gives 0. A null row count makes the
                // result null instead.
                var total15 = total5 != 0 ? total1230 * param_percent / total5 : 0;
                // sum_degree is written only when at least one count is nonzero, so an all-zero
                // row keeps whatever sum_degree was posted. A null count makes its comparison with
                // 0 false, so such a row passes the test and gets a null sum_degree.
                if (!(student_news_graduate_program1.ph_degree == 0 && student_news_graduate_program1.ph_master_degree == 0 && student_news_graduate_program1.master_degree == 0))
                {
                    student_news_graduate_program1.sum_degree = student_news_graduate_program1.ph_degree + student_news_graduate_program1.ph_master_degree + student_news_graduate_program1.master_degree;

                }

                // Same formula as total15, so sum_percentage and the total5 field always hold
                // equal values for a row; 10 of 40 gives 25 in both.
                student_news_graduate_program1.sum_percentage = total5 != 0 ? total1230 * param_percent / total5 : 0;
                // The total4 field holds the grand total, which equals the local total5 above; the
                // field named total5 instead receives the percentage.
                student_news_graduate_program1.total4 = total11 + total21 + total3;
                student_news_graduate_program1.total5 = total15;
            }


            // RegisterData takes a collection, so the posted header is wrapped as a one-item list;
            // the template reaches the computed rows through that item's data list.
            List<student_news_graduate_program> model = new List<student_news_graduate_program>() { _student_news_faculty };


            using Report report = new Report();
            // The template file name is appended directly to report_path, with no separator added
            // between them.
            report.Load(_setting.report_path + "student_news_graduate_program.frx");
            // The name given here is the data source name the template binds to, so it must match
            // the one used inside the .frx file.
            report.RegisterData(model, "student_news_graduate_program");
            // Prepare runs the template over the registered data and builds the pages; every
            // export below writes those prepared pages, so it has to come before Export.
            report.Prepare();
            // The export writes into this in-memory buffer, and the File result sends it back as
            // the response body.
            MemoryStream stream = new MemoryStream();
            // Matching on type is exact and case-sensitive, so "PDF" or "docx" falls through every
            // case to the Ok below.
            switch (type)
            {
                case "pdf":
                    PDFExport pDFExport = new PDFExport();
                    report.Export(pDFExport, stream);
                    // Exporting leaves the stream position at its end; rewinding to the start lets
                    // the File result send the whole document instead of nothing.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                // Both "xls" and "xlsx" produce the same Excel 2007 export with the same content
                // type.
                case "xls":
                case "xlsx":
                    Excel2007Export excel2007Export = new Excel2007Export();
                    report.Export(excel2007Export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mhtExport = new MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
            }
            // Reached only for a type that matched no case: the report has been prepared, but no
            // file is produced and the client gets 200 with an empty body.
            return Ok();

        }


        /// <summary>
        /// Reports counts split by degree level and by science versus social group. The column sums
        /// per group go into total1 to total9 on every row. total10 to total12, sum_degree and the
        /// row percentages combine only the ph_degree and master columns of each group. The
        /// ph_master columns appear in ph_master_total and in total4 to total6 but in none of those
        /// combined sums.
        /// </summary>
        [HttpPost]
        [Route("reports/student_graduate_program_area/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStdNews2Report([FromRoute] string type, [FromBody] student_graduate_program_area _student_news_faculty)
        {

            int param_percent = 100;
            List<student_news_graduate_programs_detail> data = _student_news_faculty.data;

            // Six column sums over all rows, built the same way as in the first report: every row
            // is kept, nulls are skipped, and the result is 0 rather than null for an empty list.
            decimal? total11 = _student_news_faculty.data.Where(d => d.ph_degree_science == d.ph_degree_science).Sum(o => o.ph_degree_science);
            decimal? total21 = _student_news_faculty.data.Where(d => d.ph_degree_social == d.ph_degree_social).Sum(o => o.ph_degree_social);

            decimal? total32 = _student_news_faculty.data.Where(d => d.ph_master_science == d.ph_master_science).Sum(o => o.ph_master_science);
            decimal? total42 = _student_news_faculty.data.Where(d => d.ph_master_social == d.ph_master_social).Sum(o => o.ph_master_social);
            decimal? total53 = _student_news_faculty.data.Where(d => d.master_science == d.master_science).Sum(o => o.master_science);
            decimal? total63 = _student_news_faculty.data.Where(d => d.master_social == d.master_social).Sum(o => o.master_social);

            foreach (student_news_graduate_programs_detail student_news_graduate_programs_detail in data)
            {

                // Science and social sums for this row from the ph_degree and master columns only;
                // these two locals feed sum_degree further down.
                var total11_1 = student_news_graduate_programs_detail.ph_degree_science + student_news_graduate_programs_detail.master_science;
                var total21_1 = student_news_graduate_programs_detail.ph_degree_social + student_news_graduate_programs_detail.master_social;
                // Per-level totals for this row, each adding its science and social count; a null
                // in either makes that total null.
                student_news_graduate_programs_detail.ph_total = student_news_graduate_programs_detail.ph_degree_science + student_news_graduate_programs_detail.ph_degree_social;
                student_news_graduate_programs_detail.ph_master_total = student_news_graduate_programs_detail.ph_master_science + student_news_graduate_programs_detail.ph_master_social;
                student_news_graduate_programs_detail.master_total = student_news_graduate_programs_detail.master_science + student_news_graduate_programs_detail.master_social;


                // Grand column sums, the same on every row; total3, total6 and total9 each add the
                // science and social sums of one level.
                student_news_graduate_programs_detail.total1 = total11;
                student_news_graduate_programs_detail.total2 = total21;
                student_news_graduate_programs_detail.total3 = total11 + total21;

                student_news_graduate_programs_detail.total4 = total32;
                student_news_graduate_programs_detail.total5 = total42;
                student_news_graduate_programs_detail.total6 = total32 + total42;

                student_news_graduate_programs_detail.total7 = total53;
                student_news_graduate_programs_detail.total8 = total63;
                student_news_graduate_programs_detail.total9 = total53 + total63;

                // Per-row group sums, again from the ph_degree and master columns; they equal the
                // locals total11_1 and total21_1 above.
                student_news_graduate_programs_detail.sum_degree_science = student_news_graduate_programs_detail.ph_degree_science + student_news_graduate_programs_detail.master_science;
                student_news_graduate_programs_detail.sum_degree_social = student_news_graduate_programs_detail.ph_degree_social + student_news_graduate_programs_detail.master_social;

                // Grand science total (ph_degree plus master) and grand social total; science sums
                // of 40 and 20 give total10 = 60.
                student_news_graduate_programs_detail.total10 = student_news_graduate_programs_detail.total1 + student_news_graduate_programs_detail.total7;
                student_news_graduate_programs_detail.total11 = student_news_graduate_programs_detail.total2 + student_news_graduate_programs_detail.total8;

                // sum_degree equals sum_degree_science + sum_degree_social, the same denominator
                // the row percentages below divide by.
                student_news_graduate_programs_detail.sum_degree = total11_1 + total21_1;
                // Grand total of both groups; with total10 = 60 and total11 = 40 it is 100, which
                // gives total13 = 60 and total14 = 40 below.
                student_news_graduate_programs_detail.total12 = student_news_graduate_programs_detail.total10 + student_news_graduate_programs_detail.total11;
                var total13 = student_news_graduate_programs_detail.ph_degree_science + student_news_graduate_programs_detail.master_science;
                // Share of this row that is science: science 3, social 1 gives 3 * 100 / 4 = 75. A
                // row where both sums are 0 gives 0; a null count yields
                // null.
                student_news_graduate_programs_detail.sum_percentage_science = (student_news_graduate_programs_detail.sum_degree_science + student_news_graduate_programs_detail.sum_degree_social) != 0 ? (total13 * param_percent) / (student_news_graduate_programs_detail.sum_degree_science + student_news_graduate_programs_detail.sum_degree_social) : 0;
                var total14 = student_news_graduate_programs_detail.ph_degree_social + student_news_graduate_programs_detail.master_social;
                // Social share with the same denominator, so for a nonzero row without nulls the
                // science and social shares add up to 100.
                student_news_graduate_programs_detail.sum_percentage_social = (student_news_graduate_programs_detail.sum_degree_science + student_news_graduate_programs_detail.sum_degree_social) != 0 ? (total14 * param_percent) / (student_news_graduate_programs_detail.sum_degree_science + student_news_graduate_programs_detail.sum_degree_social) : 0;
                // Group shares of the grand total, identical on every row. A grand total of 0
                // gives 0.
                student_news_graduate_programs_detail.total13 = student_news_graduate_programs_detail.total12 != 0 ? (student_news_graduate_programs_detail.total10 * param_percent) / student_news_graduate_programs_detail.total12 : 0;
                // Because the column sums are never null, total12 is never null and both group
                // shares are always numbers, with 0 when every posted count was zero or null.
                student_news_graduate_programs_detail.total14 = student_news_graduate_programs_detail.total12 != 0 ? (student_news_graduate_programs_detail.total11 * param_percent) / student_news_graduate_programs_detail.total12 : 0;




            }


            // As in the first report, the header goes in as a one-item list, and the template
            // reads the updated rows from its data list.
            List<student_graduate_program_area> model = new List<student_graduate_program_area>() { _student_news_faculty };


            using Report report = new Report();
            // Template and data source name differ from the other actions; the export switch below
            // behaves as in the first report.
            report.Load(_setting.report_path + "student_graduate_program_area.frx");
            report.RegisterData(model, "student_graduate_program_area");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pDFExport = new PDFExport();
                    report.Export(pDFExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel2007Export = new Excel2007Export();
                    report.Export(excel2007Export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mhtExport = new MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
            }
            // Any other type value ends here with an empty 200 response.
            return Ok();

        }

        /// <summary>
        /// Reports three degree levels split into science and social columns per faculty row.
        /// total1 to total3 and total5 to total7 are the six column sums, total4 and total8 are the
        /// science and social grand totals, total9 to total11 are the per-level grand totals, and
        /// total12 is the overall total. Every row gets the same values for these. The
        /// science_total, social_total and sum_degree fields add up this row's own counts.
        /// </summary>
        [HttpPost]
        [Route("reports/student_graduate_program_faculty/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStdNews3Report([FromRoute] string type, [FromBody] student_graduate_program_faculty _student_news_faculty)
        {
            int param_percent = 100;
            List<student_graduate_program_faculty_detail> data = _student_news_faculty.data;

            // The local names do not follow the field numbers: total32 fills total3, total53 fills
            // total5, total63 fills total6 and total74 fills total7.
            decimal? total11 = _student_news_faculty.data.Where(d => d.ph_degree_science == d.ph_degree_science).Sum(o => o.ph_degree_science);
            decimal? total21 = _student_news_faculty.data.Where(d => d.ph_master_degree_science == d.ph_master_degree_science).Sum(o => o.ph_master_degree_science);

            decimal? total32 = _student_news_faculty.data.Where(d => d.master_science == d.master_science).Sum(o => o.master_science);
            decimal? total53 = _student_news_faculty.data.Where(d => d.ph_degree_social == d.ph_degree_social).Sum(o => o.ph_degree_social);
            decimal? total63 = _student_news_faculty.data.Where(d => d.ph_master_degree_social == d.ph_master_degree_social).Sum(o => o.ph_master_degree_social);

            decimal? total74 = _student_news_faculty.data.Where(d => d.master_social == d.master_social).Sum(o => o.master_social);

            foreach (student_graduate_program_faculty_detail student_graduate_program_faculty_detail in data)
            {
                student_graduate_program_faculty_detail.total1 = total11;
                student_graduate_program_faculty_detail.total2 = total21;
                student_graduate_program_faculty_detail.total3 = total32;
                // This row's science total across the three levels; together with social_total
                // below it forms the denominator of the row percentages.
                student_graduate_program_faculty_detail.science_total = student_graduate_program_faculty_detail.ph_degree_science + student_graduate_program_faculty_detail.ph_master_degree_science + student_graduate_program_faculty_detail.master_science;
                // Science grand total across all rows and levels; total8 below is the social grand
                // total, and neither can be null.
                student_graduate_program_faculty_detail.total4 = student_graduate_program_faculty_detail.total1 + student_graduate_program_faculty_detail.total2 + student_graduate_program_faculty_detail.total3;
                student_graduate_program_faculty_detail.total5 = total53;
                student_graduate_program_faculty_detail.total6 = total63;
                student_graduate_program_faculty_detail.total7 = total74;
                student_graduate_program_faculty_detail.social_total = student_graduate_program_faculty_detail.ph_degree_social + student_graduate_program_faculty_detail.ph_master_degree_social + student_graduate_program_faculty_detail.master_social;
                student_graduate_program_faculty_detail.total8 = student_graduate_program_faculty_detail.total5 + student_graduate_program_faculty_detail.total6 + student_graduate_program_faculty_detail.total7;
                student_graduate_program_faculty_detail.sum_degree_ph = student_graduate_program_faculty_detail.ph_degree_science + student_graduate_program_faculty_detail.ph_degree_social;
                student_graduate_program_faculty_detail.sum_degree_ph_master = student_graduate_program_faculty_detail.ph_master_degree_science + student_graduate_program_faculty_detail.ph_master_degree_social;
                student_graduate_program_faculty_detail.sum_degree_master = student_graduate_program_faculty_detail.master_science + student_graduate_program_faculty_detail.master_social;
                // Equals science_total + social_total for the row, reached by summing per level
                // instead of per group.
                student_graduate_program_faculty_detail.sum_degree = student_graduate_program_faculty_detail.sum_degree_ph + student_graduate_program_faculty_detail.sum_degree_ph_master + student_graduate_program_faculty_detail.sum_degree_master;
                // Per-level grand totals that combine science and social, so total12 = total9 +
                // total10 + total11 also equals total4 + total8.
                student_graduate_program_faculty_detail.total9 = student_graduate_program_faculty_detail.total1 + student_graduate_program_faculty_detail.total5;
                student_graduate_program_faculty_detail.total10 = student_graduate_program_faculty_detail.total2 + student_graduate_program_faculty_detail.total6;
                student_graduate_program_faculty_detail.total11 = student_graduate_program_faculty_detail.total3 + student_graduate_program_faculty_detail.total7;
                student_graduate_program_faculty_detail.total12 = student_graduate_program_faculty_detail.total9 + student_graduate_program_faculty_detail.total10 + student_graduate_program_faculty_detail.total11;
                var total13 = student_graduate_program_faculty_detail.ph_degree_science + student_graduate_program_faculty_detail.ph_master_degree_science + student_graduate_program_faculty_detail.master_science;
                // Science share of this faculty row: science 6, social 2 gives 6 * 100 / 8 = 75. A
                // row with all six counts zero gives 0.
                student_graduate_program_faculty_detail.sum_percentage_science = (student_graduate_program_faculty_detail.science_total + student_graduate_program_faculty_detail.social_total) != 0 ? (total13 * param_percent) / (student_graduate_program_faculty_detail.science_total + student_graduate_program_faculty_detail.social_total) : 0;

                // Social share with the same denominator, so a row with nonzero counts and no
                // nulls has science and social shares adding up to 100.
                var total14 = student_graduate_program_faculty_detail.ph_degree_social + student_graduate_program_faculty_detail.ph_master_degree_social + student_graduate_program_faculty_detail.master_social;
                student_graduate_program_faculty_detail.sum_percentage_social = (student_graduate_program_faculty_detail.science_total + student_graduate_program_faculty_detail.social_total) != 0 ? (total14 * param_percent) / (student_graduate_program_faculty_detail.science_total + student_graduate_program_faculty_detail.social_total) : 0;
                // Group shares of the overall total, identical on every row: science 30 and social
                // 10 give total12 = 40, total13 = 75 and total14 = 25. When a group total or
                // total12 is 0, the field is not written and keeps the value posted with the row.
                if (student_graduate_program_faculty_detail.total4 != 0 && student_graduate_program_faculty_detail.total12 != 0)
                {
                    student_graduate_program_faculty_detail.total13 = (student_graduate_program_faculty_detail.total4 * param_percent) / student_graduate_program_faculty_detail.total12;

                }
                if (student_graduate_program_faculty_detail.total8 != 0 && student_graduate_program_faculty_detail.total12 != 0)
                {
                    student_graduate_program_faculty_detail.total14 = (student_graduate_program_faculty_detail.total8 * param_percent) / student_graduate_program_faculty_detail.total12;


                }
            }
            // The rows in the header's data list now carry the computed fields the template reads.
            List<student_graduate_program_faculty> model = new List<student_graduate_program_faculty>() { _student_news_faculty };


            using Report report = new Report();
            // Loads this action's own template; the export switch works as in the first report,
            // including the empty 200 for an unknown type.
            report.Load(_setting.report_path + "student_graduate_program_faculty.frx");
            report.RegisterData(model, "student_graduate_program_faculty");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pDFExport = new PDFExport();
                    report.Export(pDFExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel2007Export = new Excel2007Export();
                    report.Export(excel2007Export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mhtExport = new MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
            }
            return Ok();

        }





        /// <summary>
        /// Compares two years of intake per row. Fields with suffix 1 hold the first year and
        /// fields with suffix 2 the second, each split into three levels and two groups. Every row
        /// receives both years' column sums, total1 to total9 for year one and total10 to total18
        /// for year two. It also receives the percentage change from year one to year two, both for
        /// its own science and social totals and for the grand group totals.
        /// </summary>
        [HttpPost]
        [Route("reports/student_graduate_program_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStdNews4Report([FromRoute] string type, [FromBody] student_graduate_program_year _student_news_faculty)
        {
            int param_percent = 100;
            List<student_graduate_program_year_detail> data = _student_news_faculty.data;


            // Year-one column sums; as in the other reports, every row is kept, nulls are skipped,
            // and each sum is 0 rather than null.
            decimal? total111 = _student_news_faculty.data.Where(d => d.ph_degree_science1 == d.ph_degree_science1).Sum(o => o.ph_degree_science1);
            decimal? total211 = _student_news_faculty.data.Where(d => d.ph_master_degree_science1 == d.ph_master_degree_science1).Sum(o => o.ph_master_degree_science1);

            decimal? total321 = _student_news_faculty.data.Where(d => d.master_science1 == d.master_science1).Sum(o => o.master_science1);
            decimal? total421 = _student_news_faculty.data.Where(d => d.ph_degree_social1 == d.ph_degree_social1).Sum(o => o.ph_degree_social1);
            decimal? total531 = _student_news_faculty.data.Where(d => d.ph_master_degree_social1 == d.ph_master_degree_social1).Sum(o => o.ph_master_degree_social1);
            decimal? total631 = _student_news_faculty.data.Where(d => d.master_social1 == d.master_social1).Sum(o => o.master_social1);


            // Year-two column sums, built the same way.
            decimal? total112 = _student_news_faculty.data.Where(d => d.ph_degree_science2 == d.ph_degree_science2).Sum(o => o.ph_degree_science2);
            decimal? total212 = _student_news_faculty.data.Where(d => d.ph_master_degree_science2 == d.ph_master_degree_science2).Sum(o => o.ph_master_degree_science2);

            decimal? total322 = _student_news_faculty.data.Where(d => d.master_science2 == d.master_science2).Sum(o => o.master_science2);
            decimal? total422 = _student_news_faculty.data.Where(d => d.ph_degree_social2 == d.ph_degree_social2).Sum(o => o.ph_degree_social2);
            decimal? total532 = _student_news_faculty.data.Where(d => d.ph_master_degree_social2 == d.ph_master_degree_social2).Sum(o => o.ph_master_degree_social2);
            decimal? total632 = _student_news_faculty.data.Where(d => d.master_social2 == d.master_social2).Sum(o => o.master_social2);


            foreach (student_graduate_program_year_detail student_graduate_program_year in data)
            {



                //กลุ่มวิทยาศาสตร์ ใน 1ปี
                decimal? total13 = student_graduate_program_year.ph_degree_science1 + student_graduate_program_year.ph_master_degree_science1 + student_graduate_program_year.master_science1;

                //กลุ่มสังคม ใน 1 ปี
                decimal? total24 = student_graduate_program_year.ph_degree_social1 + student_graduate_program_year.ph_master_degree_social1 + student_graduate_program_year.master_social1;

                //รวมทั้งหมด 1ปี
                decimal? total13_1 = total13 + total24;


                //กลุ่มวิทยาศาสตร์ ใน 2ปี
                decimal? total15 = student_graduate_program_year.ph_degree_science2 + student_graduate_program_year.ph_master_degree_science2 + student_graduate_program_year.master_science2;

                //กลุ่มสังคม ใน 2 ปี
                decimal? total26 = student_graduate_program_year.ph_degree_social2 + student_graduate_program_year.ph_master_degree_social2 + student_graduate_program_year.master_social2;

                //รวมทั้งหมด 2ปี
                decimal? total15_1 = total15 + total26;



                // Row totals for year one; any null count among the three makes that group total
                // null.
                student_graduate_program_year.science_total1 = total13;
                student_graduate_program_year.social_total1 = total24;
                student_graduate_program_year.science_social_total1 = total13_1;

                //Gobal Total
                student_graduate_program_year.total1 = total111;
                // Year-one grand totals: total1 to total3 are science by level and total4 their
                // sum; total5 to total7 are social by level and total8 their sum.
                student_graduate_program_year.total2 = total211;
                student_graduate_program_year.total3 = total321;
                student_graduate_program_year.total4 = total111 + total211 + total321;

                student_graduate_program_year.total5 = total421;
                student_graduate_program_year.total6 = total531;
                student_graduate_program_year.total7 = total631;
                student_graduate_program_year.total8 = total421 + total531 + total631;

                // Overall year-one total; never null, since it only adds column sums.
                student_graduate_program_year.total9 = student_graduate_program_year.total4 + student_graduate_program_year.total8;


                // Row totals for year two, stored beside their year-one counterparts.
                student_graduate_program_year.science_total2 = total15;
                student_graduate_program_year.social_total2 = total26;
                student_graduate_program_year.science_social_total2 = total15_1;

                // Year-two grand totals laid out like total1 to total9, with total13 for science,
                // total17 for social and total18 overall.
                student_graduate_program_year.total10 = total112;
                student_graduate_program_year.total11 = total212;
                student_graduate_program_year.total12 = total322;
                student_graduate_program_year.total13 = total112 + total212 + total322;

                student_graduate_program_year.total14 = total422;
                student_graduate_program_year.total15 = total532;
                student_graduate_program_year.total16 = total632;
                student_graduate_program_year.total17 = total422 + total532 + total632;
                student_graduate_program_year.total18 = student_graduate_program_year.total13 + student_graduate_program_year.total17;
                // Change in the science grand total from year one to year two, so 40 to 50 gives
                // 10; total110 below is the same change for social.
                var total19 = student_graduate_program_year.total13 - student_graduate_program_year.total4;

                var total110 = student_graduate_program_year.total17 - student_graduate_program_year.total8;
                // Row growth for science: year one 20 and year two 25 give (25 - 20) / 20 * 100 =
                // 25, and a drop from 20 to 15 gives -25. A null group total passes the != 0 test
                // and yields null, which the null check below turns into 0.
                if (student_graduate_program_year.science_total2 != 0 && student_graduate_program_year.science_total1 != 0)
                {
                    student_graduate_program_year.sum_percentage_science = (total15 - total13) / total13 * param_percent;
                }
                // These checks run after the calculation and force 0 whenever either year's
                // science total is 0, so a fall from 20 to 0 is reported as 0, not -100.
                if (student_graduate_program_year.science_total2 == 0)
                {
                    student_graduate_program_year.sum_percentage_science = 0;
                }
                if (student_graduate_program_year.science_total1 == 0)
                {
                    student_graduate_program_year.sum_percentage_science = 0;
                }

                // Same growth rule for the social totals: year one 8 and year two 6 give (6 - 8) /
                // 8 * 100 = -25, with 0 when either year is 0.
                if (student_graduate_program_year.social_total2 != 0 && student_graduate_program_year.social_total1 != 0)
                {
                    student_graduate_program_year.sum_percentage_social = (total26 - total24) / total24 * param_percent;
                }
                if (student_graduate_program_year.social_total2 == 0)
                {
                    student_graduate_program_year.sum_percentage_social = 0;
                }

                if (student_graduate_program_year.social_total1 == 0)
                {
                    student_graduate_program_year.sum_percentage_social = 0;
                }
                // Replaces a null result, which comes from a null count in the row, with 0, so the
                // template always gets a number for both percentages.
                if (student_graduate_program_year.sum_percentage_science == null)
                {
                    student_graduate_program_year.sum_percentage_science = 0;
                }

                if (student_graduate_program_year.sum_percentage_social == null)
                {
                    student_graduate_program_year.sum_percentage_social = 0;
                }


                // Grand growth for science: total4 = 40 and total13 = 50 give 10 / 40 * 100 = 25.
                // When either year's grand total is 0, the field is not written and keeps its
                // posted value; total20 below follows the same rule for social.
                if (student_graduate_program_year.total4 != 0 && student_graduate_program_year.total13 != 0)
                {
                    student_graduate_program_year.total19 = total19 / student_graduate_program_year.total4 * param_percent;

                }
                if (student_graduate_program_year.total8 != 0 && student_graduate_program_year.total17 != 0)
                {
                    student_graduate_program_year.total20 = total110 / student_graduate_program_year.total8 * param_percent;

                }
            }
            // The header with its updated rows is registered as a one-item list, as in the other
            // reports.
            List<student_graduate_program_year> model = new List<student_graduate_program_year>() { _student_news_faculty };


            using Report report = new Report();
            // Each action reads its own template from report_path; the export switch below behaves
            // as in the first report.
            report.Load(_setting.report_path + "student_graduate_program_year.frx");
            report.RegisterData(model, "student_graduate_program_year");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pDFExport = new PDFExport();
                    report.Export(pDFExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel2007Export = new Excel2007Export();
                    report.Export(excel2007Export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mhtExport = new MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
            }
            return Ok();

        }
    }
}
