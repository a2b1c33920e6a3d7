/*
 * Turns posted budget data into downloadable report files for POST endpoints under reports/, where
 * a route segment picks the output format. Most actions first fill derived totals, labels or month
 * names into the posted model. They then wrap it in a one-element list, register it with a
 * FastReport template from the configured folder, prepare it and export it to a memory stream that
 * is returned as a file. The allocation action instead lays out an .xlsx sheet cell by cell with
 * ClosedXML, moving a row counter through two levels of posted items. The injected Setting, read
 * for the template folder, is the only state the actions share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using FastReport;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.OpenApi.Writers;
using Swashbuckle.AspNetCore.Annotations;
using Swashbuckle.AspNetCore.Swagger;
using Swashbuckle.AspNetCore.SwaggerGen;
using Swashbuckle.AspNetCore.SwaggerUI;
using braberio.Models;

namespace braberio.Controllers
{
    /// <summary>
    /// MVC controller whose actions share one dependency, the Setting object. Each action builds
    /// and returns its report within the one request and keeps nothing between calls. The Thai tag
    /// groups these actions together in the Swagger documentation, and each action's
    /// ApiExplorerSettings places it in the reports group.
    /// </summary>
    [SwaggerTag("สำหรับรายงานงบแผ่นดิน")]
    public class governmentBudget : Controller
    {
        /// <summary>
        /// Supplies report_path. Every template-based action joins it to a .frx file name by plain
        /// string concatenation, so the configured path must already end with a directory
        /// separator.
        /// </summary>
        private readonly Setting _setting;
        /// <summary>
        /// Receives Setting through ASP.NET Core constructor injection; the controller only reads
        /// it afterwards and never changes it.
        /// </summary>
        public governmentBudget(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Renders one posted receive_government record through the receive_government.frx
        /// template. The route type picks the format: pdf gives a PDF with no download name, xls or
        /// xlsx gives an Excel 2007 workbook named with a timestamp, and doc or docx gives a Word
        /// 2007 file. The match is case-sensitive, so a segment such as PDF or Xlsx falls to the
        /// default branch and gets an empty 200 response.
        /// </summary>
        [SwaggerOperation("รับเงินแผ่นดิน")]
        [HttpPost("reports/receive_government/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetGovernmentBudgetReport([FromRoute] string type, [FromBody] receive_government receiveGovernments)
        {
            // RegisterData takes a collection, so the single body object becomes a one-row data
            // source that the template's bands iterate over.
            List<receive_government> data = new List<receive_government> { receiveGovernments };

            //object for fastreport
            using Report report = new Report();
            // The template holds the layout and the data bindings, and this method only supplies
            // the data. The file name is appended to report_path exactly as configured.
            report.Load(_setting.report_path + "receive_government.frx");
            // The template looks up its data source by this name, so the string has to match the
            // name used inside receive_government.frx.
            report.RegisterData(data, "receive_government");
            // Prepare runs the template against the registered data and builds the pages. Every
            // Export below reads those prepared pages, so Prepare has to run before any of them.
            report.Prepare();

            // The stream is not wrapped in using because it is handed to a FileStreamResult, and
            // ASP.NET Core disposes that stream after it has written the response body.
            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // Export leaves the stream position at the end of the written bytes.
                    // FileStreamResult copies from the current position, so without this rewind
                    // the response body would be empty.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                // Both spellings produce the same Excel 2007 (.xlsx) output, and only this branch
                // attaches a download name.
                case "xls":
                case "xlsx":
                    FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(exportXlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Fourteen digits of local server time, running from year down to second.
                    // Downloads get distinct names unless two of them fall within the same second.
                    string file_name_3 = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "receive_government_" + file_name_3 + ".xlsx");

                // Both spellings run the Word 2007 export. No download name is passed, so the
                // client decides how to name or show the file.
                case "doc":
                case "docx":
                    FastReport.Export.OoXML.Word2007Export exportWord = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(exportWord, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                // Any other segment, including a differently cased one, gets 200 with no body, and
                // the prepared report is discarded.
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Builds the allocation workbook directly with ClosedXML rather than from a template. It
        /// writes a title block, a three-tier column header and two grand-total rows taken from the
        /// top-level fields of the body. Then come one summary row per data_1 item, each followed
        /// by rows for that item's data_2 entries. The layout is fixed at 19 columns, A for labels
        /// and B to S for amounts, and every value goes to a hard-coded column index. The response
        /// is an .xlsx download on every call.
        /// </summary>
        [SwaggerOperation("การจัดสรรงบประมาณแผ่นดินรวมทุกแผนงาน, แผนงานบุคลากร, พื้นฐาน+ยุทธศาตร์")]
        [HttpPost("reports/budget_government_allocate/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetInStrAllocateReport([FromRoute] string type, [FromBody] budget_government_allocate allocate)
        {
            // The workbook stays in memory until SaveAs at the end. Its single sheet gets a Thai
            // name, and everything below writes into that sheet.
            XLWorkbook wb = new XLWorkbook();
            var ws = wb.Worksheets.Add("การจัดสรรงบประมาณแผ่นดิน");

            // Rows 1 and 2 are each merged across A to S so the title centres over the full table
            // width. The title joins budget_year and report_name from the body onto a fixed Thai
            // prefix.
            ws.Range($"A{1}:S{1}").Merge().Value = "การจัดสรรงบประมาณแผ่นดิน ปีงบประมาณ พ.ศ. " + allocate.budget_year + " (" + allocate.report_name + ")";
            ws.Range($"A{1}:S{1}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"A{1}:S{1}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"A{1}:S{1}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"A{1}:S{1}").Style.Font.FontSize = 16;
            ws.Range($"A{1}:S{1}").Style.Font.Bold = true;

            // The second title row is fixed text and is not taken from the request.
            ws.Range($"A{2}:S{2}").Merge().Value = "สถาบันตัวอย่าง";
            ws.Range($"A{2}:S{2}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"A{2}:S{2}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"A{2}:S{2}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"A{2}:S{2}").Style.Font.FontSize = 16;
            ws.Range($"A{2}:S{2}").Style.Font.Bold = true;

            // Column A is wider because it holds item labels, and the eighteen amount columns B to
            // S share one width so the header groups line up. Any change to the column layout has
            // to move these widths along with every hard-coded column index below.
            ws.Column(1).Width = 40;
            ws.Column(2).Width = 15;
            ws.Column(3).Width = 15;
            ws.Column(4).Width = 15;
            ws.Column(5).Width = 15;
            ws.Column(6).Width = 15;
            ws.Column(7).Width = 15;
            ws.Column(8).Width = 15;
            ws.Column(9).Width = 15;
            ws.Column(10).Width = 15;
            ws.Column(11).Width = 15;
            ws.Column(12).Width = 15;
            ws.Column(13).Width = 15;
            ws.Column(14).Width = 15;
            ws.Column(15).Width = 15;
            ws.Column(16).Width = 15;
            ws.Column(17).Width = 15;
            ws.Column(18).Width = 15;
            ws.Column(19).Width = 15;
            // First body row, since rows 1-2 hold the title, 3-5 the header and 6-7 the grand
            // totals. Each summary or breakdown row with a recognised color writes at last_row and
            // then increments it, so rows never overwrite each other. Example: one data_1 item of
            // color 1 holding a single data_2 entry of color 1 writes its summary on row 8 and its
            // breakdown on row 9, leaving last_row at 10.
            int last_row = 8;

            // 1 row
            ws.Cell("A3").Value = "แผนงาน / ผลผลิต / กิจกรรม";
            ws.Cell("A3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("A3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A3").Style.Font.SetBold().Font.FontSize = 16;
            // Column A's header is not merged. One label sits in A3 and another in A5, and a
            // single outside border around A3:A5 with no inner borders makes the three cells read
            // as one header box.
            ws.Range(3, 1, 5, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("A5").Value = "หน่วยงาน";
            ws.Cell("A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("A5").Style.Alignment.WrapText = true;

            // Each budget group heading is merged over rows 3-4 and sits above its own row 5
            // sub-headings. The spans set here (B-E, then F-I and J-K) are repeated by the total
            // rows and summary rows, which merge the same column ranges.
            ws.Range($"B{3}:E{4}").Merge().Value = "งบบุคลากร";
            ws.Range($"B{3}:E{4}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"B{3}:E{4}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"B{3}:E{4}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"B{3}:E{4}").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(3, 2, 4, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("B5").Value = "เงินเดือน";
            ws.Cell("B5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("B5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("B5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("B5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("C5").Value = "ค่าจ้างประจำ";
            ws.Cell("C5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("C5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("C5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("C5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("D5").Value = "ค่าจ้างชั่วคราว";
            ws.Cell("D5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("D5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("D5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("D5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("E5").Value = "พนักงานราชการ";
            ws.Cell("E5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("E5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("E5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("E5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("E5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Range($"F{3}:I{4}").Merge().Value = "งบดำเนินงาน";
            ws.Range($"F{3}:I{4}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"F{3}:I{4}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"F{3}:I{4}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"F{3}:I{4}").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(3, 6, 4, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("F5").Value = "ค่าตอบแทน";
            ws.Cell("F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("F5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("F5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("G5").Value = "ค่าใช้สอย";
            ws.Cell("G5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("G5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("G5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("G5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("G5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("H5").Value = "ค่าวัสดุ";
            ws.Cell("H5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("H5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("H5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("H5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("H5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("I5").Value = "ค่าสาธารณูปโภค";
            ws.Cell("I5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("I5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("I5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("I5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("I5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Range($"J{3}:K{4}").Merge().Value = "งบลงทุน";
            ws.Range($"J{3}:K{4}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"J{3}:K{4}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"J{3}:K{4}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"J{3}:K{4}").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(3, 10, 4, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("J5").Value = "ค่าครุภัณฑ์";
            ws.Cell("J5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("J5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("J5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("J5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("J5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("K5").Value = "ที่ดิน สิ่งก่อสร้าง";
            ws.Cell("K5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("K5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("K5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("K5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("K5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // The subsidy group covers L to R on row 3 only, because it has a third tier beneath
            // it. L and M are each merged down rows 4-5, while N to R get a sub-group heading on
            // row 4 and their own headings on row 5.
            ws.Range($"L{3}:R{3}").Merge().Value = "งบเงินอุดหนุน";
            ws.Range($"L{3}:R{3}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"L{3}:R{3}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"L{3}:R{3}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"L{3}:R{3}").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(3, 12, 3, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Range($"L{4}:L{5}").Merge().Value = "เงินอุดหนุนค่าใช้จ่ายบุคลากร";
            ws.Range($"L{4}:L{5}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"L{4}:L{5}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"L{4}:L{5}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"L{4}:L{5}").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(4, 12, 5, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Range($"M{4}:M{5}").Merge().Value = "เงินอุดหนุนค่าใช้จ่ายโครงการ";
            ws.Range($"M{4}:M{5}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"M{4}:M{5}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"M{4}:M{5}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"M{4}:M{5}").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(4, 13, 5, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // Sub-group over N-R. The total rows and summary rows merge only N to Q beneath it and
            // keep R as a separate column.
            ws.Range($"N{4}:R{4}").Merge().Value = "ค่าใช้จ่ายดำเนินงาน";
            ws.Range($"N{4}:R{4}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"N{4}:R{4}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"N{4}:R{4}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"N{4}:R{4}").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(4, 14, 4, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("N5").Value = "ค่าตอบแทน";
            ws.Cell("N5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("N5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("N5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("N5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("N5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("O5").Value = "ค่าใช้สอย";
            ws.Cell("O5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("O5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("O5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("O5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("O5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("P5").Value = "ค่าวัสดุ";
            ws.Cell("P5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("P5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("P5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("P5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("P5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("Q5").Value = "ค่าสาธารณูปโภค";
            ws.Cell("Q5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("Q5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("Q5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("Q5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("Q5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws.Cell("R5").Value = "ค่าใช้จ่ายดำเนินงานอื่นๆ";
            ws.Cell("R5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("R5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("R5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("R5").Style.Font.SetBold().Font.FontSize = 16;
            ws.Cell("R5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // S holds the overall total. As with column A, its label sits in S3 and one box around
            // S3:S5 joins the three header rows.
            ws.Cell("S3").Value = "รวมทั้งสิ้น";
            ws.Cell("S3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("S3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("S3").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("S3").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(3,19, 5,19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // 2 row
            ws.Range($"A{6}:A{7}").Merge().Value = "รวมทั้งสิ้น";
            // The grand-total label is merged over both total rows. Row 6 carries the group totals
            // and row 7 the per-column breakdown.
            ws.Range($"A{6}:A{7}").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range($"A{6}:A{7}").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range($"A{6}:A{7}").Style.Font.FontName = "TH SarabunPSK";
            ws.Range($"A{6}:A{7}").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range(6, 1, 7, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // Row 6 merges the same spans as the header groups, so each group total sits above its
            // breakdown cells in row 7. B-E, F-I, J-K and N-Q are merged, while L, M, R and S stay
            // single cells.
            ws.Range($"B{6}:E{6}").Merge().Value = allocate.total_budget_personnel;
            ws.Range($"F{6}:I{6}").Merge().Value = allocate.total_budget_operating;
            ws.Range($"J{6}:K{6}").Merge().Value = allocate.total_budget_investment;
            ws.Cell("L6").Value = allocate.total_personnel_expense;
            ws.Cell("M6").Value = allocate.total_project_expense;
            ws.Range($"N{6}:Q{6}").Merge().Value = allocate.total_operating_expenses;
            ws.Cell("R6").Value = allocate.total_other_operating_expenses;
            ws.Cell("S6").Value = allocate.total_budget;

            ws.Range($"B{6}:E{6}").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Range($"F{6}:I{6}").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Range($"J{6}:K{6}").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Range($"N{6}:Q{6}").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("L6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("M6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("R6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("S6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // Pink fill, centering, bold font and number format are applied to the whole A6:S7
            // block at once, covering merged and single cells alike.
            ws.Range(ws.Cell(6, 1), ws.Cell(7, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 255);
            ws.Range(ws.Cell(6, 1), ws.Cell(7, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range(ws.Cell(6, 1), ws.Cell(7, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range(ws.Cell(6, 1), ws.Cell(7, 19)).Style.Font.FontName = "TH SarabunPSK";
            ws.Range(ws.Cell(6, 1), ws.Cell(7, 19)).Style.Font.SetBold().Font.FontSize = 16;
            // The format "#,#" adds thousands separators and shows no decimals, and it displays a
            // zero as an empty cell. Most body rows use "#,#0" instead, which shows zero as 0.
            // Example: 1234567.4 displays as 1,234,567.
            ws.Range(ws.Cell(6, 1), ws.Cell(7, 19)).Style.NumberFormat.SetFormat("#,#");

            // Row 7 fills only the fourteen breakdown columns B-K and N-Q. L7, M7, R7 and S7 stay
            // blank because those columns have no sub-columns and their values already appear in
            // row 6.
            ws.Cell("B7").Value = allocate.salary_person;
            ws.Cell("C7").Value = allocate.regular_wages_person;
            ws.Cell("D7").Value = allocate.temporary_wages_person;
            ws.Cell("E7").Value = allocate.government_employee;
            ws.Cell("F7").Value = allocate.compensation_operating_budget;
            ws.Cell("G7").Value = allocate.cost_operating_budget;
            ws.Cell("H7").Value = allocate.material_cost_operating_budget;
            ws.Cell("I7").Value = allocate.utility_bill_operating_budget;
            ws.Cell("J7").Value = allocate.cost_equipment;
            ws.Cell("K7").Value = allocate.land_building;
            ws.Cell("N7").Value = allocate.compensation_operating_expenses;
            ws.Cell("O7").Value = allocate.cost_operating_expenses;
            ws.Cell("P7").Value = allocate.material_cost_operating_expenses;
            ws.Cell("Q7").Value = allocate.utility_bill_operating_expenses;

            ws.Cell("B7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("C7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("D7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("E7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("F7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("G7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("H7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("I7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("J7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("K7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("N7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("O7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("P7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("Q7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("S7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // Header text wraps so the long Thai headings fit the 15-wide amount columns. This
            // applies to every header cell in rows 3-5, merged ones included.
            ws.Range(ws.Cell(3, 1), ws.Cell(5, 19)).Style.Alignment.WrapText = true;

            //Data bady
            foreach (var item in allocate.data_1)
            {
                //YELLOW
                if (item.color == 1)
                {
                    // Color 1 summary row: the label is merged over this row and the next, so the
                    // first data_2 row written after it shares the label cell. Group totals merge
                    // the same spans as row 6. The six color checks are separate ifs. An item
                    // whose color is outside 1-6 writes no summary row and does not move last_row,
                    // yet its data_2 rows are still written.
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row + 1, 1)).Merge().Value = item.list;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Merge().Value = item.total_budget_personnel;
                    ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Merge().Value = item.total_budget_operating;
                    ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Merge().Value = item.total_budget_investment;
                    ws.Cell(last_row, 12).Value = item.total_personnel_expense;
                    ws.Cell(last_row, 13).Value = item.total_project_expense;
                    ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Merge().Value = item.total_operating_expenses;
                    ws.Cell(last_row, 18).Value = item.total_other_operating_expenses;
                    ws.Cell(last_row, 19).Value = item.total_budget;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    // Amount columns B-S of this color use "#,#", so zero totals appear blank.
                    // Every other summary color uses "#,#0" and shows them as 0.
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#");
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 255, 183);

                    // After the whole-row box, right borders on columns I, K, L, M, Q and R draw
                    // the dividers at the edges of the merged groups F-I, J-K and N-Q and of the
                    // single L, M and R cells. The B-E edge comes from the separate box drawn just
                    // before.
                    ws.Cell(last_row, 9).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 11).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 12).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 17).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    // Advances past the summary row only. The label merge already reaches into the
                    // next row, and the data_2 loop fills that row.
                    last_row++;
                }

                //Blue
                if (item.color == 2)
                {
                    // Color 2 differs from color 1 in three ways. Its label goes into a single
                    // unmerged cell, it has a light blue fill, and it uses "#,#0". It therefore
                    // occupies exactly one row, and the first data_2 row below it has no label
                    // spanning into it.
                    ws.Cell(last_row, 1).Value = item.list;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Merge().Value = item.total_budget_personnel;
                    ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Merge().Value = item.total_budget_operating;
                    ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Merge().Value = item.total_budget_investment;
                    ws.Cell(last_row, 12).Value = item.total_personnel_expense;
                    ws.Cell(last_row, 13).Value = item.total_project_expense;
                    ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Merge().Value = item.total_operating_expenses;
                    ws.Cell(last_row, 18).Value = item.total_other_operating_expenses;
                    ws.Cell(last_row, 19).Value = item.total_budget;


                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(218, 238, 243);
                    ws.Cell(last_row, 9).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 11).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 12).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 17).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    last_row++;
                }

                // Red
                if (item.color == 3)
                {
                    // Color 3 repeats the color 1 layout, with the label merged into the next row.
                    // It differs only in its light red fill and in "#,#0", which shows zero totals
                    // as 0.
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row + 1, 1)).Merge().Value = item.list;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Merge().Value = item.total_budget_personnel;
                    ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Merge().Value = item.total_budget_operating;
                    ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Merge().Value = item.total_budget_investment;
                    ws.Cell(last_row, 12).Value = item.total_personnel_expense;
                    ws.Cell(last_row, 13).Value = item.total_project_expense;
                    ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Merge().Value = item.total_operating_expenses;
                    ws.Cell(last_row, 18).Value = item.total_other_operating_expenses;
                    ws.Cell(last_row, 19).Value = item.total_budget;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 204);
                    ws.Cell(last_row, 9).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 11).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 12).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 17).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    last_row++;
                }

                // YenllowRow
                if (item.color == 5)
                {
                    // Colors 5 and 6 take identical steps. They write the label unmerged with a
                    // "'- " prefix and leave the row without a fill.
                    ws.Cell(last_row, 1).Value = "'- " + item.list;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Merge().Value = item.total_budget_personnel;
                    ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Merge().Value = item.total_budget_operating;
                    ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Merge().Value = item.total_budget_investment;
                    ws.Cell(last_row, 12).Value = item.total_personnel_expense;
                    ws.Cell(last_row, 13).Value = item.total_project_expense;
                    ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Merge().Value = item.total_operating_expenses;
                    ws.Cell(last_row, 18).Value = item.total_other_operating_expenses;
                    ws.Cell(last_row, 19).Value = item.total_budget;


                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                    // Unlike colors 1-4, this box starts at column B, so column A gets no outside
                    // border from it.
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell(last_row, 9).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 11).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 12).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 17).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    // Clearing the bottom border and setting a left border leaves the label cell
                    // open downwards. Data_2 rows of colors 5 and 6 close it by clearing their own
                    // top border and drawing a bottom one.
                    ws.Cell(last_row, 1).Style.Border.BottomBorder = XLBorderStyleValues.None;
                    ws.Cell(last_row, 1).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                    last_row++;
                }

                //BLue Row
                if (item.color == 4)
                {
                    // Color 4 uses the color 1 layout with a light lavender fill and "#,#0", and
                    // the label again merges into the following row.
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row + 1, 1)).Merge().Value = item.list;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Merge().Value = item.total_budget_personnel;
                    ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Merge().Value = item.total_budget_operating;
                    ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Merge().Value = item.total_budget_investment;
                    ws.Cell(last_row, 12).Value = item.total_personnel_expense;
                    ws.Cell(last_row, 13).Value = item.total_project_expense;
                    ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Merge().Value = item.total_operating_expenses;
                    ws.Cell(last_row, 18).Value = item.total_other_operating_expenses;
                    ws.Cell(last_row, 19).Value = item.total_budget;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(237, 235, 249);
                    ws.Cell(last_row, 9).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 11).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 12).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 17).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    last_row++;
                }

                // YellowRow
                if (item.color == 6)
                {
                    // Same steps as color 5, giving the same unfilled, prefixed and open-bottomed
                    // label row.
                    ws.Cell(last_row, 1).Value = "'- " + item.list;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Merge().Value = item.total_budget_personnel;
                    ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Merge().Value = item.total_budget_operating;
                    ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Merge().Value = item.total_budget_investment;
                    ws.Cell(last_row, 12).Value = item.total_personnel_expense;
                    ws.Cell(last_row, 13).Value = item.total_project_expense;
                    ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Merge().Value = item.total_operating_expenses;
                    ws.Cell(last_row, 18).Value = item.total_other_operating_expenses;
                    ws.Cell(last_row, 19).Value = item.total_budget;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell(last_row, 9).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 11).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 12).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 17).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(last_row, 1).Style.Border.BottomBorder = XLBorderStyleValues.None;
                    ws.Cell(last_row, 1).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                    last_row++;
                }

                // Breakdown rows for the current item follow directly below its summary row. Each
                // data_2 row fills only columns B-K and N-Q from its own fields and leaves L, M, R
                // and S blank, as row 7 does. The data_2 color picks the fill and how column A is
                // treated, and a data_2 color outside 1-6 writes nothing and does not move
                // last_row.
                foreach (var item_2 in item.data_2)
                {
                    if(item_2.color == 1)
                    {
                        // Data_2 color 1 leaves column A untouched. When the parent merged its
                        // label into this row, that merged label covers the cell. The fill matches
                        // the yellow summary style, and every amount cell is then boxed separately
                        // so the breakdown reads as a grid under the merged group totals.
                        ws.Cell(last_row, 2).Value = item_2.salary_person;
                        ws.Cell(last_row, 3).Value = item_2.regular_wages_person;
                        ws.Cell(last_row, 4).Value = item_2.temporary_wages_person;
                        ws.Cell(last_row, 5).Value = item_2.government_employee;
                        ws.Cell(last_row, 6).Value = item_2.compensation_operating_budget;
                        ws.Cell(last_row, 7).Value = item_2.cost_operating_budget;
                        ws.Cell(last_row, 8).Value = item_2.material_cost_operating_budget;
                        ws.Cell(last_row, 9).Value = item_2.utility_bill_operating_budget;
                        ws.Cell(last_row, 10).Value = item_2.cost_equipment;
                        ws.Cell(last_row, 11).Value = item_2.land_building;
                        ws.Cell(last_row, 14).Value = item_2.compensation_operating_expenses;
                        ws.Cell(last_row, 15).Value = item_2.cost_operating_expenses;
                        ws.Cell(last_row, 16).Value = item_2.material_cost_operating_expenses;
                        ws.Cell(last_row, 17).Value = item_2.utility_bill_operating_expenses;

                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 255, 183);
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Right borders on M, R and S and on A close off the columns that hold no
                        // value in a breakdown row, because none of those cells gets a box of its
                        // own.
                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        ws.Cell(last_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        last_row++;
                    }

                    if (item_2.color == 2)
                    {
                        // Data_2 color 2 writes its own label into column A and shows it in red
                        // font. This row therefore does not rely on a merged label from its
                        // parent.
                        ws.Cell(last_row, 1).Value = item_2.list;
                        ws.Cell(last_row, 2).Value = item_2.salary_person;
                        ws.Cell(last_row, 3).Value = item_2.regular_wages_person;
                        ws.Cell(last_row, 4).Value = item_2.temporary_wages_person;
                        ws.Cell(last_row, 5).Value = item_2.government_employee;
                        ws.Cell(last_row, 6).Value = item_2.compensation_operating_budget;
                        ws.Cell(last_row, 7).Value = item_2.cost_operating_budget;
                        ws.Cell(last_row, 8).Value = item_2.material_cost_operating_budget;
                        ws.Cell(last_row, 9).Value = item_2.utility_bill_operating_budget;
                        ws.Cell(last_row, 10).Value = item_2.cost_equipment;
                        ws.Cell(last_row, 11).Value = item_2.land_building;
                        ws.Cell(last_row, 14).Value = item_2.compensation_operating_expenses;
                        ws.Cell(last_row, 15).Value = item_2.cost_operating_expenses;
                        ws.Cell(last_row, 16).Value = item_2.material_cost_operating_expenses;
                        ws.Cell(last_row, 17).Value = item_2.utility_bill_operating_expenses;

                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(218, 238, 243);
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 1).Style.Font.FontColor = XLColor.Red;


                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        ws.Cell(last_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        last_row++;
                    }

                    // Red
                    if (item_2.color == 3)
                    {
                        // Colors 3, 4, 5 and 6 set column A to null before filling the amounts, so
                        // no label text is written beside these breakdown rows.
                        ws.Cell(last_row, 1).Value = null;
                        ws.Cell(last_row, 2).Value = item_2.salary_person;
                        ws.Cell(last_row, 3).Value = item_2.regular_wages_person;
                        ws.Cell(last_row, 4).Value = item_2.temporary_wages_person;
                        ws.Cell(last_row, 5).Value = item_2.government_employee;
                        ws.Cell(last_row, 6).Value = item_2.compensation_operating_budget;
                        ws.Cell(last_row, 7).Value = item_2.cost_operating_budget;
                        ws.Cell(last_row, 8).Value = item_2.material_cost_operating_budget;
                        ws.Cell(last_row, 9).Value = item_2.utility_bill_operating_budget;
                        ws.Cell(last_row, 10).Value = item_2.cost_equipment;
                        ws.Cell(last_row, 11).Value = item_2.land_building;
                        ws.Cell(last_row, 14).Value = item_2.compensation_operating_expenses;
                        ws.Cell(last_row, 15).Value = item_2.cost_operating_expenses;
                        ws.Cell(last_row, 16).Value = item_2.material_cost_operating_expenses;
                        ws.Cell(last_row, 17).Value = item_2.utility_bill_operating_expenses;

                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 204);
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        ws.Cell(last_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        last_row++;
                    }

                    // YellowRow
                    if (item_2.color == 5)
                    {
                        // Like their parent summary rows, colors 5 and 6 have no fill and box only
                        // columns B-S.
                        ws.Cell(last_row, 1).Value = null;
                        ws.Cell(last_row, 2).Value = item_2.salary_person;
                        ws.Cell(last_row, 3).Value = item_2.regular_wages_person;
                        ws.Cell(last_row, 4).Value = item_2.temporary_wages_person;
                        ws.Cell(last_row, 5).Value = item_2.government_employee;
                        ws.Cell(last_row, 6).Value = item_2.compensation_operating_budget;
                        ws.Cell(last_row, 7).Value = item_2.cost_operating_budget;
                        ws.Cell(last_row, 8).Value = item_2.material_cost_operating_budget;
                        ws.Cell(last_row, 9).Value = item_2.utility_bill_operating_budget;
                        ws.Cell(last_row, 10).Value = item_2.cost_equipment;
                        ws.Cell(last_row, 11).Value = item_2.land_building;
                        ws.Cell(last_row, 14).Value = item_2.compensation_operating_expenses;
                        ws.Cell(last_row, 15).Value = item_2.cost_operating_expenses;
                        ws.Cell(last_row, 16).Value = item_2.material_cost_operating_expenses;
                        ws.Cell(last_row, 17).Value = item_2.utility_bill_operating_expenses;

                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        // Clearing the top border and drawing a bottom one closes the label cell
                        // left open by a parent of color 5 or 6, so the two A cells read as one.
                        ws.Cell(last_row, 1).Style.Border.TopBorder = XLBorderStyleValues.None;
                        ws.Cell(last_row, 1).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        ws.Cell(last_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        last_row++;
                    }

                    // BlueRow
                    if (item_2.color == 4)
                    {
                        // Color 4 breakdown row: its lavender fill matches the color 4 summary
                        // row, and column A is left blank.
                        ws.Cell(last_row, 1).Value = null;
                        ws.Cell(last_row, 2).Value = item_2.salary_person;
                        ws.Cell(last_row, 3).Value = item_2.regular_wages_person;
                        ws.Cell(last_row, 4).Value = item_2.temporary_wages_person;
                        ws.Cell(last_row, 5).Value = item_2.government_employee;
                        ws.Cell(last_row, 6).Value = item_2.compensation_operating_budget;
                        ws.Cell(last_row, 7).Value = item_2.cost_operating_budget;
                        ws.Cell(last_row, 8).Value = item_2.material_cost_operating_budget;
                        ws.Cell(last_row, 9).Value = item_2.utility_bill_operating_budget;
                        ws.Cell(last_row, 10).Value = item_2.cost_equipment;
                        ws.Cell(last_row, 11).Value = item_2.land_building;
                        ws.Cell(last_row, 14).Value = item_2.compensation_operating_expenses;
                        ws.Cell(last_row, 15).Value = item_2.cost_operating_expenses;
                        ws.Cell(last_row, 16).Value = item_2.material_cost_operating_expenses;
                        ws.Cell(last_row, 17).Value = item_2.utility_bill_operating_expenses;

                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(237, 235, 249);
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        ws.Cell(last_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        last_row++;
                    }

                    // YellowRow
                    if (item_2.color == 6)
                    {
                        // Same steps as the color 5 breakdown row, including closing the open
                        // label cell above.
                        ws.Cell(last_row, 1).Value = null;
                        ws.Cell(last_row, 2).Value = item_2.salary_person;
                        ws.Cell(last_row, 3).Value = item_2.regular_wages_person;
                        ws.Cell(last_row, 4).Value = item_2.temporary_wages_person;
                        ws.Cell(last_row, 5).Value = item_2.government_employee;
                        ws.Cell(last_row, 6).Value = item_2.compensation_operating_budget;
                        ws.Cell(last_row, 7).Value = item_2.cost_operating_budget;
                        ws.Cell(last_row, 8).Value = item_2.material_cost_operating_budget;
                        ws.Cell(last_row, 9).Value = item_2.utility_bill_operating_budget;
                        ws.Cell(last_row, 10).Value = item_2.cost_equipment;
                        ws.Cell(last_row, 11).Value = item_2.land_building;
                        ws.Cell(last_row, 14).Value = item_2.compensation_operating_expenses;
                        ws.Cell(last_row, 15).Value = item_2.cost_operating_expenses;
                        ws.Cell(last_row, 16).Value = item_2.material_cost_operating_expenses;
                        ws.Cell(last_row, 17).Value = item_2.utility_bill_operating_expenses;

                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 1), ws.Cell(last_row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 5)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 6), ws.Cell(last_row, 9)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 10), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 2), ws.Cell(last_row, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(last_row, 14), ws.Cell(last_row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 1).Style.Border.TopBorder = XLBorderStyleValues.None;
                        ws.Cell(last_row, 1).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 13).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 18).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 19).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        ws.Cell(last_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(last_row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        last_row++;
                    }
                }
            }

            // SaveAs writes the whole workbook into the memory stream. ToArray copies the bytes
            // out, so the array passed to File stays valid after the using block disposes the
            // stream.
            using (var stream = new MemoryStream())
            {
                wb.SaveAs(stream);
                var conten = stream.ToArray();
                return File(conten, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "budget_government_allocate.xlsx");
            }
        }

        /// <summary>
        /// Builds the type 1 or type 2 list from the posted national_budget_list. Each report_type
        /// rewrites budget_year as a heading, computes every row's total_amount and renders its own
        /// template. A report_type other than 1 or 2, or a format other than pdf, xls or xlsx, ends
        /// at the final Ok with an empty 200 response. This action has no Word output.
        /// </summary>
        [SwaggerOperation("1 รายการวัสดุ 2 รายการค่าใช้สอย")]
        [HttpPost("reports/national_budget_list/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetNationalBudgetListReport([FromRoute] string type, [FromBody] national_budget_list _nationalBudgetList)
        {
            // budget_year is overwritten with prefix + year + ")", so the template prints the
            // whole heading from that one field rather than the bare year.
            string text_1 = "รายการวัสดุ (คำของบประมาณรายจ่าย ปี ";
            string text_2 = "รายการค่าใช้สอย (คำของบประมาณรายจ่าย ปี ";

            if (_nationalBudgetList.report_type == 1)
            {
                _nationalBudgetList.budget_year = text_1 + _nationalBudgetList.budget_year + ")";

                foreach (var item in _nationalBudgetList.data)
                {
                    if (item != null)
                    {
                        // A type 1 row total is quantity times unit price, for example 10 × 150 =
                        // 1,500. Null entries in data are skipped.
                        item.total_amount = item.quantity * item.unit_price;
                    }
                }
            }

            if (_nationalBudgetList.report_type == 2)
            {
                _nationalBudgetList.budget_year = text_2 + _nationalBudgetList.budget_year + ")";

                foreach (var item2 in _nationalBudgetList.data)
                {
                    if (item2 != null)
                    {
                        // Type 2 also multiplies by quantity_month, for example 2 × 500 × 12 =
                        // 12,000.
                        item2.total_amount = item2.quantity * item2.unit_price * item2.quantity_month;
                    }
                }
            }

            // The one-element list becomes the national_budget_list data source for whichever
            // template is loaded below.
            List<national_budget_list> data = new List<national_budget_list> { _nationalBudgetList };

            //object for fastreport
            using Report report = new Report();

            // Type 2 uses national_budget_list_type2.frx. If its switch matches no format, control
            // leaves this block, the type 1 check below is false, and the method ends at the final
            // Ok.
            if (_nationalBudgetList.report_type == 2)
            {
                report.Load(_setting.report_path + "national_budget_list_type2.frx");
                report.RegisterData(data, "national_budget_list");
                report.Prepare();

                MemoryStream stream2 = new MemoryStream();

                switch (type)
                {
                    case "pdf":
                        PDFExport pdfExport = new PDFExport();
                        report.Export(pdfExport, stream2);
                        stream2.Seek(0, SeekOrigin.Begin);
                        return File(stream2, "application/pdf");

                    case "xls":
                    case "xlsx":
                        FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                        report.Export(exportXlsx, stream2);
                        stream2.Seek(0, SeekOrigin.Begin);
                        return File(stream2, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ค่าเช่าทรัพย์สิน.xlsx");
                }
            }

            // Type 1 uses national_budget_list.frx. Only one of the two blocks can run because
            // report_type holds a single value, so the shared report object is loaded once.
            if (_nationalBudgetList.report_type == 1)
            {
                report.Load(_setting.report_path + "national_budget_list.frx");
                report.RegisterData(data, "national_budget_list");
                report.Prepare();

                MemoryStream stream3 = new MemoryStream();

                switch (type)
                {
                    case "pdf":
                        PDFExport pdfExport = new PDFExport();
                        report.Export(pdfExport, stream3);
                        stream3.Seek(0, SeekOrigin.Begin);
                        return File(stream3, "application/pdf");

                    case "xls":
                    case "xlsx":
                        FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                        report.Export(exportXlsx, stream3);
                        stream3.Seek(0, SeekOrigin.Begin);
                        return File(stream3, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ค่าคณะกรรมการตรวจสอบพัสดุในงานจ้างก่อสร้าง.xlsx");
                }
            }

            // Reached for report types other than 1 or 2, and for unsupported formats in either
            // branch.
            return Ok();
        }

        /// <summary>
        /// Renders the posted insurance list through budget_progress_insurances.frx, after adding
        /// each row's total and its Thai month name. The formats offered are pdf and xls/xlsx, and
        /// any other segment returns an empty 200.
        /// </summary>
        [SwaggerOperation("ค่าประกันภัยรถยนต์ราชการ")]
        [HttpPost("reports/budget_progress_insurances/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetInsurancesListReport([FromRoute] string type, [FromBody] budget_progress_insurances insurances)
        {

            foreach (var item in insurances.data)
            {
                if (item != null)
                {

                    // The row total is amount plus car_act, for example 18,000 + 600 = 18,600.
                    item.total_amount = item.amount + item.car_act;
                }
                // Maps month numbers 1 to 12, in calendar order, to the Thai month names the
                // template prints. A value outside 1-12 leaves month_th as posted.
                switch (item.month)
                {
                    case 1:
                        item.month_th = "มกราคม";
                        break;
                    case 2:
                        item.month_th = "กุมภาพันธ์";
                        break;
                    case 3:
                        item.month_th = "มีนาคม";
                        break;
                    case 4:
                        item.month_th = "เมษายน";
                        break;
                    case 5:
                        item.month_th = "พฤษภาคม";
                        break;
                    case 6:
                        item.month_th = "มิถุนายน";
                        break;
                    case 7:
                        item.month_th = "กรกฎาคม";
                        break;
                    case 8:
                        item.month_th = "สิงหาคม";
                        break;
                    case 9:
                        item.month_th = "กันยายน";
                        break;
                    case 10:
                        item.month_th = "ตุลาคม";
                        break;
                    case 11:
                        item.month_th = "พฤศจิกายน";
                        break;
                    case 12:
                        item.month_th = "ธันวาคม";
                        break;
                }
            }

            List<budget_progress_insurances> data = new List<budget_progress_insurances> { insurances };

            //object for fastreport
            using Report report = new Report();
            report.Load(_setting.report_path + "budget_progress_insurances.frx");
            report.RegisterData(data, "budget_progress_insurances");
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
                    FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(exportXlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ค่าประกันภัยรถยนต์ราชการ.xlsx");
                default:
                    return Ok();
            }
        }


        /// <summary>
        /// Renders committee fee items through other_committee_fee.frx. Each item gets a sequential
        /// label and a total summed from its detail rows, and total_all_amount on the body sums the
        /// item totals. Format handling matches the other template actions, and the xlsx download
        /// name is fixed.
        /// </summary>
        [SwaggerOperation("ค่าคณะกรรมการตรวจสอบพัสดุในงานจ้างก่อสร้าง,ค่าคณะกรรมการอื่น ๆ")]
        [HttpPost("reports/parcel_inspection_committee/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetCommitteeReport([FromRoute] string type, [FromBody] parcel_inspection_committee committee)
        {
            // The counter starts at 1 and follows the order of committee.data, so labels depend on
            // position. The third item is labelled with 3 whatever its list held in the request.
            int i = 1;

            foreach (var item in committee.data)
            {
                item.list = "รายการ " + i;
                i++;

                foreach (var item2 in item.data_detail)
                {
                    if (item2 != null)
                    {
                        // The detail total multiplies four factors, for example quantity 1 ×
                        // quantity_person 5 × quantity_work 2 × amount 1,200 = 12,000.
                        item2.total_amount = item2.quantity * item2.quantity_person * item2.quantity_work * item2.amount;
                    }
                }
                // Null detail entries are filtered out before summing, so they add nothing to the
                // item total.
                item.total_amount = item.data_detail.Where(d => d != null).Sum(d => d.total_amount);

                // Recomputed on every pass of the outer loop. After the final pass every item's
                // total_amount has been set, so the value kept is the sum of all item totals;
                // items of 12,000 and 8,000 give 20,000. With no items the loop never runs, and
                // total_all_amount keeps its posted value.
                decimal? total_all_amount = committee.data.Sum(d => d.total_amount);
                committee.total_all_amount = total_all_amount;
            }


            List<parcel_inspection_committee> data = new List<parcel_inspection_committee> { committee };

            //object for fastreport
            using Report report = new Report();
            // Loads other_committee_fee.frx and registers the data under
            // parcel_inspection_committee, which is the name the template must bind to.
            report.Load(_setting.report_path + "other_committee_fee.frx");
            report.RegisterData(data, "parcel_inspection_committee");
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
                    FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(exportXlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "national_budget_list.xlsx");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders design service fees through design_services.frx, reusing the
        /// parcel_inspection_committee model. Each detail's amount is derived as a percentage of
        /// its quantity fields. Items get sequential labels and summed totals, and the body gets
        /// the grand total. Format handling matches the other template actions.
        /// </summary>
        [SwaggerOperation("ค่าจ้างให้บริการงานจ้างออกแบบ")]
        [HttpPost("reports/design_services/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDesignServicesReport([FromRoute] string type, [FromBody] parcel_inspection_committee committee)
        {
            int i = 1;
            // The percent sign is appended to quantity_work for display, and the divisor 100 turns
            // that percentage into a fraction.
            string unit = "%";
            int hundred = 100;

            foreach (var item in committee.data)
            {
                item.list = "รายการ " + i;
                i++;

                foreach (var item2 in item.data_detail)
                {
                    if (item2 != null)
                    {
                        // unit is overwritten with the percentage text, so quantity_work 5 gives
                        // "5%".
                        item2.unit = item2.quantity_work + unit;
                        // amount is overwritten with quantity × quantity_person × quantity_work /
                        // 100, discarding whatever was posted. For example, 2,000,000 × 1 × 5 /
                        // 100 = 100,000.
                        item2.amount = ((item2.quantity * item2.quantity_person * item2.quantity_work) / hundred);
                    }
                }
                // The item total is the sum of the detail amounts just computed.
                decimal? total_amount = item.data_detail.Sum(d => d.amount);
                item.total_amount = total_amount;

                // As in the committee report, this is recomputed on each pass and is final after
                // the last item.
                decimal? total_all_amount = committee.data.Sum(d => d.total_amount);
                committee.total_all_amount = total_all_amount;
            }

            List<parcel_inspection_committee> data = new List<parcel_inspection_committee> { committee };

            //object for fastreport
            using Report report = new Report();
            // Registers under the same data source name as the committee report, since both
            // actions use the parcel_inspection_committee model.
            report.Load(_setting.report_path + "design_services.frx");
            report.RegisterData(data, "parcel_inspection_committee");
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
                    FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(exportXlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ค่าจ้างให้บริการงานจ้างออกแบบ.xlsx");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders meal cost rows through meal_costs_outside.frx. topic_type 1 or 2 sets one of two
        /// topic headings, and any other value leaves topic as posted. Each row total is day ×
        /// person × amount, and the body receives column sums of day, person, amount and total.
        /// This action shares the C# name GetDesignServicesReport with the design-services action.
        /// The two are overloads, told apart by parameter type and reached through different
        /// routes.
        /// </summary>
        [SwaggerOperation("ค่าอาหารทำการนอกเวลา 1 วันทำการปกติ 2 วันหยุดราชการ")]
        [HttpPost("reports/meal_costs_outside/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDesignServicesReport([FromRoute] string type, [FromBody] meal_costs_outside mealCostsOutsides)
        {

            // ToList copies the element references into a new list. The elements are classes,
            // since their properties are assigned inside foreach, so the totals set through data
            // below are visible when this list is summed later.
            var total_amount = mealCostsOutsides.data.ToList();

            if (mealCostsOutsides.topic_type == 1)
            {
                mealCostsOutsides.topic = "วันทำการปกติ";
            }

            if (mealCostsOutsides.topic_type == 2)
            {
                mealCostsOutsides.topic = "วันหยุดราชการ";
            }

            foreach (var item in mealCostsOutsides.data)
            {
                // Example: day 3 × person 10 × amount 120 = 3,600.
                item.total_amount = item.day * item.person * item.amount;
            }
            // These are plain column sums of each factor; for example, rows with day 3 and 2 give
            // 5. They are not the factors of the grand total, which is summed separately below.
            decimal? day = mealCostsOutsides.data.Sum(d => d.day);
            decimal? person = mealCostsOutsides.data.Sum(d => d.person);
            decimal? amount = mealCostsOutsides.data.Sum(d => d.amount);
            // Sums the row totals through the list copy, which holds the same objects and so sees
            // the values just computed. Rows of 3,600 and 2,400 give 6,000.
            decimal? total_amount2 = total_amount.Sum(f => f.total_amount);

            mealCostsOutsides.day = day;
            mealCostsOutsides.person = person;
            mealCostsOutsides.amount = amount;
            mealCostsOutsides.total_amount = total_amount2;

            List<meal_costs_outside> data = new List<meal_costs_outside> { mealCostsOutsides };

            //object for fastreport
            using Report report = new Report();
            report.Load(_setting.report_path + "meal_costs_outside.frx");
            report.RegisterData(data, "meal_costs_outside");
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
                    FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(exportXlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ค่าอาหารทำการนอกเวลา.xlsx");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders one of three expense kinds chosen by topic_type 1, 2 or 3. The topic sets the
        /// heading, the two column captions and the way each row total is computed, and the body
        /// then receives column sums. Type 1 renders expense_allowance.frx. Every other value
        /// renders expense.frx, including values outside 1-3, whose rows keep their posted totals.
        /// </summary>
        [SwaggerOperation("ค่าเบี้ยเลี้ยง ที่พัก พาหนะ")]
        [HttpPost("reports/expense/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetExpenseReport([FromRoute] string type, [FromBody] expense _expense)
        {
            // A list copy over the same row objects, summed for the grand total after the
            // per-topic loops have set each row's total.
            var total_amount = _expense.data.ToList();

            //TEXT OBJ
            if (_expense.topic_type == 1)
            {
                // text_1 and text_2 are column captions read by the template, and they change with
                // the topic because the factors differ.
                _expense.topic = "ค่าเบี้ยเลี้ยง";
                _expense.text_1 = "จำนวนเงิน/วัน";
                _expense.text_2 = "จำนวน (วัน)";

                foreach (var item in _expense.data)
                {
                    // Type 1 multiplies four factors, for example 240 × 3 × 2 × 1 = 1,440.
                    item.total_amount = item.quantity_1 * item.quantity_2 * item.quantity_3 * item.quantity_4;
                }
            }

            if (_expense.topic_type == 2)
            {
                _expense.topic = "ค่าเช่าที่พัก";
                _expense.text_1 = "จำนวนเงิน/คน/คืน";
                _expense.text_2 = "จำนวนวัน";

                foreach (var item2 in _expense.data)
                {
                    // Types 2 and 3 multiply only the first three quantities. quantity_4 plays no
                    // part in their totals but is still summed into the body below.
                    item2.total_amount = item2.quantity_1 * item2.quantity_2 * item2.quantity_3;
                }
            }

            if(_expense.topic_type == 3)
            {
                _expense.topic = "ค่าพาหนะ";
                _expense.text_1 = "จำนวนเงิน";
                _expense.text_2 = "จำนวนครั้ง";

                foreach (var item3 in _expense.data)
                {
                    // Example: 500 × 2 × 4 = 4,000.
                    item3.total_amount = item3.quantity_1 * item3.quantity_2 * item3.quantity_3;
                }
            }

            //SUM OBJ
            decimal? sum_quantity_1 = _expense.data.Sum(d => d.quantity_1);
            // Body-level sums of each quantity column over all rows; for example, quantity_1
            // values 240 and 300 give 540.
            decimal? sum_quantity_2 = _expense.data.Sum(d => d.quantity_2);
            decimal? sum_quantity_3 = _expense.data.Sum(d => d.quantity_3);
            decimal? sum_quantity_4 = _expense.data.Sum(d => d.quantity_4);
            // Summed from the list copy, which shares the row objects updated above. For a
            // topic_type outside 1-3 these are the posted row totals.
            decimal? total_amount2 = total_amount.Sum(f => f.total_amount);

            _expense.quantity_1 = sum_quantity_1;
            _expense.quantity_2 = sum_quantity_2;
            _expense.quantity_3 = sum_quantity_3;
            _expense.quantity_4 = sum_quantity_4;
            _expense.total_amount = total_amount2;

            List<expense> data = new List<expense> { _expense };

            //object for fastreport
            using Report report = new Report();

            // Type 1 renders expense_allowance.frx. If the format matches neither case the switch
            // exits, the != 1 check below is false for this type, and the method ends at the final
            // Ok.
            if (_expense.topic_type == 1)
            {
                report.Load(_setting.report_path + "expense_allowance.frx");
                report.RegisterData(data, "expense");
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
                        FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                        report.Export(exportXlsx, stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ค่าเบี้ยเลี้ยง.xlsx");
                }
            }


            // Every other topic type, not only 2 and 3, uses expense.frx with the same data source
            // name.
            if (_expense.topic_type != 1)
            {
                report.Load(_setting.report_path + "expense.frx");
                report.RegisterData(data, "expense");
                report.Prepare();

                MemoryStream stream2 = new MemoryStream();

                switch (type)
                {
                    case "pdf":
                        PDFExport pdfExport = new PDFExport();
                        report.Export(pdfExport, stream2);
                        stream2.Seek(0, SeekOrigin.Begin);
                        return File(stream2, "application/pdf");

                    case "xls":
                    case "xlsx":
                        FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                        report.Export(exportXlsx, stream2);
                        stream2.Seek(0, SeekOrigin.Begin);
                        return File(stream2, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ค่าใช้สอย.xlsx");
                }
            }

            // Reached only when the format is not pdf, xls or xlsx.
            return Ok();
        }

        /// <summary>
        /// Renders the education-material calculation form through material_edu_cal_form.frx.
        /// Within each item, detail rows of topic_type 2 get running numbers, and the body's
        /// total_amount becomes the sum of the items' posted amounts. No amounts are computed here.
        /// </summary>
        [SwaggerOperation("แบบคำนวณค่าวัสดุการศึกษา")]
        [HttpPost("reports/material_edu_cal_form/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetCalFormReport([FromRoute] string type, [FromBody] material_edu_cal_form calForm)
        {

            foreach (var item in calForm.data)
            {
                // The counter restarts for every item, so numbering is per item. For example,
                // details with topic_type 1, 2, 2, 1, 2 receive no 1, 2 and 3 on the second, third
                // and fifth rows, and the others keep their posted no.
                int i = 1;

                foreach (var item2 in item.data_detail)
                {

                    if (item2.topic_type == 2)
                    {
                        item2.no = i.ToString();
                        i++;
                    }
                    // The sum uses the item amounts as posted rather than the details, so every
                    // pass gives the same value. It is assigned only when some item has at least
                    // one detail; otherwise total_amount keeps its posted value.
                    calForm.total_amount = calForm.data.Sum(d => d.amount);
                }
            }
            List<material_edu_cal_form> data = new List<material_edu_cal_form> { calForm };

            //object for fastreport
            using Report report = new Report();
            report.Load(_setting.report_path + "material_edu_cal_form.frx");
            report.RegisterData(data, "material_edu_cal_form");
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
                    FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(exportXlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "แบบคำนวณค่าวัสดุการศึกษา.xlsx");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders construction supervision costs through control_cost_construction.frx. topic_type
        /// 1 or 2 picks one of two headings, and any other value leaves topic as posted. Each row
        /// total is quantity_day × quantity_person × amount. Unlike the other cost reports, no
        /// body-level sum is computed here.
        /// </summary>
        [SwaggerOperation("ค่าควบคุมงานก่อสร้าง")]
        [HttpPost("reports/control_cost_construction/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetConstructionReport([FromRoute] string type, [FromBody] control_cost_construction _expense)
        {

            //TEXT OBJ
            if (_expense.topic_type == 1)
            {
                _expense.topic = "ค่าควบคุมงานก่อสร้าง (หัวหน้าควบคุมงานก่อสร้าง)";
            }

            if (_expense.topic_type == 2)
            {
                _expense.topic = "ค่าควบคุมงานก่อสร้าง (ผู้ปฏิบัติการ)";
            }

            foreach (var item in _expense.data)
            {
                // Example: 30 days × 2 people × 500 = 30,000.
                item.total_amount = item.quantity_day * item.quantity_person * item.amount;
            }

            List<control_cost_construction> data = new List<control_cost_construction> { _expense };

            //object for fastreport
            using Report report = new Report();
            report.Load(_setting.report_path + "control_cost_construction.frx");
            report.RegisterData(data, "control_cost_construction");
            report.Prepare();

            MemoryStream stream = new MemoryStream();

            // Same format handling as the other template actions: pdf, or xls/xlsx under a fixed
            // download name, while unknown formats return an empty 200.
            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                case "xlsx":
                    FastReport.Export.OoXML.Excel2007Export exportXlsx = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(exportXlsx, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "ค่าควบคุมงานก่อสร้าง.xlsx");
                default:
                    return Ok();
            }
        }

    }
}
