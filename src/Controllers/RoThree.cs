/*
 * Turns a posted report model into a FastReport document and sends it back as a PDF, Excel or Word
 * file. Every action follows the same path. It may first fill computed fields on the posted
 * object, such as row numbers, line totals, grand totals, or headings chosen by topic_type. It
 * then wraps the object in a one-element list, loads the matching .frx template from the folder
 * named in the injected Setting, registers the list under a data source name, prepares the report
 * and exports it into a MemoryStream in the format named by the route's type segment. The only
 * state shared between requests is the Setting, read for report_path, and an unrecognised type
 * value yields an empty 200 response instead of a file.
 */
using Microsoft.AspNetCore.Mvc;
using System.IO;
using Microsoft.AspNetCore.Hosting;
using System.Linq;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models.RoThree;
using braberio.Models;
using System.Collections.Generic;
using System;

namespace braberio.Controllers
{
    /// <summary>
    /// Every endpoint is a POST whose body is the whole report model and whose last route segment
    /// picks the output format. Each action builds its own report and stream as locals, so
    /// concurrent requests never share a report object.
    /// </summary>
    [SwaggerTag("สำหรับรายงาน ร.3 คำชี้แจงงบดำเนินงาน")]
    public class RoThree : Controller
    {

        /// <summary>
        /// Only report_path is read from this, and it is joined to template file names by plain
        /// string concatenation, so it must end with a directory separator for the paths to
        /// resolve.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// Stores the given Setting so that every action can read report_path from it when loading
        /// its template.
        /// </summary>
        public RoThree(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Renders the posted operating budget model as sent, with no computed fields, through
        /// operating_budget_ro_three.frx. The type segment is matched case-sensitively: "pdf",
        /// "xls"/"xlsx" and "doc"/"docx" produce files, and anything else, including "PDF", returns
        /// Ok with no body.
        /// </summary>
        [SwaggerOperation("ร.3 คำชี้แจงงบดำเนินงาน")]
        [HttpPost("reports/operating_budget_ro_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRoThreeReport([FromRoute] string type, [FromBody] operating_budget_ro_three three)
        {
            // RegisterData binds a collection, so the single request object becomes a one-row data
            // source. The name passed with it must match the data source name the template refers
            // to, or the template's fields find nothing to bind.
            var data = new List<operating_budget_ro_three>() { three };
            // The using declaration disposes the report when the action returns. By then Export
            // has already written its output into the separate MemoryStream.
            using var report = new FastReport.Report();
            // If no template file exists at report_path plus this name, Load throws before any
            // output is produced.
            report.Load(_setting.report_path + "operating_budget_ro_three.frx");
            report.RegisterData(data, "operating_budget_ro_three");
            // Prepare builds the pages from the registered data and Export renders those prepared
            // pages, so the calls must run in the order Load, RegisterData, Prepare, Export.
            report.Prepare();
            // The stream is not disposed here because it is handed to the File result, which
            // writes it into the response after the action has returned.
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    // Export leaves the stream position at the end of what it wrote. Rewinding to
                    // 0 makes the response start at the first byte instead of sending nothing.
                    stream.Seek(0, SeekOrigin.Begin);
                    // The PDF is returned with only a content type and no download name.
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // The name comes from the server's local time: a four-digit year, then two
                    // digits each for month, day, 24-hour hour, minute and second, 14 digits in
                    // all. Two downloads in the same second get the same name.
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // Both "xls" and "xlsx" produce the Excel 2007 format, so either value gives
                    // the same content type and the .xlsx extension.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    // "doc" and "docx" both export through Word2007Export, and like the PDF branch
                    // no download name is attached.
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    // Ok returns status 200 with an empty body, yet the template has still been
                    // loaded and prepared before this point.
                    return Ok();
            }

        }

        /// <summary>
        /// Follows the same pipeline as GetRoThreeReport with compensation_head_department.frx,
        /// after first filling total_amount from the detail rows.
        /// </summary>
        [SwaggerOperation("รายงาน ค่าตอบแทนหัวหน้าภาควิชา")]
        [HttpPost("reports/compensation_head_department/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetComReport([FromRoute] string type, [FromBody] compensation_head three)
        {
            // When data is null the sum is skipped and total_amount keeps whatever the client
            // posted. An empty list gives 0.
            if (three.data != null)
            {
                // Rows with budget_amount 12000 and 8000 give total_amount 20000, overwriting any
                // posted total.
                three.total_amount = three.data.Sum(f => f.budget_amount);
            }

            var data = new List<compensation_head>() { three };
            using var report = new FastReport.Report();
            // This action uses the same compensation_head data source name as GetCom2Report; only
            // the template file differs.
            report.Load(_setting.report_path + "compensation_head_department.frx");
            report.RegisterData(data, "compensation_head");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Runs the same computation as GetComReport but renders through
        /// compensation_head_major.frx, so both templates receive the same fields.
        /// </summary>
        [SwaggerOperation("รายงาน ค่าตอบแทนหัวหน้าสาขาวิชา")]
        [HttpPost("reports/compensation_head_major/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetCom2Report([FromRoute] string type, [FromBody] compensation_head three)
        {
            // A null data list leaves total_amount as posted, just as in GetComReport.
            if (three.data != null)
            {
                three.total_amount = three.data.Sum(f => f.budget_amount);
            }

            var data = new List<compensation_head>() { three };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "compensation_head_major.frx");
            report.RegisterData(data, "compensation_head");
            report.Prepare();
            var stream = new MemoryStream();

            // This is the same format switch as in the other actions: pdf, xls/xlsx with a
            // timestamped name, doc/docx, and an empty Ok for anything else.
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Numbers the rows and totals each row across its twelve month fields. It then fills the
        /// parent's month fields with column sums and a grand total before rendering
        /// teaching_fee_extra.frx. data must be non-null, since ToList on a null sequence throws
        /// ArgumentNullException.
        /// </summary>
        [SwaggerOperation("รายงานค่าสอนพิเศษ")]
        [HttpPost("reports/teaching_fee_extra_ro_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetTeachExReport([FromRoute] string type, [FromBody] teaching_fee_extra_ro_three three)
        {
            // This list is built before the loop and is the source the grand total is summed from
            // below.
            var data = three.data.ToList();
            // Numbering starts at 1 and follows the posted order, so the first row gets "1" and
            // the third gets "3".
            var no = 1;
            foreach (var item in three.data)
            {
                // row_no is stored as a string and overwrites any value the client posted.
                item.row_no = no.ToString();
                no++;
                // The row total adds all twelve months. For example, month_1 1000, month_2 500 and
                // the rest 0 give total 1500.
                item.total = item.month_1 + item.month_2 + item.month_3 + item.month_4 + item.month_5 + item.month_6 + item.month_7 + item.month_8 + item.month_9 + item.month_10 + item.month_11 + item.month_12;
            }
            // Each parent month is the column sum over all rows. If two rows hold 1000 and 2000 in
            // month_1, three.month_1 becomes 3000, and an empty data list makes every parent month
            // 0.
            three.month_1 = three.data.Sum(d => d.month_1);
            three.month_2 = three.data.Sum(d => d.month_2);
            three.month_3 = three.data.Sum(d => d.month_3);
            three.month_4 = three.data.Sum(d => d.month_4);
            three.month_5 = three.data.Sum(d => d.month_5);
            three.month_6 = three.data.Sum(d => d.month_6);
            three.month_7 = three.data.Sum(d => d.month_7);
            three.month_8 = three.data.Sum(d => d.month_8);
            three.month_9 = three.data.Sum(d => d.month_9);
            three.month_10 = three.data.Sum(d => d.month_10);
            three.month_11 = three.data.Sum(d => d.month_11);
            three.month_12 = three.data.Sum(d => d.month_12);
            // The grand total sums the total field over data. With rows totalling 1500 and 3000 it
            // becomes 4500.
            three.total = data.Sum(d => d.total);
            // A second list is needed because data already holds the detail rows. The report's
            // data source gets the parent object as its only row.
            var data2 = new List<teaching_fee_extra_ro_three>() { three };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "teaching_fee_extra.frx");
            report.RegisterData(data2, "teaching_fee_extra_ro_three");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the posted teaching fee model unchanged through teaching_fee.frx, with no
        /// computed fields.
        /// </summary>
        [SwaggerOperation("รายงานค่าสอน")]
        [HttpPost("reports/teaching_fee_ro_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetTeachReport([FromRoute] string type, [FromBody] teaching_fee_ro_three three)
        {

            var data = new List<teaching_fee_ro_three>() { three };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "teaching_fee.frx");
            report.RegisterData(data, "teaching_fee_ro_three");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Takes the same teaching_fee_ro_three model and data source name as GetTeachReport but
        /// loads teaching_fee_workload.frx, so one body shape serves both templates.
        /// </summary>
        [SwaggerOperation("รายงานค่าสอนเกินภาระงาน")]
        [HttpPost("reports/teaching_fee_workload/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetTeachWorkloadReport([FromRoute] string type, [FromBody] teaching_fee_ro_three three)
        {

            var data = new List<teaching_fee_ro_three>() { three };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "teaching_fee_workload.frx");
            report.RegisterData(data, "teaching_fee_ro_three");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Passes the posted material_education model straight to material_education.frx without
        /// computing anything.
        /// </summary>
        [SwaggerOperation("รายงานวัสดุการศึกษา")]
        [HttpPost("reports/material_education/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetMaterial3Report([FromRoute] string type, [FromBody] material_education three)
        {
            var data = new List<material_education>() { three };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "material_education.frx");
            report.RegisterData(data, "material_education");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Passes the posted material_fuel_lubricant model to its template unchanged, under a data
        /// source name equal to the type name.
        /// </summary>
        [SwaggerOperation("รายงานวัสดุเชื้อเพลิงและหล่อลื่น")]
        [HttpPost("reports/material_fuel_lubricant/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetMaterial7Report([FromRoute] string type, [FromBody] material_fuel_lubricant three)
        {
            var data = new List<material_fuel_lubricant>() { three };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "material_fuel_lubricant.frx");
            report.RegisterData(data, "material_fuel_lubricant");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Fills total_amount from material_amount and renders material_sport.frx. It uses the
        /// material_ro_three model and data source name, the same as GetMaterialRoThreeReport.
        /// </summary>
        [HttpPost("reports/material_sport/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetMaterial12Report([FromRoute] string type, [FromBody] material_ro_three three)
        {
            // A null data list leaves total_amount as posted. Rows with material_amount 300 and
            // 450 give 750.
            if (three.data != null)
            {
                three.total_amount = three.data.Sum(f => f.material_amount);
            }

            var data = new List<material_ro_three>() { three };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "material_sport.frx");
            report.RegisterData(data, "material_ro_three");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Uses the same total computation as GetMaterial12Report but renders through
        /// material_ro_three.frx.
        /// </summary>
        [SwaggerOperation("รายงานวัสดุ ร3")]
        [HttpPost("reports/material_ro_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetMaterialRoThreeReport([FromRoute] string type, [FromBody] material_ro_three three)
        {
            // An empty list sets total_amount to 0, while a null list keeps the posted value.
            if (three.data != null)
            {
                three.total_amount = three.data.Sum(f => f.material_amount);
            }

            var data = new List<material_ro_three>() { three };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "material_ro_three.frx");
            report.RegisterData(data, "material_ro_three");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    var filname = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", filname + ".xlsx");
                case "doc":
                case "docx":
                    var word = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Labels each group, computes each detail line amount and each group total, and keeps a
        /// grand total over all groups before rendering other_compensation.frx. Only pdf and
        /// xls/xlsx are handled here; doc and docx fall through to the empty Ok.
        /// </summary>
        [SwaggerOperation("ค่าตอบแทนอื่นๆ")]
        [HttpPost("reports/other_compensation/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetCompensationReport([FromRoute] string type, [FromBody] parcel_inspection_committee committee)
        {
            // Groups are labelled from 1 in posted order. Both committee.data and each group's
            // data_detail must be non-null for the loops to run.
            var no = 1;
            foreach (var item in committee.data)
            {
                // The label is the fixed text prefix followed by the group's position, so the
                // second group gets the prefix followed by 2. Any posted list value is
                // overwritten.
                item.list = "รายการ " + no;
                no++;
                foreach (var item2 in item.data_detail)
                {
                    // Null entries in data_detail are skipped here and filtered out again when
                    // summing, so they neither throw nor add to the total.
                    if (item2 != null)
                    {
                        // For example, quantity_person 4 and amount 500 give a line total_amount
                        // of 2000.
                        item2.total_amount = item2.quantity_person * item2.amount;
                    }
                }
                // The group total adds the non-null lines, so lines of 2000 and 1500 give 3500.
                item.total_amount = item.data_detail.Where(f => f != null).Sum(f => f.total_amount);
                // The grand total is recomputed after every group by summing total_amount over all
                // groups. Groups not yet visited still count with their posted totals, and after
                // the last pass every group holds its computed total. With an empty data list the
                // loop never runs and total_all_amount keeps its posted value.
                committee.total_all_amount = committee.data.Sum(d => d.total_amount);

            }
            var data = new List<parcel_inspection_committee>() { committee };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "other_compensation.frx");
            report.RegisterData(data, "parcel_inspection_committee");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // The Excel file here always gets the fixed name other_compensation.xlsx, with
                    // no timestamp.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "other_compensation.xlsx");

                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Picks the heading from topic_type and renders house_rent_ro_three.frx, exporting only
        /// pdf and xls/xlsx.
        /// </summary>
        [SwaggerOperation("ค่าตอบแทน_ค่าเช่าบ้าน")]
        [HttpPost("reports/house_rent_ro_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHouseRentReport([FromRoute] string type, [FromBody] house_rent_ro_three houseRent)
        {
            // topic_type 1, 2 and 3 each map to a fixed Thai heading, and any other value leaves
            // topic_name as the client sent it. The checks are separate ifs, but because they test
            // distinct values at most one applies.
            if (houseRent.topic_type == 1)
            {
                houseRent.topic_name = "ค่าเช่าบ้านชาวต่างประเทศ";
            }
            if (houseRent.topic_type == 2)
            {
                houseRent.topic_name = "ค่าเช่าบ้านครูอาสาสมัคร(ชาวจีน)";
            }
            if (houseRent.topic_type == 3)
            {
                houseRent.topic_name = "ค่าเช่าบ้านที่ปรึกษาชาวต่างประเทศ";
            }
            var data = new List<house_rent_ro_three>() { houseRent };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "house_rent_ro_three.frx");
            report.RegisterData(data, "house_rent_ro_three");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // The Excel name is fixed, so repeated downloads all arrive as
                    // house_rent_ro_three.xlsx.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "house_rent_ro_three.xlsx");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Sets the heading from topic_type, computes each row's yearly budget from its salary
        /// rate, sums those into total_amount and renders compensation_ro_three.frx.
        /// </summary>
        [SwaggerOperation("ค่าตอบแทนพิเศษรายเดือน_ค่าตอบแทนเงินประจำตำแหน่ง")]
        [HttpPost("reports/compensation_ro_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetCompensationMoneyReport([FromRoute] string type, [FromBody] compensation_ro_three compensationRoThree)
        {
            // The yearly amount is always twelve times the monthly rate; the body supplies no
            // count of months.
            int months = 12;
            // data must be non-null. This list is the one summed into total_amount after the loop.
            var data = compensationRoThree.data.ToList();
            // topic_type 1 and 2 choose one of two fixed headings; other values keep the posted
            // topic_name.
            if (compensationRoThree.topic_type == 1)
            {
                compensationRoThree.topic_name = "ค่าตอบแทนพิเศษรายเดือน อาจารย์ชาวต่างประเทศ";
            }
            if (compensationRoThree.topic_type == 2)
            {
                compensationRoThree.topic_name = "ค่าตอบแทนเงินประจำตำแหน่ง";
            }
            foreach (var item in compensationRoThree.data)
            {
                // For example, salary_rate 15000 gives budget_amount 180000, overwriting any
                // posted value.
                item.budget_amount = item.salary_rate * months;
            }

            // Rows of 180000 and 120000 give total_amount 300000, and an empty list gives 0.
            compensationRoThree.total_amount = data.Sum(f => f.budget_amount);

            var data2 = new List<compensation_ro_three>() { compensationRoThree };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "compensation_ro_three.frx");
            report.RegisterData(data2, "compensation_ro_three");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "compensation_ro_three.xlsx");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Picks the heading from topic_type 1 or 2 and sums per_year across rows into
        /// total_amount. The per-row values are used as posted, with nothing computed per row.
        /// </summary>
        [SwaggerOperation("เงินสมทบกองทุนประกันสังคม_เงินสมทบกองทุนเงินทดแทน")]
        [HttpPost("reports/contributions/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetContributionsReport([FromRoute] string type, [FromBody] contributions contributions)
        {
            var data = contributions.data.ToList();
            // Any topic_type other than 1 or 2 leaves topic_name unchanged.
            if (contributions.topic_type == 1)
            {
                contributions.topic_name = "เงินสมทบกองทุนประกันสังคม";
            }
            if (contributions.topic_type == 2)
            {
                contributions.topic_name = "เงินสมทบกองทุนเงินทดแทน";
            }
            // For example, per_year 9000 and 6000 give 15000. data must be non-null because the
            // ToList above throws on null.
            contributions.total_amount = data.Sum(f => f.per_year);
            var data2 = new List<contributions> { contributions };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "contributions.frx");
            report.RegisterData(data2, "contributions");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "contributions.xlsx");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Renders the posted service fee model unchanged; the Excel download always carries the
        /// fixed name service_fee_ro_three.xlsx.
        /// </summary>
        [SwaggerOperation("ค่าใช้สอย ค่าจ้างเหมาบริการ")]
        [HttpPost("reports/service_fee_ro_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetServiesReport([FromRoute] string type, [FromBody] service_fee_ro_three service)
        {

            var data = new List<service_fee_ro_three>() { service };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "service_fee_ro_three.frx");
            report.RegisterData(data, "service_fee_ro_three");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "service_fee_ro_three.xlsx");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// topic_type 1 to 6 selects a heading. Each row's amount is days times persons times rate,
        /// and total_amount is the sum of those amounts, rendered through
        /// consultant_compensation.frx.
        /// </summary>
        [SwaggerOperation("2ค่าตอบแทนผู้ปฏิบัติงานให้ราชการ_6 7 8")]
        [HttpPost("reports/consultant_compensation/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetConsultantReport([FromRoute] string type, [FromBody] consultant_compensation compensation)
        {
            var data = compensation.data.ToList();
            // Each value from 1 to 6 maps to its own fixed heading, and values outside that range
            // leave topic_name as posted.
            if (compensation.topic_type == 1)
            {
                compensation.topic_name = "ค่าตอบแทนที่ปรึกษา";
            }
            if (compensation.topic_type == 2)
            {
                compensation.topic_name = "ค่าตอบแทนเหมาจ่ายจัดหารถประจำตำแหน่ง";
            }
            if (compensation.topic_type == 3)
            {
                compensation.topic_name = "ค่าตอบแทนอื่น ๆ";
            }
            if (compensation.topic_type == 4)
            {
                compensation.topic_name = "ค่าคณะกรรมการตรวจการจ้าง";
            }
            if (compensation.topic_type == 5)
            {
                compensation.topic_name = "ค่าคณะกรรมการตรวจรับพัสดุ";
            }
            if (compensation.topic_type == 6)
            {
                compensation.topic_name = "ค่าคณะกรรมการกำหนดราคากลาง";
            }
            foreach (var item in compensation.data)
            {
                // For example, 3 days, 5 persons and rate 1000 give 15000. A zero in any factor
                // makes the row 0.
                item.total_amount = item.quantity_day * item.quantity_person * item.rate;
            }

            // The sum is taken over data after the loop has set each row. Row amounts of 15000 and
            // 4000 give 19000, and an empty list gives 0.
            compensation.total_amount = data.Sum(d => d.total_amount);

            var data2 = new List<consultant_compensation>() { compensation };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "consultant_compensation.frx");
            report.RegisterData(data2, "consultant_compensation");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "consultant_compensation.xlsx");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// Switches four heading texts between a meal-expense layout (topic_type 1) and a
        /// meeting-allowance layout (topic_type 2). It numbers and computes rows according to each
        /// row's own topic_type, then fills the parent's figures with sums taken only from
        /// topic_type 1 rows.
        /// </summary>
        [SwaggerOperation("1 ค่าอาหารว่าง 2 ค่าเบี้ยประชุมคณะกรรมการ")]
        [HttpPost("reports/calculate_meeting_expenses/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetCalReport([FromRoute] string type, [FromBody] calculate_meeting_expenses calculate)
        {
            var data = calculate.data.ToList();
            // When topic_type is neither 1 nor 2, text1 to text4 keep their posted values.
            if (calculate.topic_type == 1)
            {
                calculate.text1 = "ค่าใช้สอย : ค่าอาหารว่าง และค่าอาหารกลางวันในการประชุม";
                // The embedded newline characters give these two headings two lines of text each.
                calculate.text2 = "ผลการเบิกจ่าย ค่าอาหารว่าง\nและค่าอาหารกลางวันเบิกจ่ายจริง";
                calculate.text3 = "อัตราค่าใช้จ่ายค่าอาหารว่าง\nและค่าอาหารกลางวัน";
                calculate.text4 = "รวมค่าอาหารว่างและค่าอาหารกลางวัน";
            }
            if (calculate.topic_type == 2)
            {
                calculate.text1 = "ค่าตอบแทน : ค่าเบี้ยประชุมคณะกรรมการ";
                calculate.text2 = "ผลการเบิกจ่าย ค่าเบี้ยประชุมเบิกจ่ายจริง";
                calculate.text3 = "อัตราค่าเบี้ยประชุม";
                calculate.text4 = "รวมค่าเบี้ยประชุม";

            }
            // Only rows with topic_type 1 receive a number. For rows typed 1, 2, 1, the numbers
            // are "1", unchanged, "2".
            var no = 1;
            foreach (var item in calculate.data)
            {
                if (item.topic_type == 1)
                {
                    // row_no is cleared on numbered rows, so those rows carry only no.
                    item.row_no = null;
                    item.no = no.ToString();
                    no++;
                }
                if (item.topic_type == 2)
                {
                    // For example, expense_rate 200, 10 persons and 3 meetings give total 6000.
                    // Rows of type 1 keep their posted total.
                    item.total = item.expense_rate * item.count_person * item.count_meetings;

                }
            }

            // The parent's figures use only topic_type 1 rows, so the totals computed for type 2
            // rows never reach them, and with no type 1 rows every figure is 0. expense_rate is
            // summed like the rest, so it holds the sum of the rows' rates.
            calculate.disbursement_result = data.Where(e => e.topic_type == 1).Sum(d => d.disbursement_result);
            calculate.expense_rate = data.Where(e => e.topic_type == 1).Sum(d => d.expense_rate);
            calculate.count_person = data.Where(e => e.topic_type == 1).Sum(d => d.count_person);
            calculate.count_meetings = data.Where(e => e.topic_type == 1).Sum(d => d.count_meetings);
            calculate.total = data.Where(e => e.topic_type == 1).Sum(d => d.total);

            var data2 = new List<calculate_meeting_expenses>() { calculate };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "calculate_meeting_expenses.frx");
            report.RegisterData(data2, "calculate_meeting_expenses");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "calculate_meeting_expenses.xlsx");
                default:
                    return Ok();
            }

        }
        
        /// <summary>
        /// Each row's amount is work count times days times persons times amount. The rows are
        /// summed into total_amount and rendered through control_cost_construction_wages.frx.
        /// </summary>
        [SwaggerOperation("ค่าตอบแทนผู้ปฏิบัติงานให้ราชการ (ค่าควบคุมงานก่อสร้าง)")]
        [HttpPost("reports/control_cost_construction_wages/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetConstructionReport([FromRoute] string type, [FromBody] control_cost_construction_wages _expense)
        {
            // data must be non-null; this list is the source summed into total_amount below.
            var data = _expense.data.ToList();
            foreach (var item in _expense.data)
            {
                // For example, 2, 5, 3 and 500 give 15000, and any zero factor gives 0.
                item.total_amount = item.quantity_work * item.quantity_day * item.quantity_person * item.amount;
            }

            // Rows of 15000 and 6000 give 21000, and an empty list gives 0.
            _expense.total_amount = data.Sum(f => f.total_amount);

            var data2 = new List<control_cost_construction_wages>() { _expense };
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "control_cost_construction_wages.frx");
            report.RegisterData(data2, "control_cost_construction_wages");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xls = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // The Excel name is fixed here, unlike the timestamped names in the earlier
                    // actions.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "control_cost_construction_wages.xlsx");
                default:
                    return Ok();
            }
        }
    }
}
