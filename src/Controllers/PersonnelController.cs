/*
 * Turns HR figures posted as JSON into downloadable reports built from FastReport templates. Each
 * action reads the export format from the route and the report data from the body, and may reshape
 * that data first. It then loads the matching .frx template from the folder held in the injected
 * setting and registers the data under the name the template expects. It prepares the report and
 * writes it into a memory stream with the exporter for the requested format. The actions share
 * only the setting, so they can be called in any order, but inside each action the order load,
 * register, prepare, export is fixed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.Export.Csv;
using FastReport.Export.Mht;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.Hr;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน HR")]
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// Injected configuration; only report_path is read, as the folder prefix for every
        /// template file name.
        /// </summary>
        private readonly Models.Setting _setting;
        public PersonnelController(Models.Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Checks that every personnel type carries a count, stores the sum of all counts in
        /// total_pertype, then renders personnel_summary.frx. For counts 3, 5 and 2 the stored
        /// total is 10.
        /// </summary>
        [SwaggerOperation("ข้อมูลจำนวนบุคลากร")]
        [HttpPost]
        [Route("reports/personnel_summary/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrReport([FromRoute] string type, [FromBody] personnel_summary personnel_summarys)
        {
            // An empty list skips the loop entirely, so total_pertype keeps whatever was posted
            // and the report is still built; a null personnel_types throws before any report work
            // starts.
            foreach (var item in personnel_summarys.personnel_types)
            {
                if (item.count.HasValue)
                {
                    // The sum covers the whole list, not just the current item, so each pass
                    // writes the same value. GetValueOrDefault treats a null count as zero, though
                    // a null here means the request returns on that item anyway.
                    int total = personnel_summarys.personnel_types.Select(r => r.count).Sum(t => t.GetValueOrDefault());
                    personnel_summarys.total_pertype = total;
                }
                else
                {
                    // The first item without a count ends the request with a null result and no
                    // file, even when earlier items had counts and the total was already written.
                    return null;
                }

            }
            // The template's data source is a collection, so the single summary object is wrapped
            // as a one-row list.
            var items = new List<personnel_summary> { personnel_summarys };

            using FastReport.Report report = new FastReport.Report();


            // The path is built by plain string concatenation, so report_path must already end
            // with a path separator for the template to be found.
            report.Load(_setting.report_path + "personnel_summary.frx");



            // The registered name must match the data source name inside the .frx template, or the
            // template's fields bind to nothing.
            report.RegisterData(items, "personnel_summary");

            // Export works on the prepared pages, so this call must come after RegisterData and
            // before any export.
            report.Prepare();

            // The stream is not closed here because the File result reads it after the action
            // returns; it has to stay open until the response is written.
            MemoryStream stream = new MemoryStream();

            // Format matching is exact and case-sensitive, so anything but the listed values,
            // including "PDF", gets an empty 200 response instead of a file.
            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // The exporter leaves the stream positioned after its last byte; rewinding
                    // lets the response send the file from the start.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                // Both xls and xlsx go through the Excel 2007 exporter, so either request gets an
                // Office Open XML workbook, sent with the application/vnd.ms-excel content type.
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
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Unlike the other actions, the body is already a list, so each man_power element becomes
        /// one row of man_power.frx with no wrapping or validation; loading, preparing and the
        /// format switch work as in GetHrReport.
        /// </summary>
        [SwaggerOperation("จำนวนบุคลากร สายวิชาการ และ สายสนับสนุน")]
        [HttpPost]
        [Route("reports/man_power/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetManReport([FromRoute] string type, [FromBody] List<man_power> man_powers)
        {
            using FastReport.Report report = new FastReport.Report();

            // Same folder rule as the other actions: report_path plus the file name, with no
            // separator added.
            report.Load(_setting.report_path + "man_power.frx");



            report.RegisterData(man_powers, "man_power");

            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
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
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders data_line_support.frx from one posted object with no reshaping; the object
        /// becomes a one-row list and the format switch behaves as in GetHrReport.
        /// </summary>
        [SwaggerOperation("จำนวนบุคลากร สายสนับสนุน")]
        [HttpPost]
        [Route("reports/data_line_support/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDataLineReport([FromRoute] string type, [FromBody] data_line_support data_line_supports)
        {
            var items = new List<data_line_support> { data_line_supports };

            using FastReport.Report report = new FastReport.Report();


            report.Load(_setting.report_path + "data_line_support.frx");



            report.RegisterData(items, "data_line_support");

            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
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
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders data_line_academic.frx from one posted object, unchanged, as a one-row data
        /// source; unknown formats return an empty 200 response.
        /// </summary>
        [SwaggerOperation("จำนวนบุคลากร สายวิชาการ จำแนกตามอัตรา มีคนครอง และอัตราว่าง")]
        [HttpPost]
        [Route("reports/data_line_academic/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDataLineAcaReport([FromRoute] string type, [FromBody] data_line_academic data_line_academicss)
        {
            var items = new List<data_line_academic> { data_line_academicss };

            using FastReport.Report report = new FastReport.Report();


            report.Load(_setting.report_path + "data_line_academic.frx");



            report.RegisterData(items, "data_line_academic");

            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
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
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders qualifications_teacher.frx from one posted object as a one-row list; the export
        /// and format handling match GetHrReport.
        /// </summary>
        [SwaggerOperation("จำนวนบุคลากร สายวิชาการ จำแนกตามอัตรา มีคนครอง และอัตราว่าง")]
        [HttpPost]
        [Route("reports/qualifications_teacher/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetQualificationsTeacherReport([FromRoute] string type, [FromBody] qualifications_teacher qualifications_teachers)
        {
            var items = new List<qualifications_teacher> { qualifications_teachers };

            using FastReport.Report report = new FastReport.Report();


            report.Load(_setting.report_path + "qualifications_teacher.frx");



            report.RegisterData(items, "qualifications_teacher");

            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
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
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders academic_position.frx from one posted object as a one-row list; the export and
        /// format handling match GetHrReport.
        /// </summary>
        [SwaggerOperation("จำนวนบุคลากร สายวิชาการ ตามตำแหน่งทางวิชาการ")]
        [HttpPost]
        [Route("reports/academic_position/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetAcademicPositionReport([FromRoute] string type, [FromBody] academic_position _academic_position)
        {
            var items = new List<academic_position> { _academic_position };

            using FastReport.Report report = new FastReport.Report();


            report.Load(_setting.report_path + "academic_position.frx");



            report.RegisterData(items, "academic_position");

            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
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
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Prepares a compensation notice for printing by rewriting the posted object in place. The
        /// two promotion flags become "/" or empty check-mark strings, and the date strings and
        /// amounts are rewritten with Thai digits. Four- and five-digit amounts also get a
        /// thousands comma. The rewritten object is then rendered from
        /// postponement_compensation.frx as a one-row source.
        /// </summary>
        [SwaggerOperation("หนังสือแจ้งผลการเลื่อนค่าตอบแทนพนักงานราชการ")]
        [HttpPost]
        [Route("reports/postponement_compensation/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPostponementCompensationReport([FromRoute] string type, [FromBody] postponement_compensation postponement_compensations)
        {
            // A promotion marks its box with "/" and clears reason, so a reason sent with a
            // promoted record never reaches the report. The code tests for explicit true and
            // explicit false, so if neither matches, the mark keeps its posted value.
            if (postponement_compensations.get_promoted == true)
            {
                postponement_compensations.check_get_promoted = "/";
                postponement_compensations.reason = "";
            }
            if (postponement_compensations.get_promoted == false)
            {
                postponement_compensations.check_get_promoted = "";
            }
            // The second box is set independently of the first, so if both flags are true both
            // boxes print "/".
            if (postponement_compensations.not_get_promoted == true)
            {
                postponement_compensations.check_not_get_promoted = "/";
            }
            if (postponement_compensations.not_get_promoted == false)
            {
                postponement_compensations.check_not_get_promoted = "";
            }

            //data_date
            string data_date = postponement_compensations.data_date;
            // Each ASCII digit is swapped one-for-one for its Thai numeral, so "12-3" becomes
            // "๑๒-๓" with the same length and separators, and other characters pass through.
            // Replace is called on the string directly, so a null date throws here; the same holds
            // for the four dates below.
            string data_date1 = data_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
              .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
              .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
              .Replace('9', '๙');
            // The converted text replaces the posted value, so the template only ever sees Thai
            // numerals in these fields.
            postponement_compensations.data_date = data_date1;
            //start_date
            string start_date = postponement_compensations.start_date;
            string start_date1 = start_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
                .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
                .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
                .Replace('9', '๙');
            postponement_compensations.start_date = start_date1;
            //end_date
            string end_date = postponement_compensations.end_date;
            string end_date1 = end_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
                .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
                .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
                .Replace('9', '๙');
            postponement_compensations.end_date = end_date1;
            //base_calculation_date
            string base_calculation_date = postponement_compensations.base_calculation_date;
            string base_calculation_date1 = base_calculation_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
                .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
                .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
                .Replace('9', '๙');
            postponement_compensations.base_calculation_date = base_calculation_date1;
            //director_date
            string director_date = postponement_compensations.director_date;
            string director_date1 = director_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
                .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
                .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
                .Replace('9', '๙');
            postponement_compensations.director_date = director_date1;

            // money1, money2, money3 and percentage are single fields on the parent, so each item
            // overwrites them. The last item holding a value decides what is printed, and an empty
            // data list leaves all four as posted.
            foreach (var item in postponement_compensations.data)
            {
                if (item.base_calculation.HasValue)
                {
                    // The number is turned into text before the digit swap. The swap keeps the
                    // length, so the length tests below count the characters ToString produced.
                    var base_1 = item.base_calculation.ToString();
                    var base_calculation2 = base_1.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
                        .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
                        .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
                        .Replace('9', '๙');
                    // A four-character amount gets a comma after its first digit, so 1500 becomes
                    // ๑,๕๐๐. The loop runs once, because i starts at 1 and its next value, 5, is
                    // past the end. Any other length, such as 950 or 123456, is copied without a
                    // comma.
                    if (base_calculation2.Length == 4)
                    {
                        for (int i = 1; i < base_calculation2.Length; i += 4)
                        {
                            postponement_compensations.money1 = base_calculation2.Insert(i, ",").ToString();
                        }
                    }
                    else if (base_calculation2.Length == 5)
                    {
                        // A five-character amount gets the comma after two digits, so 12345
                        // becomes ๑๒,๓๔๕. Again the loop makes a single pass, as i jumps from 2 to
                        // 7.
                        for (int i = 2; i < base_calculation2.Length; i += 5)
                        {
                            postponement_compensations.money1 = base_calculation2.Insert(i, ",").ToString();
                        }
                    }
                    else
                        postponement_compensations.money1 = base_calculation2;

                }
                // The slide amount goes through the same digit swap and comma rule as
                // base_calculation, but lands in money2.
                if (item.compensation_slide.HasValue)
                {
                    var base_1 = item.compensation_slide.ToString();
                    var base_calculation2 = base_1.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
                        .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
                        .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
                        .Replace('9', '๙');
                    if (base_calculation2.Length == 4)
                    {
                        for (int i = 1; i < base_calculation2.Length; i += 4)
                        {
                            postponement_compensations.money2 = base_calculation2.Insert(i, ",").ToString();
                        }
                    }
                    else if (base_calculation2.Length == 5)
                    {
                        for (int i = 2; i < base_calculation2.Length; i += 5)
                        {
                            postponement_compensations.money2 = base_calculation2.Insert(i, ",").ToString();
                        }
                    }
                    else
                        postponement_compensations.money2 = base_calculation2;

                }
                // The received amount uses the same conversion and comma rule and lands in money3.
                if (item.compensation_receive.HasValue)
                {
                    var base_1 = item.compensation_receive.ToString();
                    var base_calculation2 = base_1.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
                        .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
                        .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
                        .Replace('9', '๙');
                    if (base_calculation2.Length == 4)
                    {
                        for (int i = 1; i < base_calculation2.Length; i += 4)
                        {
                            postponement_compensations.money3 = base_calculation2.Insert(i, ",").ToString();
                        }
                    }
                    else if (base_calculation2.Length == 5)
                    {
                        for (int i = 2; i < base_calculation2.Length; i += 5)
                        {
                            postponement_compensations.money3 = base_calculation2.Insert(i, ",").ToString();
                        }
                    }
                    else
                        postponement_compensations.money3 = base_calculation2;

                }
                // The percentage has no HasValue check and no comma rule. It is converted and
                // assigned on every item, so the last item's percentage always wins.
                var percent = item.percentage.ToString();
                var percent1 = percent.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒')
                    .Replace('3', '๓').Replace('4', '๔').Replace('5', '๕')
                    .Replace('6', '๖').Replace('7', '๗').Replace('8', '๘')
                    .Replace('9', '๙');

                postponement_compensations.percentage = percent1;
            }


            // All rewriting finishes before this point, so the template receives the converted
            // strings, wrapped as the single row it reads.
            var items = new List<postponement_compensation> { postponement_compensations };
            using FastReport.Report report = new FastReport.Report();


            report.Load(_setting.report_path + "postponement_compensation.frx");


            // The registered name must match the data source in postponement_compensation.frx.
            report.RegisterData(items, "postponement_compensation");

            report.Prepare();

            MemoryStream stream = new MemoryStream();

            // Format handling matches the other actions: xls and xlsx share the Excel 2007
            // exporter, and an unknown format returns an empty 200 response.
            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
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
                default:
                    return Ok();
            }

        }
    }
}
