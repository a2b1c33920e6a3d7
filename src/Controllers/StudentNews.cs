/*
 * Serves four POST report endpoints for new-student figures; each takes a JSON body whose data
 * list holds per-row counts. Each action writes derived totals and percentages into the received
 * rows in place, then wraps the request object in a one-item list. It registers that list with a
 * FastReport template loaded from the configured report path, prepares the report and exports it.
 * The route's type segment picks PDF, Excel 2007, MHT or CSV output, streamed back from memory,
 * and any other value returns an empty 200 response. The only shared state is the injected
 * Setting, read for the template folder.
 */
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using System.Collections.Generic;
using System.Linq;
using FastReport;
using System.IO;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using FastReport.Export.Mht;
using FastReport.Export.Csv;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// Groups these endpoints under one tag in the Swagger document.
    /// </summary>
    [SwaggerTag("สำหรับรายงานนักศึกษาเข้าใหม่")]
    public class StudentNews : Controller
    {
        /// <summary>
        /// Injected settings; only report_path is read, as the folder prefix for every template.
        /// </summary>
        private readonly Setting _setting;
        public StudentNews(Setting setting)
        {

            _setting = setting;
        }

        /// <summary>
        /// Faculty report: turns each row's bachelors_degree into a share of the grand total before
        /// the student_news_faculty template renders the list. The body must carry a non-null data
        /// list, otherwise the LINQ calls throw.
        /// </summary>
        [HttpPost]
        [Route("reports/student_news_faculty/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStd1Report([FromRoute] string type, [FromBody] student_news_faculty _student_news_faculty)
        {
            int param_percent = 100;

            List<student_news_faculty_detail> lst = _student_news_faculty.data;
            // The Where keeps every row, since each value is compared with itself. So total1 is
            // the sum of bachelors_degree over the whole list, taken once before any row is
            // changed.
            decimal? total1 = _student_news_faculty.data.Where(d => d.bachelors_degree == d.bachelors_degree).Sum(o => o.bachelors_degree);
            foreach (student_news_faculty_detail _detail in lst)
            {
                _detail.total1 = total1;
                // Rows with zero students keep whatever sum_percentage they arrived with. Example:
                // with rows of 30 and 90, total1 is 120 and the first row gets 30 * 100 / 120 =
                // 25.
                if (_detail.bachelors_degree != 0)
                {
                    _detail.sum_percentage = (_detail.bachelors_degree * param_percent) / total1;
                }

                // Recomputed on each pass, so it sees the percentages set so far plus whatever
                // later rows arrived with. In the 30 and 90 example, the first row's total2 is 25
                // plus the second row's incoming value, and only the last row sees 25 + 75 = 100
                // from computed shares alone.
                decimal? total2 = _student_news_faculty.data.Where(d => d.sum_percentage == d.sum_percentage).Sum(o => o.sum_percentage);
                _detail.total2 = total2;


            }


            // RegisterData gets a one-item list, so the whole request, with its modified data
            // rows, becomes a single record under the name the template uses.
            var data = new List<student_news_faculty> { _student_news_faculty };

            using Report webReport = new Report();
            // The path is built by plain concatenation, so report_path must end with a directory
            // separator for the file to be found.
            webReport.Load(_setting.report_path + "student_news_faculty.frx");

            webReport.RegisterData(data, "student_news_faculty");
            // Prepare reads the registered objects, so every row must be filled in before this
            // call.
            webReport.Prepare();

            // The stream is handed to File and outlives webReport, which the using declaration
            // disposes when the method returns.
            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    webReport.Export(pdf, stream);
                    // Export leaves the position at the end of the written data; without
                    // rewinding, the response body would be empty.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                // Both xls and xlsx yield Excel 2007 output, sent with the older Excel content
                // type.
                case "xlsx":
                    Excel2007Export xlsx = new Excel2007Export();
                    webReport.Export(xlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mht = new MHTExport();
                    webReport.Export(mht, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csv = new CSVExport();
                    webReport.Export(csv, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    // Unknown types still pay for loading and preparing the report, then answer
                    // 200 with no file.
                    return Ok();
            }

        }

        /// <summary>
        /// Area report: splits each row into science and social counts and sets each row's split in
        /// percent and the overall split, for the student_news_area template. The parameter keeps
        /// the faculty action's name but holds a student_news_area body.
        /// </summary>
        [HttpPost]
        [Route("reports/student_news_area/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStd2Report([FromRoute] string type, [FromBody] student_news_area _student_news_faculty)
        {
            int param_percent = 100;

            List<student_news_area_detail> lst = _student_news_faculty.data;
            // total1 and total2 are the whole-list sums of science and social counts. They are
            // fixed before the loop, since no loop step changes those fields.
            decimal? total1 = _student_news_faculty.data.Where(d => d.bachelors_degree_science == d.bachelors_degree_science)
            .Sum(o => o.bachelors_degree_science);

            decimal? total2 = _student_news_faculty.data.Where(d => d.bachelors_degree_social == d.bachelors_degree_social)
           .Sum(o => o.bachelors_degree_social);



            foreach (student_news_area_detail _detail in lst)
            {
                // Example: science 30 and social 10 give a row total of 40, then 30 * 100 / 40 =
                // 75 and 10 * 100 / 40 = 25.
                _detail.bachelors_degree_total = _detail.bachelors_degree_science + _detail.bachelors_degree_social;
                _detail.total1 = total1;
                // When both counts are zero, the row keeps its incoming percentages instead of
                // dividing by zero.
                if (_detail.bachelors_degree_total != 0)
                {
                    _detail.sum_percentage_science = (_detail.bachelors_degree_science * param_percent) / _detail.bachelors_degree_total;
                }

                if (_detail.bachelors_degree_total != 0)
                {
                    _detail.sum_percentage_social = (_detail.bachelors_degree_social * param_percent) / _detail.bachelors_degree_total;
                }
                // Sums science plus social over every row, so total3 is the grand total on every
                // pass, not only the last.
                decimal? total3 = _student_news_faculty.data.Where(d => d.bachelors_degree_total == d.bachelors_degree_total)
                 .Sum(o => o.bachelors_degree_science + o.bachelors_degree_social);

                decimal? total4 = _student_news_faculty.data.Where(d => d.sum_percentage_science == d.sum_percentage_science)
             .Sum(o => o.sum_percentage_science);

                decimal? total5 = _student_news_faculty.data.Where(d => d.sum_percentage_social == d.sum_percentage_social)
             .Sum(o => o.sum_percentage_social);

                _detail.total2 = total2;
                _detail.total3 = total3;
                // Overall science share of all students, e.g. 300 * 100 / 400 = 75. A total3 of
                // exactly 0 gives 0, while a null total3 yields null.
                _detail.total4 = _detail.total3 != 0 ? (_detail.total1 * param_percent) / _detail.total3 : 0;
                // Social counterpart of total4: with 100 social of 400 students, 100 * 100 / 400 =
                // 25. So total4 and total5 together come to 100, up to decimal rounding, whenever
                // total3 is nonzero.
                _detail.total5 = _detail.total3 != 0 ? (_detail.total2 * param_percent) / _detail.total3 : 0;




            }







            // The template reads the computed rows through this one-item list.
            var data = new List<student_news_area> { _student_news_faculty };

            using Report webReport = new Report();
            webReport.Load(_setting.report_path + "student_news_area.frx");

            webReport.RegisterData(data, "student_news_area");
            webReport.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    webReport.Export(pdf, stream);
                    // Rewind so the file result is sent from the start of the exported data.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export xlsx = new Excel2007Export();
                    webReport.Export(xlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mht = new MHTExport();
                    webReport.Export(mht, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csv = new CSVExport();
                    webReport.Export(csv, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Area-by-major report: the same computation as the area report, rendered with the
        /// student_news_area_major template.
        /// </summary>
        [HttpPost]
        [Route("reports/student_news_area_major/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStd3Report([FromRoute] string type, [FromBody] student_news_area _student_news_faculty)
        {
            int param_percent = 100;

            List<student_news_area_detail> lst = _student_news_faculty.data;
            decimal? total1 = _student_news_faculty.data.Where(d => d.bachelors_degree_science == d.bachelors_degree_science)
            .Sum(o => o.bachelors_degree_science);

            decimal? total2 = _student_news_faculty.data.Where(d => d.bachelors_degree_social == d.bachelors_degree_social)
           .Sum(o => o.bachelors_degree_social);



            foreach (student_news_area_detail _detail in lst)
            {
                _detail.bachelors_degree_total = _detail.bachelors_degree_science + _detail.bachelors_degree_social;
                _detail.total1 = total1;
                if (_detail.bachelors_degree_total != 0)
                {
                    _detail.sum_percentage_science = (_detail.bachelors_degree_science * param_percent) / _detail.bachelors_degree_total;
                }

                if (_detail.bachelors_degree_total != 0)
                {
                    _detail.sum_percentage_social = (_detail.bachelors_degree_social * param_percent) / _detail.bachelors_degree_total;
                }
                // Like the area report, this sums science plus social over every row.
                decimal? total3 = _student_news_faculty.data.Where(d => d.bachelors_degree_total == d.bachelors_degree_total)
                 .Sum(o => o.bachelors_degree_science + o.bachelors_degree_social);

                decimal? total4 = _student_news_faculty.data.Where(d => d.sum_percentage_science == d.sum_percentage_science)
             .Sum(o => o.sum_percentage_science);

                decimal? total5 = _student_news_faculty.data.Where(d => d.sum_percentage_social == d.sum_percentage_social)
             .Sum(o => o.sum_percentage_social);

                _detail.total2 = total2;
                _detail.total3 = total3;
                // Overall science and social shares against total3. A zero total3
                // gives 0.
                _detail.total4 = _detail.total3 != 0 ? (_detail.total1 * param_percent) / _detail.total3 : 0;
                _detail.total5 = _detail.total3 != 0 ? (_detail.total2 * param_percent) / _detail.total3 : 0;



            }

            var data = new List<student_news_area> { _student_news_faculty };

            using Report webReport = new Report();
            webReport.Load(_setting.report_path + "student_news_area_major.frx");

            // The data is registered under student_news_area, the same name the area action uses,
            // so this template must refer to that name.
            webReport.RegisterData(data, "student_news_area");
            webReport.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    webReport.Export(pdf, stream);
                    // Rewind so the file result is sent from the start of the exported data.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export xlsx = new Excel2007Export();
                    webReport.Export(xlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mht = new MHTExport();
                    webReport.Export(mht, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csv = new CSVExport();
                    webReport.Export(csv, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Year report: compares two years of science and social counts per row. It fills per-year
        /// row totals, per-row and overall change percentages, and grand totals for the
        /// student_news_year template.
        /// </summary>
        [HttpPost]
        [Route("reports/student_news_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStd4Report([FromRoute] string type, [FromBody] student_news_year _student_news_faculty)
        {
            int param_percent = 100;

            List<student_news_year_detail> lst = _student_news_faculty.data;
            // Year-1 sums of science and social, fixed before the loop; total4 and total5 below
            // are the year-2 counterparts.
            decimal? total1 = _student_news_faculty.data.Where(d => d.bachelors_degree_science1 == d.bachelors_degree_science1)
            .Sum(o => o.bachelors_degree_science1);

            decimal? total2 = _student_news_faculty.data.Where(d => d.bachelors_degree_social1 == d.bachelors_degree_social1)
           .Sum(o => o.bachelors_degree_social1);

            foreach (student_news_year_detail _detail in lst)
            {
                // These checks run in order and later ones overwrite earlier ones. A row where
                // both counts in one year are zero ends with that year's total taken from the last
                // matching branch. A row with science nonzero and social zero is also set again
                // by the next check.
                if (_detail.bachelors_degree_science1 != 0 || _detail.bachelors_degree_social1 != 0)
                {
                    _detail.bachelors_degree_total1 = _detail.bachelors_degree_science1 + _detail.bachelors_degree_social1;
                }
                if (_detail.bachelors_degree_social1 == 0)
                {
                    _detail.bachelors_degree_total1 = _detail.bachelors_degree_science1;

                }
                if (_detail.bachelors_degree_social1 == 0 && _detail.bachelors_degree_social2 == 0)
                {
                    _detail.bachelors_degree_total1 = _detail.bachelors_degree_science1;
                    _detail.bachelors_degree_total2 = _detail.bachelors_degree_science2;
                }
                if (_detail.bachelors_degree_science2 != 0 || _detail.bachelors_degree_social2 != 0)
                {
                    _detail.bachelors_degree_total2 = _detail.bachelors_degree_science2 + _detail.bachelors_degree_social2;
                }

                // For non-null counts, every branch here writes that year's science plus social,
                // since each overwrite happens only when the other count is zero. total2 keeps its
                // incoming value only when both year-2 counts are zero and both year-1 counts are
                // nonzero, because then no branch touching it matches.
                if (_detail.bachelors_degree_science1 == 0 && _detail.bachelors_degree_science2 == 0)
                {
                    _detail.bachelors_degree_total2 = _detail.bachelors_degree_social2;
                    _detail.bachelors_degree_total1 = _detail.bachelors_degree_social1;

                }

                // Change from year 1 to year 2 as a percentage of year 1, computed only when both
                // years are nonzero; a drop gives a negative value.
                if (_detail.bachelors_degree_science1 != 0 && _detail.bachelors_degree_science2 != 0)
                {
                    _detail.sum_percentage_science = ((_detail.bachelors_degree_science2 - _detail.bachelors_degree_science1) / _detail.bachelors_degree_science1) * param_percent;
                }
                if (_detail.bachelors_degree_social1 != 0 && _detail.bachelors_degree_social2 != 0)
                {
                    _detail.sum_percentage_social = ((_detail.bachelors_degree_social2 - _detail.bachelors_degree_social1) / _detail.bachelors_degree_social1) * param_percent;
                }


                // These conditions are the exact complement of the ones above. A row with a zero
                // year therefore loses any incoming percentage here, and the checks at the end of
                // the loop turn that null into 0.
                if (_detail.bachelors_degree_science1 == 0 || _detail.bachelors_degree_science2 == 0)
                {
                    _detail.sum_percentage_science = null;
                }
                if (_detail.bachelors_degree_social1 == 0 || _detail.bachelors_degree_social2 == 0)
                {
                    _detail.sum_percentage_social = null;
                }

                // Unlike total1 and total2, these sums are taken inside the loop. total3 and total6
                // add up each row's two counts, so every row sees the grand totals.
                decimal? total3 = _student_news_faculty.data.Where(d => d.bachelors_degree_total1 == d.bachelors_degree_total1)
                 .Sum(o => o.bachelors_degree_science1 + o.bachelors_degree_social1);

                // These year-2 sums do not depend on loop state, so every row gets the same
                // values.
                decimal? total4 = _student_news_faculty.data.Where(d => d.bachelors_degree_science2 == d.bachelors_degree_science2)
             .Sum(o => o.bachelors_degree_science2);

                decimal? total5 = _student_news_faculty.data.Where(d => d.bachelors_degree_social2 == d.bachelors_degree_social2)
             .Sum(o => o.bachelors_degree_social2);

                decimal? total6 = _student_news_faculty.data.Where(d => d.bachelors_degree_total2 == d.bachelors_degree_total2)
               .Sum(o => o.bachelors_degree_science2 + o.bachelors_degree_social2);

                _detail.total1 = total1;
                _detail.total2 = total2;
                _detail.total3 = total3;
                _detail.total4 = total4;
                _detail.total5 = total5;
                _detail.total6 = total6;

                // Overall change for science. Example: 200 in year 1 and 250 in year 2 give ((250
                // - 200) / 200) * 100 = 25, and the reverse gives ((200 - 250) / 250) * 100 = -20.
                if (_detail.total1 != 0 && _detail.total4 != 0)
                {
                    _detail.total7 = ((_detail.total4 - _detail.total1) / _detail.total1) * param_percent;

                }
                // If either overall year is zero, the change is null. Unlike the per-row
                // percentages, total7 and total8 stay null rather than becoming 0.
                if (_detail.total1 == 0 || _detail.total4 == 0)
                {
                    _detail.total7 = null;

                }

                // Same rule for social, with total2 as year 1 and total5 as year 2.
                if (_detail.total2 != 0 && _detail.total5 != 0)
                {
                    _detail.total8 = ((_detail.total5 - _detail.total2) / _detail.total2) * param_percent;

                }
                if (_detail.total2 == 0 || _detail.total5 == 0)
                {
                    _detail.total8 = null;

                }
                // Runs after every other step, so the template never gets a null per-row
                // percentage.
                if (_detail.sum_percentage_science == null)
                {
                    _detail.sum_percentage_science = 0;

                }
                if (_detail.sum_percentage_social == null)
                {
                    _detail.sum_percentage_social = 0;

                }



            }

            var data = new List<student_news_year> { _student_news_faculty };

            using Report webReport = new Report();
            webReport.Load(_setting.report_path + "student_news_year.frx");

            webReport.RegisterData(data, "student_news_year");
            // Prepare follows the loop, so the template sees every row's computed fields.
            webReport.Prepare();

            MemoryStream stream = new MemoryStream();

            // Same export choice as the other actions; xls and xlsx both give Excel 2007 output.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    webReport.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export xlsx = new Excel2007Export();
                    webReport.Export(xlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mht = new MHTExport();
                    webReport.Export(mht, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csv = new CSVExport();
                    webReport.Export(csv, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    // Anything else answers 200 with no file.
                    return Ok();
            }

        }
    }
}
