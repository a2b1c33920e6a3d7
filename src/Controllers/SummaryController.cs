/*
 * Serves POST report endpoints that turn a JSON body describing budget and procurement plans into
 * a downloadable file. Each action takes one of two paths. It either draws a spreadsheet cell by
 * cell with ClosedXML, or it loads a FastReport template, registers the body as a one-item list,
 * prepares it and exports it in the format named by the {type} route segment. Several actions
 * first rewrite the body in place, adding totals, clearing row numbers or setting "P" markers, so
 * the template only prints values. The only state they share is the injected Setting, whose
 * report_path prefixes every template and logo file name.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using ClosedXML.Excel;
using Microsoft.Extensions.Configuration;
using Microsoft.AspNetCore.Http;
using braberio.Models;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.Mht;
using FastReport.Export.Csv;
using FastReport.Export.OoXML;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// Groups every action of this controller under one tag in the generated Swagger document. It
    /// affects only the documentation, not routing; each action carries its own full route.
    /// </summary>
    [SwaggerTag("สำหรับรายงานสรุปแผนความต้องการ")]
    public class SummaryController : Controller
    {
        /// <summary>
        /// Injected configuration. Only report_path is read, and it is joined to file names by
        /// plain string concatenation, so it must end with a directory separator. For example,
        /// "/srv/reports/" + "mtef_plan.frx" gives "/srv/reports/mtef_plan.frx"; without the
        /// trailing separator the file name would be glued onto the folder name.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// The Setting instance comes from the dependency injection container. ASP.NET Core creates
        /// controllers per request, so this field is the controller's only state and nothing
        /// carries over between requests.
        /// </summary>
        public SummaryController(Setting setting)
        {
            this._setting = setting;
        }

        /// <summary>
        /// Single-year equipment summary. The ClosedXML worksheet is drawn in full first, and then
        /// the FastReport template is loaded and prepared as well. Which of the two is sent depends
        /// on type: "pdf", "mht" and "csv" export the template, "xlsx" and "xls" save the
        /// worksheet, and any other value returns an empty 200. Both the logo file and the .frx
        /// template must therefore be readable for every format.
        /// </summary>
        [SwaggerOperation("สรุปแผนความต้องการ รายการครุภัณฑ์")]
        [HttpPost]
        [Route("reports/summary_of_equipment/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSum1Report([FromRoute] String type, [FromBody] summary_of_equipment summary_of_equipments)
        {
            // RegisterData takes an enumerable, so the body is wrapped in a one-element list. The
            // template then sees a single record named summary_of_equipment and walks that
            // record's nested collections itself. With a null body the list holds one null entry.
            List<summary_of_equipment> lst = new List<summary_of_equipment>{
                summary_of_equipments
            };

            // The workbook exists only inside this block. For the xlsx branch its bytes are copied
            // out before the block ends; for the template branches it is built and then disposed
            // without being saved.
            using (var workbook = new XLWorkbook())
            {
                //***** Excel *****//
                var worksheet = workbook.Worksheets.Add("รายการก่อสร้างอาคาร");

                //*** Logo ***//
                var myLogo = this._setting.report_path + "Logo-TELSAZA.png";
                // The logo is loaded from report_path, and AddPicture fails if that file is
                // missing. Because this runs before the format switch, a missing logo breaks the
                // pdf, mht and csv outputs of this action too, not only the spreadsheet. The 0.3
                // scale keeps the image over the title rows.
                worksheet.AddPicture(myLogo)
                    .MoveTo(worksheet.Cell("A1"))
                    .Scale(0.3);

                //***** Header *****//
                //* A *//
                worksheet.Range("A4:A6").Merge().Value = "ลำดับความสำคัญ(1)";
                // The header block fills rows 4 to 6, and column A spans all three rows. Merge()
                // returns the merged range, so the label lands in its top-left cell A4. That is
                // why later font and wrap settings address A4 alone, while alignment and border
                // address the whole range.
                worksheet.Cell("A4").Style.Alignment.WrapText = true;

                worksheet.Range("A4:A6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A4:A6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                // On a range, OutsideBorder draws only the outline, so each merged header block
                // gets a single box rather than a grid of inner lines.
                worksheet.Range("A4:A6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Font settings go only to the anchor cell. A merged block displays the content
                // and format of its top-left cell, so styling A4 formats the whole label.
                worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A4").Style.Font.FontSize = 14;

                //* B *//
                worksheet.Range("B4:B6").Merge().Value = "รายการ";
                // Column B holds the item text. Its merged block B4:B6 shows B4, so the styles set
                // on B4 decide how the label looks. The data rows later write each item's list
                // field into this column.
                worksheet.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("B4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B4").Style.Font.FontSize = 14;

                //* C *//
                worksheet.Range("C5:E5").Merge().Value = "ประเภทของครุภัณฑ์";
                // Row 5 carries one shared label across C to E, and row 6 below it holds the three
                // category subheaders. The cells above, C4:H4, get the year text only inside the
                // body check further down, so they stay blank when no body is sent.
                worksheet.Range("C5:E5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("C5:E5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("C5:E5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C5").Style.Font.FontSize = 11;

                // C6, D6 and E6 sit in columns only 5 wide, so WrapText lets each label break over
                // several lines inside its cell instead of spilling into the next column.
                worksheet.Range("C6").Value = "ทดแทนของเดิม";
                worksheet.Cell("C6").Style.Alignment.WrapText = true;
                worksheet.Cell("C6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("C6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("C6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("C6").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C6").Style.Font.FontSize = 11;

                worksheet.Range("D6").Value = "เพิ่มประสิทธิภาพ";
                worksheet.Cell("D6").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("D6").Style.Font.FontSize = 11;
                worksheet.Cell("D6").Style.Alignment.WrapText = true;
                worksheet.Cell("D6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("D6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("D6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The data loop writes type_1, type_2 and type_3 into columns 3, 4 and 5 in that
                // order. These three subheaders must keep the same left-to-right order as that
                // mapping, or the labels would sit over the wrong values.
                worksheet.Range("E6").Value = "ครุภัณฑ์ใหม่";
                worksheet.Cell("E6").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("E6").Style.Font.FontSize = 11;
                worksheet.Cell("E6").Style.Alignment.WrapText = true;
                worksheet.Cell("E6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("E6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("E6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                //* F *//
                worksheet.Range("F5:F6").Merge().Value = "หน่วยนับ";
                // Unit column F. Its label spans rows 5 and 6, and each data row writes data.unit
                // into column 6 beneath it.
                worksheet.Range("F5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("F5").Style.Font.FontSize = 12;
                worksheet.Range("F5:F6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("F5:F6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("F5:F6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                //* G *//
                worksheet.Range("G5:G6").Merge().Value = "จำนวน";
                // Quantity column G follows the same two-row merge as F; each data row writes
                // data.quantity into column 7.
                worksheet.Range("G5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("G5").Style.Font.FontSize = 12;
                worksheet.Range("G5:G6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("G5:G6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("G5:G6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Rotation is set on G5, the anchor of the merged G5:G6 block, so the quantity
                // label is drawn vertically in its width-10 column.
                worksheet.Range("G5").Style.Alignment.SetTextRotation(90);

                //* H *//
                worksheet.Range("H5:H6").Merge().Value = "ราคาต่อหน่วย";
                // Unit price column H; each data row writes unit_price into column 8,
                // right-aligned like the other money columns.
                worksheet.Range("H5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("H5").Style.Font.FontSize = 12;
                worksheet.Range("H5:H6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("H5:H6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("H5:H6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                //* I *//
                worksheet.Range("I4:M4").Merge().Value = "แผนความต้องการครุภัณฑ์";
                // I4:M4 spans the five plan-year columns. Below it, row 5 holds a shared money
                // label and row 6 holds the five budget-year headings, filled only when a body is
                // present. Those headings line up with price_1 to price_5 in columns 9 to 13 of
                // each data row.
                worksheet.Range("I4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("I4").Style.Font.FontSize = 14;
                worksheet.Range("I4:M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("I4:M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("I4:M4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("I5:M5").Merge().Value = "วงเงิน";
                worksheet.Range("I5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("I5").Style.Font.FontSize = 14;
                worksheet.Range("I5:M5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("I5:M5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("I5:M5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                //* N *//
                worksheet.Range("N4:N6").Merge().Value = "คำอธิบายความพร้อม/ประโยชน์ที่จะได้รับ";
                // Description column N spans all three header rows. It gets width 40, the same as
                // B, because both hold free text that wraps.
                worksheet.Range("N4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("N4").Style.Font.FontSize = 14;
                worksheet.Cell("N4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("N4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("N4:N6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Only the three header rows get a fixed height of 30 points. Data rows keep the
                // default height and depend on WrapText to show long text.
                worksheet.Row(4).Height = 30;
                worksheet.Row(5).Height = 30;
                worksheet.Row(6).Height = 30;

                // Column widths are set by index, 1 to 14 for A to N. Wide columns (B and N at 40)
                // hold text, the narrow 5s hold the three category marks, and 10 suits the
                // numbers.
                worksheet.Column(1).Width = 9;
                worksheet.Column(2).Width = 40;
                worksheet.Column(3).Width = 5;
                worksheet.Column(4).Width = 5;
                worksheet.Column(5).Width = 5;
                worksheet.Column(6).Width = 10;
                worksheet.Column(7).Width = 10;
                worksheet.Column(8).Width = 10;
                worksheet.Column(9).Width = 10;
                worksheet.Column(10).Width = 10;
                worksheet.Column(11).Width = 10;
                worksheet.Column(12).Width = 10;
                worksheet.Column(13).Width = 10;
                worksheet.Column(14).Width = 40;

                // no is the sheet row that the next item will be written to. It starts at 7,
                // directly below header rows 4 to 6. running is the 1-based number shown in column
                // A. Both advance once per item, so item k lands on row 6+k with number k; the
                // third item, for example, goes to row 9 showing 3.
                int no = 7;
                int running = 1;

                // The title lines, the year cell and the budget-year headings all read the body,
                // so they are written only when it is non-null. With a null body the sheet keeps
                // only the logo and the fixed headers. Inside this block, data must itself be
                // non-null or the foreach throws.
                if (summary_of_equipments != null)
                {
                    // Both title strings are built by concatenation. In C#, a null field in a
                    // concatenation becomes an empty string, so a missing field leaves a gap in
                    // the text rather than throwing.
                    string year_name = "ปีงบประมาณ " + summary_of_equipments.academic_year_name_th + " " + summary_of_equipments.header_name;
                    string agency_name = "หน่วยงาน/คณะ " + summary_of_equipments.agency_name_th + " พื้นที่ " + summary_of_equipments.location;

                    // Rows 1 to 3 are each merged across A:N to form centered title lines. The
                    // following calls repeat Merge() on the same address only to reach that range
                    // again and set its alignment.
                    worksheet.Range("A1:N1").Merge().Value = "สรุปแผนความต้องการ รายการก่อสร้างอาคารหรือสิ่งก่อสร้างและปรับปรุงซ่อมแซมต่อเติม ของสถาบันตัวอย่าง";
                    worksheet.Range("A1:N1").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("A1:N1").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    worksheet.Range("A2:N2").Merge().Value = year_name;
                    worksheet.Range("A2:N2").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("A2:N2").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    worksheet.Range("A3:N3").Merge().Value = agency_name;
                    worksheet.Range("A3:N3").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("A3:N3").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    // Bold, size 16 and the font apply to A1:A3. These are the anchor cells of the
                    // three merged title rows, so the whole width of each title line is formatted.
                    worksheet.Range("A1:A3").Style.Font.Bold = true;
                    worksheet.Range("A1:A3").Style.Font.FontSize = 16;
                    worksheet.Range("A1:A3").Style.Font.FontName = "TH SarabunPSK";

                    // C4:H4 sits above the category, unit, quantity and price columns. It shows
                    // the fixed label followed by academic_year.
                    worksheet.Range("C4:H4").Merge().Value = "ปี " + summary_of_equipments.academic_year;
                    worksheet.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("C4").Style.Font.FontSize = 14;
                    worksheet.Range("C4:H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("C4:H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("C4:H4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("I6").Value = summary_of_equipments.budget_year_1;
                    worksheet.Cell("I6").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("I6").Style.Font.FontSize = 12;
                    worksheet.Cell("I6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("I6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("I6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("J6").Value = summary_of_equipments.budget_year_2;
                    worksheet.Cell("J6").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("J6").Style.Font.FontSize = 12;
                    worksheet.Cell("J6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("J6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("J6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("K6").Value = summary_of_equipments.budget_year_3;
                    worksheet.Cell("K6").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("K6").Style.Font.FontSize = 12;
                    worksheet.Cell("K6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("K6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("K6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("L6").Value = summary_of_equipments.budget_year_4;
                    worksheet.Cell("L6").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("L6").Style.Font.FontSize = 12;
                    worksheet.Cell("L6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("L6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("L6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("M6").Value = summary_of_equipments.budget_year_5;
                    worksheet.Cell("M6").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("M6").Style.Font.FontSize = 12;
                    worksheet.Cell("M6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("M6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("M6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    //*** Data ***//
                    foreach (var data in summary_of_equipments.data)
                    {
                        // Each element of data becomes one sheet row. Column A gets running and
                        // then running advances, so the numbers are continuous and do not come
                        // from the body. Columns 2 to 14 copy list, type_1 to type_3, unit,
                        // quantity, unit_price, price_1 to price_5 and description, in that order,
                        // matching the headers above.
                        worksheet.Cell(no, 1).Value = running;
                        running++;
                        worksheet.Cell(no, 2).Value = data.list;
                        worksheet.Cell(no, 3).Value = data.type_1;
                        worksheet.Cell(no, 4).Value = data.type_2;
                        worksheet.Cell(no, 5).Value = data.type_3;
                        worksheet.Cell(no, 6).Value = data.unit;
                        worksheet.Cell(no, 7).Value = data.quantity;
                        worksheet.Cell(no, 8).Value = data.unit_price;
                        worksheet.Cell(no, 9).Value = data.price_1;
                        worksheet.Cell(no, 10).Value = data.price_2;
                        worksheet.Cell(no, 11).Value = data.price_3;
                        worksheet.Cell(no, 12).Value = data.price_4;
                        worksheet.Cell(no, 13).Value = data.price_5;
                        worksheet.Cell(no, 14).Value = data.description;


                        // Each cell of the row gets its own thin outline. This draws a full grid
                        // across the row, unlike the range-level OutsideBorder in the header,
                        // which boxes only the outer edge.
                        worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Font, size 11, wrapping and vertical centering are shared by all 14
                        // cells of the row, so they are set once on the A:N range of the current
                        // row. Horizontal alignment differs by column, so it is set cell by cell
                        // below.
                        worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 14)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 14)).Style.Font.FontSize = 11;
                        worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 14)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        // Alignment by column: the number, category, unit and quantity columns are
                        // centered, the text columns B and N are left-aligned, and the money
                        // columns H to M are right-aligned.
                        worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                        // The row advances only after every value and style for the current row
                        // has been written, because all the calls above address row no.
                        no++;
                    }
                }

                //Report***
                using Report report = new Report();
                // The template file name is appended to report_path, and Load fails if that file
                // is missing. This step runs for every type, including xlsx, whose output never
                // uses the template.
                report.Load(this._setting.report_path + "summary_of_equipment.frx");
                // The name given here must match the data source name used inside the .frx
                // template. If it does not, the template's bands find no rows to print.
                report.RegisterData(lst, "summary_of_equipment");
                // Prepare runs the template against the registered list and builds the report
                // pages in memory. Every Export call below reads these prepared pages, so Prepare
                // must run first.
                report.Prepare();

                // The stream is not placed in a using block. File(stream, ...) returns a
                // FileStreamResult, and ASP.NET Core disposes that stream after writing the
                // response.
                MemoryStream stream = new MemoryStream();

                // The route value is compared exactly and case-sensitively. "PDF", for example,
                // matches no branch and falls through to the empty OK.
                switch (type)
                {
                    case "pdf":
                        PDFExport export_pdf = new PDFExport();
                        // Export leaves the stream position at the end of the written data, so the
                        // next line rewinds to 0. Without the rewind the response would start at
                        // the end and send an empty body.
                        report.Export(export_pdf, stream);
                        stream.Seek(0, System.IO.SeekOrigin.Begin);
                        return this.File(stream, "application/pdf");
                    // MHT output is a single web-archive document. It is sent as multipart/related
                    // with no download file name, so the browser chooses how to show it.
                    case "mht":
                        MHTExport export_mht = new MHTExport();
                        report.Export(export_mht, stream);
                        stream.Seek(0, System.IO.SeekOrigin.Begin);
                        return this.File(stream, "multipart/related");
                    case "csv":
                        // CSV output comes from the same prepared pages, exported as text/csv.
                        // Like the pdf and mht branches, it sets no file name.
                        CSVExport export_csv = new CSVExport();
                        report.Export(export_csv, stream);
                        stream.Seek(0, System.IO.SeekOrigin.Begin);
                        return this.File(stream, "text/csv");
                    // "xlsx" and "xls" share this branch. Both save the ClosedXML workbook in Open
                    // XML format, so an "xls" request still receives xlsx content with the xlsx
                    // MIME type and an .xlsx name.
                    case "xlsx":
                    case "xls":
                        workbook.SaveAs(stream);
                        // ToArray copies the entire buffer whatever the current position, so no
                        // rewind is needed. The returned bytes stay valid after the stream and
                        // workbook are disposed.
                        var byteArray = stream.ToArray();
                        // The server's local time, formatted as 14 digits from year down to
                        // seconds, goes into the file name. Two requests in the same second
                        // receive the same name.
                        var timeGenerate = DateTime.Now.ToString("yyyyMMddHHmmss");
                        return this.File(byteArray, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "equipments_" + timeGenerate + ".xlsx");
                    default:
                        // An unknown type returns 200 with no body, and this happens only after
                        // the worksheet and the report have both been built.
                        return this.Ok();
                }
            }
        }

        /// <summary>
        /// Five-year equipment sheet, built with ClosedXML only. The type route value is not read
        /// here, so every request receives the xlsx workbook. The body is a four-level tree:
        /// header_data, then data, then data, then data. Each of the first three levels can add a
        /// colored subtotal row, and only the fourth level adds numbered item rows, across 16
        /// columns A to P.
        /// </summary>
        [SwaggerOperation("สรุปแผนความต้องการ รายการครุภัณฑ์ 5 ปี")]
        [HttpPost]
        [Route("reports/summary_of_equipment_five_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetEquipmentReport([FromRoute] String type, [FromBody] summary_of_equipment_five_year summary_of_equipments)
        {

            // The workbook is disposed when this block ends, after the saved bytes have been
            // copied into the response.
            using (var workbook = new XLWorkbook())
            {
                //***** Excel *****//
                var worksheet = workbook.Worksheets.Add("รายการครุภัณฑ์");

                //*** Logo ***//
                var myLogo = this._setting.report_path + "Logo-TELSAZA.png";
                // The logo is scaled by 0.27 and placed at A1. Row 1 is later set to 60 points, so
                // the logo and the one-line title share that row.
                worksheet.AddPicture(myLogo)
                    .MoveTo(worksheet.Cell("A1"))
                    .Scale(0.27);

                //* A1 *//
                worksheet.Range("A1:P1").Merge().Value = "สรุปแผนความต้องการ รายการครุภัณฑ์ ของสถาบันตัวอย่าง ปีงบประมาณ" + summary_of_equipments?.budget_year;
                // The title spans A:P. It is written before the body null check and reads
                // budget_year through ?., so a null body still yields the title with nothing
                // appended.
                worksheet.Range("A1:P1").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A1:P1").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                // Bold, size 16 and the font are set on A1, the anchor of the merged title row.
                worksheet.Cell("A1").Style.Font.Bold = true;
                worksheet.Cell("A1").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A1").Style.Font.FontSize = 16;

                //***** Header *****//
                //* A *//
                worksheet.Range("A2:A4").Merge().Value = "ลำดับความสำคัญ(1)";
                // The header has the same shape as the single-year sheet but sits two rows higher,
                // in rows 2 to 4 instead of 4 to 6, because the title here takes one row instead
                // of three.
                worksheet.Cell("A2").Style.Alignment.WrapText = true;
                worksheet.Range("A2:A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A2:A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A2:A4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A2").Style.Font.FontSize = 14;

                //* B *//
                worksheet.Range("B2:B4").Merge().Value = "รายการ";
                // Column B spans rows 2 to 4 and holds the row labels. Subtotal rows write their
                // group name here, and item rows write list.
                worksheet.Cell("B2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("B2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("B2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("B2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B2").Style.Font.FontSize = 14;

                //* C *//
                worksheet.Range("C3:E3").Merge().Value = "ประเภทของครุภัณฑ์";
                // C3:E3 carries the shared category label, and C4 to E4 hold the three category
                // subheaders. Item rows fill columns 3 to 5 with type_1 to type_3, while subtotal
                // rows leave them null.
                worksheet.Range("C3:E3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("C3:E3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("C3:E3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("C3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C3").Style.Font.FontSize = 11;

                // C4, D4 and E4 wrap their text because columns 3 to 5 are only 5 wide.
                worksheet.Range("C4").Value = "ทดแทนของเดิม";
                worksheet.Cell("C4").Style.Alignment.WrapText = true;
                worksheet.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("C4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C4").Style.Font.FontSize = 11;

                worksheet.Range("D4").Value = "เพิ่มประสิทธิภาพ";
                worksheet.Cell("D4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("D4").Style.Font.FontSize = 11;
                worksheet.Cell("D4").Style.Alignment.WrapText = true;
                worksheet.Cell("D4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("D4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("D4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("E4").Value = "ครุภัณฑ์ใหม่";
                worksheet.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("E4").Style.Font.FontSize = 11;
                worksheet.Cell("E4").Style.Alignment.WrapText = true;
                worksheet.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("E4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                //* F *//
                worksheet.Range("F3:F4").Merge().Value = "หน่วยนับ";
                // F3:F4 heads the unit column. Only item rows fill column 6; subtotal rows set it
                // to null.
                worksheet.Range("F3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("F3").Style.Font.FontSize = 12;
                worksheet.Range("F3:F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("F3:F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("F3:F4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                //* G *//
                worksheet.Range("G3:G4").Merge().Value = "จำนวน";
                // G3:G4 heads the quantity column, and its label is rotated a few lines below.
                // Only item rows write quantity into column 7.
                worksheet.Range("G3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("G3").Style.Font.FontSize = 12;
                worksheet.Range("G3:G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("G3:G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("G3:G4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Range("G3").Style.Alignment.SetTextRotation(90);

                //* H *//
                worksheet.Range("H3:H4").Merge().Value = "ราคาต่อหน่วย";
                // H3:H4 heads unit price. Unlike unit and quantity, column 8 is filled on subtotal
                // rows as well, using each level's own unit_price.
                worksheet.Range("H3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("H3").Style.Font.FontSize = 12;
                worksheet.Range("H3:H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("H3:H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("H3:H4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                //* I *//
                worksheet.Range("I2:M2").Merge().Value = "แผนความต้องการครุภัณฑ์";
                // I2:M2 and I3:M3 stack two labels above the five budget-year cells in row 4, I4
                // to M4. These line up with price_1 to price_5, which every row type writes into
                // columns 9 to 13.
                worksheet.Range("I2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("I2").Style.Font.FontSize = 14;
                worksheet.Range("I2:M2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("I2:M2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("I2:M2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("I3:M3").Merge().Value = "วงเงิน";
                worksheet.Range("I3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("I3").Style.Font.FontSize = 14;
                worksheet.Range("I3:M3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("I3:M3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("I3:M3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                //* N *//
                worksheet.Cell("N4").Value = "วงเงิน";
                // N4 and O4 are the two subheaders under the merged N2:O3 quotation block, which
                // is written only when a body is present. Item rows put amount into column 14 and
                // company into column 15; subtotal rows leave both null.
                worksheet.Cell("N4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("N4").Style.Font.FontSize = 12;
                worksheet.Cell("N4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("N4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("N4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("O4").Value = "ชื่อบริษัท";
                worksheet.Cell("O4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("O4").Style.Font.FontSize = 12;
                worksheet.Cell("O4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("O4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("O4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("P2:P4").Merge().Value = "คำอธิบายความพร้อม/ประโยชน์ที่จะได้รับ";
                // P2:P4 heads the description column. It is given width 50 and wrapping because
                // item rows write free text there.
                worksheet.Cell("P2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("P2").Style.Font.FontSize = 14;
                worksheet.Cell("P2").Style.Alignment.WrapText = true;
                worksheet.Cell("P2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("P2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("P2:P4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Only row 1 gets a fixed height, 60 points, so the logo and title fit. Header
                // rows 2 to 4 keep the default height.
                worksheet.Row(1).Height = 60;

                // Widths for columns 1 to 16 (A to P). Text columns B and P are wide, the category
                // columns 3 to 5 are narrow, and every number column is 10.
                worksheet.Column(1).Width = 8;
                worksheet.Column(2).Width = 40;
                worksheet.Column(3).Width = 5;
                worksheet.Column(4).Width = 5;
                worksheet.Column(5).Width = 5;
                worksheet.Column(6).Width = 10;
                worksheet.Column(7).Width = 10;
                worksheet.Column(8).Width = 10;
                worksheet.Column(9).Width = 10;
                worksheet.Column(10).Width = 10;
                worksheet.Column(11).Width = 10;
                worksheet.Column(12).Width = 10;
                worksheet.Column(13).Width = 10;
                worksheet.Column(14).Width = 10;
                worksheet.Column(15).Width = 10;
                worksheet.Column(16).Width = 50;

                // Rows are written from row 5, directly below header rows 2 to 4. no advances for
                // every row written, subtotal rows included. running advances only on item rows,
                // so column A numbers items continuously across the whole sheet rather than
                // restarting in each group.
                int no = 5;
                int running = 1;

                // The year header, the budget-year cells, the quotation block and all data rows
                // depend on the body. Without a body, only the logo, title and fixed headers
                // appear.
                if (summary_of_equipments != null)
                {
                    // C2:H2 shows the fixed label with academic_year, directly above the category,
                    // unit, quantity and price headers.
                    worksheet.Range("C2:H2").Merge().Value = "ปี " + summary_of_equipments.academic_year;
                    worksheet.Cell("C2").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("C2").Style.Font.FontSize = 14;
                    worksheet.Range("C2:H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("C2:H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("C2:H2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // I4 to M4 take budget_year_1 to budget_year_5. Each must match the price_n
                    // written into the same column below.
                    worksheet.Cell("I4").Value = summary_of_equipments.budget_year_1;
                    worksheet.Cell("I4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("I4").Style.Font.FontSize = 12;
                    worksheet.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("I4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("J4").Value = summary_of_equipments.budget_year_2;
                    worksheet.Cell("J4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("J4").Style.Font.FontSize = 12;
                    worksheet.Cell("J4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("J4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("J4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                    worksheet.Cell("K4").Value = summary_of_equipments.budget_year_3;
                    worksheet.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("K4").Style.Font.FontSize = 12;
                    worksheet.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("K4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                    worksheet.Cell("L4").Value = summary_of_equipments.budget_year_4;
                    worksheet.Cell("L4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("L4").Style.Font.FontSize = 12;
                    worksheet.Cell("L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("L4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("L4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("M4").Value = summary_of_equipments.budget_year_5;
                    worksheet.Cell("M4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("M4").Style.Font.FontSize = 12;
                    worksheet.Cell("M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("M4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // N2:O3 is a two-by-two merge showing the quotation label with academic_year.
                    // Its anchor N2 gets the font and wrapping, because the merged area displays
                    // N2.
                    worksheet.Range("N2:O3").Merge().Value = "ใบเสนอราคาครุภัณฑ์ ปี " + summary_of_equipments.academic_year;
                    worksheet.Cell("N2").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("N2").Style.Font.FontSize = 14;
                    worksheet.Range("N2:O3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("N2:O3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("N2:O3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell("N2").Style.Alignment.WrapText = true;

                    //*** Data ***//
                    foreach (var header in summary_of_equipments.header_data)
                    {

                        // A header adds its own row only when color is 1 or 2. Other color values
                        // add no row for that header, but its nested data is still written. For
                        // example, a header with color 1, holding one faculty with color 3,
                        // holding one title with color 4 and two items, fills row 5 (header), 6
                        // (faculty), 7 (title), and 8 and 9 (items numbered 1 and 2).
                        if (header.color == 1)
                        {
                            // In a subtotal row, column A and the item-only columns 3 to 7 and 14
                            // to 16 are assigned null. Only the label in B, unit_price in 8 and
                            // price_1 to price_5 in 9 to 13 come from the header.
                            worksheet.Cell(no, 1).Value = null;
                            worksheet.Cell(no, 2).Value = header.list;
                            worksheet.Cell(no, 3).Value = null;
                            worksheet.Cell(no, 4).Value = null;
                            worksheet.Cell(no, 5).Value = null;
                            worksheet.Cell(no, 6).Value = null;
                            worksheet.Cell(no, 7).Value = null;
                            worksheet.Cell(no, 8).Value = header.unit_price;
                            worksheet.Cell(no, 9).Value = header.price_1;
                            worksheet.Cell(no, 10).Value = header.price_2;
                            worksheet.Cell(no, 11).Value = header.price_3;
                            worksheet.Cell(no, 12).Value = header.price_4;
                            worksheet.Cell(no, 13).Value = header.price_5;
                            worksheet.Cell(no, 14).Value = null;
                            worksheet.Cell(no, 15).Value = null;
                            worksheet.Cell(no, 16).Value = null;

                            // Every one of the 16 cells gets its own outline, so subtotal rows
                            // show the same grid as item rows.
                            worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // The row gets size 12 text with wrapping and vertical centering,
                            // across the full A:P width.
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontSize = 12;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            // Each subtotal level has its own fill color, while item rows have
                            // none, so a row's level can be read from its background. Colors 1 and
                            // 2 of the header level differ only in this value.
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Fill.BackgroundColor = XLColor.FromArgb(250, 191, 143);

                            // Subtotal rows use the same alignment as item rows: centered marks,
                            // left-aligned text in B, O and P, and right-aligned numbers in G to
                            // N. This keeps the columns lined up between row types.
                            worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            // "#,#" groups thousands in the number columns H to N (8 to 14); a
                            // value of 1234567, for example, shows as 1,234,567. The format
                            // changes only the display, not the stored value.
                            worksheet.Range(worksheet.Cell(no, 8), worksheet.Cell(no, 14)).Style.NumberFormat.SetFormat("#,#");
                            no++;
                        }

                        // The color-2 header row repeats the color-1 layout with a different fill.
                        // Because the two ifs test the same field, at most one of them runs for
                        // any header. A change to the column layout must be repeated in both
                        // blocks and in the deeper levels.
                        if (header.color == 2)
                        {
                            worksheet.Cell(no, 1).Value = null;
                            worksheet.Cell(no, 2).Value = header.list;
                            worksheet.Cell(no, 3).Value = null;
                            worksheet.Cell(no, 4).Value = null;
                            worksheet.Cell(no, 5).Value = null;
                            worksheet.Cell(no, 6).Value = null;
                            worksheet.Cell(no, 7).Value = null;
                            worksheet.Cell(no, 8).Value = header.unit_price;
                            worksheet.Cell(no, 9).Value = header.price_1;
                            worksheet.Cell(no, 10).Value = header.price_2;
                            worksheet.Cell(no, 11).Value = header.price_3;
                            worksheet.Cell(no, 12).Value = header.price_4;
                            worksheet.Cell(no, 13).Value = header.price_5;
                            worksheet.Cell(no, 14).Value = null;
                            worksheet.Cell(no, 15).Value = null;
                            worksheet.Cell(no, 16).Value = null;

                            worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontSize = 12;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Fill.BackgroundColor = XLColor.FromArgb(183, 222, 232);

                            worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Range(worksheet.Cell(no, 8), worksheet.Cell(no, 14)).Style.NumberFormat.SetFormat("#,#");
                            no++;
                        }

                        //*** Data1 ***//
                        foreach (var data in header.data)
                        {
                            //Faculty***
                            if (data.color == 3)
                            {
                                // Second-level rows are written only when data.color is 3. They
                                // take their label from faculty_name rather than list, and their
                                // amounts from the same unit_price and price fields. header.data
                                // must be non-null even when the header's own row was skipped.
                                worksheet.Cell(no, 1).Value = null;
                                worksheet.Cell(no, 2).Value = data.faculty_name;
                                worksheet.Cell(no, 3).Value = null;
                                worksheet.Cell(no, 4).Value = null;
                                worksheet.Cell(no, 5).Value = null;
                                worksheet.Cell(no, 6).Value = null;
                                worksheet.Cell(no, 7).Value = null;
                                worksheet.Cell(no, 8).Value = data.unit_price;
                                worksheet.Cell(no, 9).Value = data.price_1;
                                worksheet.Cell(no, 10).Value = data.price_2;
                                worksheet.Cell(no, 11).Value = data.price_3;
                                worksheet.Cell(no, 12).Value = data.price_4;
                                worksheet.Cell(no, 13).Value = data.price_5;
                                worksheet.Cell(no, 14).Value = null;
                                worksheet.Cell(no, 15).Value = null;
                                worksheet.Cell(no, 16).Value = null;

                                // The same per-cell outline as the header rows, so second-level
                                // rows line up in the grid.
                                worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                // Size 12 with wrapping and vertical centering across A:P, the
                                // same as every row type on this sheet.
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontSize = 12;
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.WrapText = true;
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // Second-level rows get a fill of their own, distinct from both
                                // header colors and from the unfilled item rows.
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 192, 218);

                                // Alignment matches the header and item rows, so numbers stay
                                // right-aligned in columns 7 to 14.
                                worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                // The same "#,#" thousands grouping on columns 8 to 14 as the
                                // header rows.
                                worksheet.Range(worksheet.Cell(no, 8), worksheet.Cell(no, 14)).Style.NumberFormat.SetFormat("#,#");
                                no++;
                            }

                            //*** Data2 ***//
                            foreach (var detail in data.data)
                            {
                                //Title2***
                                if (detail.color == 4)
                                {
                                    // Third-level rows are written only when detail.color is 4,
                                    // using detail.list as the label. data.data must be non-null
                                    // for the loop over details.
                                    worksheet.Cell(no, 1).Value = null;
                                    worksheet.Cell(no, 2).Value = detail.list;
                                    worksheet.Cell(no, 3).Value = null;
                                    worksheet.Cell(no, 4).Value = null;
                                    worksheet.Cell(no, 5).Value = null;
                                    worksheet.Cell(no, 6).Value = null;
                                    worksheet.Cell(no, 7).Value = null;
                                    worksheet.Cell(no, 8).Value = detail.unit_price;
                                    worksheet.Cell(no, 9).Value = detail.price_1;
                                    worksheet.Cell(no, 10).Value = detail.price_2;
                                    worksheet.Cell(no, 11).Value = detail.price_3;
                                    worksheet.Cell(no, 12).Value = detail.price_4;
                                    worksheet.Cell(no, 13).Value = detail.price_5;
                                    worksheet.Cell(no, 14).Value = null;
                                    worksheet.Cell(no, 15).Value = null;
                                    worksheet.Cell(no, 16).Value = null;

                                    // The per-cell outline continues at the third level.
                                    worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                    // Shared font, size and wrapping for the third-level row.
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontSize = 12;
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.WrapText = true;
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    // The third level has its own fill. No row type uses a color
                                    // check beyond 4, so item rows below stay unfilled.
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Fill.BackgroundColor = XLColor.FromArgb(216, 228, 188);

                                    // Alignment repeated for third-level rows.
                                    worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    // Thousands grouping on columns 8 to 14 for third-level
                                    // subtotals.
                                    worksheet.Range(worksheet.Cell(no, 8), worksheet.Cell(no, 14)).Style.NumberFormat.SetFormat("#,#");
                                    no++;
                                }

                                //*** Data3 ***//
                                foreach (var data1 in detail.data)
                                {

                                    // Item rows, the fourth level, are the only rows that carry a
                                    // sequence number and fill all 16 columns. They are written
                                    // for every element of detail.data with no color check, so
                                    // detail.data must be non-null.
                                    worksheet.Cell(no, 1).Value = running;
                                    running++;
                                    worksheet.Cell(no, 2).Value = data1.list;
                                    // The three category marks and the unit and quantity columns
                                    // are filled only on item rows; subtotal rows leave them null.
                                    worksheet.Cell(no, 3).Value = data1.type_1;
                                    worksheet.Cell(no, 4).Value = data1.type_2;
                                    worksheet.Cell(no, 5).Value = data1.type_3;
                                    worksheet.Cell(no, 6).Value = data1.unit;
                                    worksheet.Cell(no, 7).Value = data1.quantity;
                                    worksheet.Cell(no, 8).Value = data1.unit_price;
                                    worksheet.Cell(no, 9).Value = data1.price_1;
                                    worksheet.Cell(no, 10).Value = data1.price_2;
                                    worksheet.Cell(no, 11).Value = data1.price_3;
                                    worksheet.Cell(no, 12).Value = data1.price_4;
                                    worksheet.Cell(no, 13).Value = data1.price_5;
                                    // Column 14 takes amount and column 15 takes company, under
                                    // the N4 and O4 quotation subheaders. Column 16 takes
                                    // description.
                                    worksheet.Cell(no, 14).Value = data1.amount;
                                    worksheet.Cell(no, 15).Value = data1.company;
                                    worksheet.Cell(no, 16).Value = data1.description;

                                    // Each item cell gets its own outline, matching the subtotal
                                    // rows.
                                    worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                    // Item rows share size 12 with wrapping and vertical
                                    // centering. Unlike subtotal rows, no background fill is set.
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Font.FontSize = 12;
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.WrapText = true;
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                                    // The same column alignment as the subtotal rows, so all rows
                                    // line up.
                                    worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    // "#,#" on columns 8 to 14, covering unit price, the five plan
                                    // prices and amount.
                                    worksheet.Range(worksheet.Cell(no, 8), worksheet.Cell(no, 14)).Style.NumberFormat.SetFormat("#,#");

                                    string s1 = data1.amount;

                                    if (s1?.Length == 4)
                                    {
                                        for (int i = 1; i <= s1.Length - 1; i = i + 4)
                                        {
                                            data1.amount = s1.Insert(i, ",");
                                        }
                                    }
                                    else if (s1?.Length == 5)
                                    {
                                        for (int i = 2; i <= s1.Length - 1; i = i + 5)
                                        {
                                            data1.amount = s1.Insert(i, ",");
                                        }
                                    }
                                    else if (s1?.Length == 6)
                                    {
                                        for (int i = 3; i <= s1.Length - 1; i = i + 6)
                                        {
                                            data1.amount = s1.Insert(i, ",");
                                        }
                                    }
                                    else if (s1?.Length == 7)
                                    {
                                        for (int i = 4; i <= s1.Length - 1; i = i + 7)
                                        {
                                            data1.amount = s1.Insert(i, ",");
                                        }
                                    }
                                    else
                                    {
                                        data1.amount = s1;
                                    }

                                    // The row advances once per item, after its values and styles
                                    // are written.
                                    no++;
                                }
                            }
                        }
                    }
                }

                // The workbook is saved into a temporary stream, and ToArray copies the bytes out
                // before the stream is disposed. File then receives its own independent array.
                using (var stream = new MemoryStream())
                {
                    workbook.SaveAs(stream);
                    var byteArray = stream.ToArray();
                    var timeGenerate = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // The download name uses the prefix "equipment_" followed by the 14-digit
                    // local timestamp, with the xlsx MIME type.
                    return this.File(byteArray, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "equipment_" + timeGenerate + ".xlsx");
                }
            }
        }

        /// <summary>
        /// Equipment statement, template output only. Before export it writes three per-page
        /// totals, sum1 to sum3, which the template prints. equipments, its page_1 collection and
        /// each page's page_1_detail must be non-null, or the code throws before any report is
        /// built.
        /// </summary>
        [SwaggerOperation("รายละเอียดคำชี้แจงค่าครุภัณฑ์")]
        [HttpPost]
        [Route("reports/statement_of_equipment/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStEquipmentReport([FromRoute] String type, [FromBody] statement_of_equipment equipments)
        {
            // ToArray materializes page_1 into an array for the loop that follows.
            var pages = equipments.page_1.ToArray();

            foreach (var page in pages)
            {
                // Each total adds one field across every detail row of the page. If the fields are
                // nullable, Enumerable.Sum skips null entries and returns 0 for an empty sequence.
                // For example, quantities 2, null and 3 give 5.
                var quantity = page.page_1_detail.Sum(d => d.quantity);
                var unitPrice = page.page_1_detail.Sum(d => d.unit_price);
                var sum = page.page_1_detail.Sum(d => d.amount);

                // The three totals are reassigned for every detail, so the values left at the end
                // come from the last detail alone. For example, quantities 2, null, 3 leave sum1
                // at 5, while 2, 3, null leave it at 0. A page with no details keeps the sums
                // exactly as they were sent.
                foreach (var data in page.page_1_detail)
                {

                    // The quantity check sets sum1 to the page total when this detail's quantity
                    // is present. The check that follows sets it to 0 when the quantity is null.
                    // Exactly one of the two runs for each detail.
                    if (data.quantity != null)
                    {
                        page.sum1 = quantity;
                    }
                    if (data.quantity == null)
                    {
                        page.sum1 = 0;
                    }

                    // The same pairing for unit_price: sum2 becomes the summed unit prices, or 0
                    // when this detail's unit_price is null.
                    if (data.unit_price != null)
                    {
                        page.sum2 = unitPrice;
                    }
                    if (data.unit_price == null)
                    {
                        page.sum2 = 0;
                    }
                    // The same pairing for amount: sum3 becomes the summed amounts, or 0 when this
                    // detail's amount is null.
                    if (data.amount != null)
                    {
                        page.sum3 = sum;
                    }
                    if (data.amount == null)
                    {
                        page.sum3 = 0;
                    }
                }
            }
            // The updated body is wrapped in a one-element list so RegisterData can expose it as
            // the statement_of_equipment data source.
            List<statement_of_equipment> lst = new List<statement_of_equipment>{
                equipments
            };

            using Report report = new Report();
            // Load reads the template from report_path, and Prepare builds its pages, before the
            // switch. A missing template therefore fails every type, including unknown ones.
            report.Load(this._setting.report_path + "statement_of_equipment.frx");
            report.RegisterData(lst, "statement_of_equipment");
            report.Prepare();

            // The stream is left open on purpose. The FileStreamResult returned below disposes it
            // after the response is written.
            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/pdf");
                // "xls" and "xlsx" both use FastReport's Excel 2007 exporter, which writes an Open
                // XML workbook. This action labels it application/vnd.ms-excel and sets no file
                // name, unlike the later actions that set the xlsx MIME type and a name.
                case "xls":
                case "xlsx":
                    Excel2007Export export_xls = new Excel2007Export();
                    report.Export(export_xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/vnd.ms-excel");
                // The MHT and CSV branches also set no file name, and each rewinds the stream
                // before returning it.
                case "mht":
                    MHTExport export_mht = new MHTExport();
                    report.Export(export_mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "multipart/related");
                case "csv":
                    CSVExport export_csv = new CSVExport();
                    report.Export(export_csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "text/csv");
                // Any other type returns 200 with no body.
                default:
                    return this.Ok();
            }
        }

        /// <summary>
        /// Building construction sheet, built with ClosedXML only. The type route value is not
        /// read, so every request receives the xlsx workbook. It walks the same four-level tree and
        /// color rules as the five-year equipment sheet, over 19 columns A to S: age bands,
        /// problem, type and renovation marks, budget, five yearly amounts, and readiness columns.
        /// </summary>
        [SwaggerOperation("สรุปแผนความต้องการรายการก่อสร้างอาคารหรือสิ่งก่อสร้าง")]
        [HttpPost]
        [Route("reports/summary_building_construction/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSum2Report([FromRoute] String type, [FromBody] summary_building_construction summary_building_constructions)
        {

            // The workbook is disposed when this block ends, after its bytes have been copied out
            // for the response.
            using (var workbook = new XLWorkbook())
            {
                //***** Excel *****//
                var worksheet = workbook.Worksheets.Add("รายการก่อสร้างอาคาร");

                //*** Logo ***//
                var myLogo = this._setting.report_path + "Logo-TELSAZA.png";
                // The logo is scaled by 0.2 to sit at A1. Row 1 is set to 45 points below, and it
                // holds the title only when a body is sent.
                worksheet.AddPicture(myLogo)
                    .MoveTo(worksheet.Cell("A1"))
                    .Scale(0.2);

                //***** Header *****//
                //* A *//
                worksheet.Range("A2:A4").Merge().Value = "ลำดับความสำคัญ(1)";
                // The header fills rows 2 to 4 with a light fill on each block, and data starts at
                // row 5. Here wrapping, alignment, border, fill and font name are set on the whole
                // merged A2:A4 range rather than on its anchor cell.
                worksheet.Range("A2:A4").Style.Alignment.WrapText = true;
                worksheet.Range("A2:A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A2:A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A2:A4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Range("A2:A4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A2").Style.Font.FontSize = 14;
                // Every header block gets the same light fill, while row 4 under the split columns
                // is later filled gray. This visually separates the labels from the empty spacer
                // cells.
                worksheet.Range("A2:A4").Style.Fill.BackgroundColor = XLColor.MistyRose;

                //* B *//
                worksheet.Range("B2:B4").Merge().Value = "รายการ";
                // Column B holds the row labels: list on header, title and item rows, and
                // faculty_name on second-level rows.
                worksheet.Cell("B2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("B2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("B2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("B2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B2").Style.Font.FontSize = 14;
                worksheet.Range("B2:B4").Style.Fill.BackgroundColor = XLColor.MistyRose;

                //* C *//
                worksheet.Range("C2:C4").Merge().Value = "จำนวน";
                // C2:C4 heads column 3, which only item rows fill, with total.
                worksheet.Cell("C2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C2").Style.Font.FontSize = 14;
                worksheet.Range("C2:C4").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Range("C2:C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("C2:C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("C2:C4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Range("C3").Style.Alignment.SetTextRotation(90);

                //* D *//
                worksheet.Range("D2:F2").Merge().Value = "อายุการใช้งาน";
                // D2:F2 is the shared age label over the three subheaders D3 to F3. Item rows
                // write lesser, between and over into columns 4 to 6, in the same order as those
                // subheaders.
                worksheet.Cell("D2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("D2").Style.Font.FontSize = 14;
                worksheet.Range("D2:F2").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Range("D2:F2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("D2:F2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("D2:F2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // D3, E3 and F3 use size 10 with wrapping to fit columns only 5 wide.
                worksheet.Cell("D3").Value = "ต่ำกว่า 10 ปี";
                worksheet.Cell("D3").Style.Alignment.WrapText = true;
                worksheet.Cell("D3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("D3").Style.Font.FontSize = 10;
                worksheet.Cell("D3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("D3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("D3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("E3").Value = "10-20 ปี";
                worksheet.Cell("E3").Style.Alignment.WrapText = true;
                worksheet.Cell("E3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("E3").Style.Font.FontSize = 10;
                worksheet.Cell("E3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("E3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("E3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("F3").Value = "มากกว่า 20 ปี";
                worksheet.Cell("F3").Style.Alignment.WrapText = true;
                worksheet.Cell("F3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("F3").Style.Font.FontSize = 10;
                worksheet.Cell("F3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("F3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("F3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // One fill call covers all three age subheaders instead of setting each cell
                // separately.
                worksheet.Range("D3:F3").Style.Fill.BackgroundColor = XLColor.MistyRose;

                // D4 to F4 are left empty but outlined, forming a spacer row under the age
                // subheaders. They are filled gray later only when a body is present.
                worksheet.Cell("D4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("E4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("F4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("G2:G4").Merge().Value = "ปัญหาของอาคาร";
                // G2:G4 heads the problem column. It is 30 wide, and only item rows write problem
                // into it.
                worksheet.Cell("G2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("G2").Style.Font.FontSize = 14;
                worksheet.Range("G2:G4").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Range("G2:G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("G2:G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("G2:G4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("H2:I2").Merge().Value = "ประเภท";
                // H2:I2 is the type label over H3 and I3. Item rows write type_1 and type_2 into
                // columns 8 and 9 in that order.
                worksheet.Cell("H2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("H2").Style.Font.FontSize = 14;
                worksheet.Range("H2:I2").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Range("H2:I2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("H2:I2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("H2:I2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // H3 and I3 use size 10 with wrapping because columns 8 and 9 are only 5 wide.
                worksheet.Cell("H3").Value = "ทดแทนอาคารเดิม";
                worksheet.Cell("H3").Style.Alignment.WrapText = true;
                worksheet.Cell("H3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("H3").Style.Font.FontSize = 10;
                worksheet.Cell("H3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("H3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("H3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("I3").Value = "อาคารใหม่";
                worksheet.Cell("I3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("I3").Style.Font.FontSize = 10;
                worksheet.Cell("I3").Style.Alignment.WrapText = true;
                worksheet.Cell("I3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("I3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("I3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Range("H3:I3").Style.Fill.BackgroundColor = XLColor.MistyRose;

                worksheet.Range("J2:J3").Merge().Value = "ปรับปรุง/ซ่อมแซม/ต่อเติม";
                // J2:J3 heads the renovation column, and item rows write renovated into column 10.
                // J4 below it is a separate bordered spacer cell.
                worksheet.Range("J2:J3").Style.Alignment.WrapText = true;
                worksheet.Cell("J2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("J2").Style.Font.FontSize = 14;
                worksheet.Range("J2:J3").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Range("J2:J3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("J2:J3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("J2:J3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("J4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("I4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("H4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("K2:K3").Merge().Value = "วงเงินที่จะเสนอของบประมาณ";
                // K2:K3 heads the proposed budget column. Every row type writes its own budget
                // into column 11, which is included in the thousands format.
                worksheet.Range("K2:K3").Style.Alignment.WrapText = true;
                worksheet.Cell("K2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("K2").Style.Font.FontSize = 14;
                worksheet.Range("K2:K3").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Range("K2:K3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("K2:K3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("K2:K3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // K4 is outlined to continue the bordered spacer row.
                worksheet.Cell("K4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("L2:P2").Merge().Value = "ปีงบประมาณที่จะเสนอขอ";
                // L2:P2 spans the five budget-year cells L3 to P3, which are filled only when a
                // body is present. Every row type writes price_1 to price_5 into columns 12 to 16.
                worksheet.Range("L2:P2").Style.Alignment.WrapText = true;
                worksheet.Cell("L2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("L2").Style.Font.FontSize = 14;
                worksheet.Range("L2:P2").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Range("L2:P2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("L2:P2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("L2:P2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // L4:P4 gets a single outline box rather than a grid. A later call outlines the
                // wider L4:R4 range in the same way.
                worksheet.Range("L4:P4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Q3 and R3 are the two readiness subheaders. Their shared label Q2:R2 is written
                // only when a body is present, and item rows put boq and image into columns 17 and
                // 18.
                worksheet.Cell("Q3").Value = "BOQ";
                worksheet.Cell("Q3").Style.Alignment.WrapText = true;
                worksheet.Cell("Q3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("Q3").Style.Font.FontSize = 10;
                worksheet.Cell("Q3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("Q3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("Q3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("R3").Value = "แบบรูป";
                worksheet.Cell("R3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("R3").Style.Font.FontSize = 10;
                worksheet.Range("Q3:R3").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Cell("R3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("R3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("R3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Q4:R4 is outlined as one box under the readiness subheaders.
                worksheet.Range("Q4:R4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("S2:S3").Merge().Value = "คำอธิบาย";
                // S2:S3 heads the description column, which is 50 wide. Item rows write
                // description into column 19.
                worksheet.Range("S2:S3").Style.Alignment.WrapText = true;
                worksheet.Cell("S2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("S2").Style.Font.FontSize = 14;
                worksheet.Range("S2:S3").Style.Fill.BackgroundColor = XLColor.MistyRose;
                worksheet.Range("S2:S3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("S2:S3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("S2:S3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // S4 closes the bordered spacer row at the right edge.
                worksheet.Cell("S4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Only row 1 gets a fixed height, 45 points, to hold the logo and title.
                worksheet.Row(1).Height = 45;

                // Widths for columns 1 to 19 (A to S). Text columns B, G and S are wide, mark
                // columns are 5, and K and the readiness columns Q and R are sized for amounts and
                // short text.
                worksheet.Column(1).Width = 9;
                worksheet.Column(2).Width = 40;
                worksheet.Column(3).Width = 5;
                worksheet.Column(4).Width = 5;
                worksheet.Column(5).Width = 5;
                worksheet.Column(6).Width = 5;
                worksheet.Column(7).Width = 30;
                worksheet.Column(8).Width = 5;
                worksheet.Column(9).Width = 5;
                worksheet.Column(10).Width = 10;
                worksheet.Column(11).Width = 20;
                worksheet.Column(12).Width = 5;
                worksheet.Column(13).Width = 5;
                worksheet.Column(14).Width = 5;
                worksheet.Column(15).Width = 5;
                worksheet.Column(16).Width = 5;
                worksheet.Column(17).Width = 15;
                worksheet.Column(18).Width = 15;
                worksheet.Column(19).Width = 50;

                // Rows are written from row 5. As in the equipment sheet, no advances on every
                // written row, while running advances only on item rows, so numbering runs
                // continuously across groups.
                int no = 5;
                int running = 1;

                // The title, the budget-year cells, the readiness label, the gray spacer fill and
                // all data rows depend on the body. With a null body the sheet shows only the logo
                // and the static headers.
                if (summary_building_constructions != null)
                {
                    // The year text is built from academic_year_name_th and appended to the fixed
                    // title in A1:S1.
                    string year_name = "ปีงบประมาณ " + summary_building_constructions.academic_year_name_th;

                    // The title spans all 19 columns. The next two lines re-address the same range
                    // to center it.
                    worksheet.Range("A1:S1").Merge().Value = "สรุปแผนความต้องการ รายการก่อสร้างอาคารหรือสิ่งก่อสร้างและปรับปรุงซ่อมแซมต่อเติม ของสถาบันตัวอย่าง" + year_name;
                    worksheet.Range("A1:S1").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("A1:S1").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    // L3 to P3 take budget_year_1 to budget_year_5, one heading above each price
                    // column 12 to 16.
                    worksheet.Cell("L3").Value = summary_building_constructions.budget_year_1;
                    worksheet.Cell("L3").Style.Alignment.WrapText = true;
                    worksheet.Cell("L3").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("L3").Style.Font.FontSize = 10;
                    worksheet.Cell("L3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("L3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("L3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("M3").Value = summary_building_constructions.budget_year_2;
                    worksheet.Cell("M3").Style.Alignment.WrapText = true;
                    worksheet.Cell("M3").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("M3").Style.Font.FontSize = 10;
                    worksheet.Cell("M3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("M3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("M3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("N3").Value = summary_building_constructions.budget_year_3;
                    worksheet.Cell("N3").Style.Alignment.WrapText = true;
                    worksheet.Cell("N3").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("N3").Style.Font.FontSize = 10;
                    worksheet.Cell("N3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("N3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("N3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("O3").Value = summary_building_constructions.budget_year_4;
                    worksheet.Cell("O3").Style.Alignment.WrapText = true;
                    worksheet.Cell("O3").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("O3").Style.Font.FontSize = 10;
                    worksheet.Cell("O3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("O3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("O3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("P3").Value = summary_building_constructions.budget_year_5;
                    worksheet.Cell("P3").Style.Alignment.WrapText = true;
                    worksheet.Cell("P3").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("P3").Style.Font.FontSize = 10;
                    worksheet.Cell("P3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("P3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("P3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    // One fill call covers all five budget-year headings once they are written.
                    worksheet.Range("L3:P3").Style.Fill.BackgroundColor = XLColor.MistyRose;

                    // Q2:R2 shows the readiness label with academic_year, above the BOQ and
                    // drawing subheaders.
                    worksheet.Range("Q2:R2").Merge().Value = "ความพร้อมสิ่งก่อสร้าง ปี " + summary_building_constructions.academic_year;
                    worksheet.Range("Q2:R2").Style.Fill.BackgroundColor = XLColor.MistyRose;
                    worksheet.Cell("Q2").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("Q2").Style.Font.FontSize = 14;
                    worksheet.Range("Q2:R2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("Q2:R2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("Q2:R2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // L4:R4 gets a single outline box around the spacer cells under the budget and
                    // readiness columns.
                    worksheet.Range("L4:R4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // Row 4 under the split header columns is filled gray, D4:F4 and H4:S4. This
                    // marks it as a spacer row between the headings and the data.
                    worksheet.Range("D4:F4").Style.Fill.BackgroundColor = XLColor.Gainsboro;
                    worksheet.Range("H4:S4").Style.Fill.BackgroundColor = XLColor.Gainsboro;

                    //*** Data ***//
                    foreach (var header in summary_building_constructions.header_data)
                    {

                        // A header adds a row only when color is 1 or 2. Other values add no row
                        // for that header, but its nested rows are still written. At most one of
                        // the two blocks runs, since both test the same field.
                        if (header.color == 1)
                        {
                            // Subtotal rows leave columns 1, 3 to 10 and 17 to 19 null. Only the
                            // label in B, budget in column 11 and price_1 to price_5 in 12 to 16
                            // come from the header.
                            worksheet.Cell(no, 1).Value = null;
                            worksheet.Cell(no, 2).Value = header.list;
                            worksheet.Cell(no, 3).Value = null;
                            worksheet.Cell(no, 4).Value = null;
                            worksheet.Cell(no, 5).Value = null;
                            worksheet.Cell(no, 6).Value = null;
                            worksheet.Cell(no, 7).Value = null;
                            worksheet.Cell(no, 8).Value = null;
                            worksheet.Cell(no, 9).Value = null;
                            worksheet.Cell(no, 10).Value = null;
                            worksheet.Cell(no, 11).Value = header.budget;
                            worksheet.Cell(no, 12).Value = header.price_1;
                            worksheet.Cell(no, 13).Value = header.price_2;
                            worksheet.Cell(no, 14).Value = header.price_3;
                            worksheet.Cell(no, 15).Value = header.price_4;
                            worksheet.Cell(no, 16).Value = header.price_5;
                            worksheet.Cell(no, 17).Value = null;
                            worksheet.Cell(no, 18).Value = null;
                            worksheet.Cell(no, 19).Value = null;

                            // Each of the 19 cells gets its own outline, giving the row a full
                            // grid.
                            worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // This sheet uses size 11, one point smaller than the equipment sheet,
                            // with wrapping and vertical centering across A:S.
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontSize = 11;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            // The header fill uses the same per-level color scheme as the
                            // equipment sheet, so level colors match between the two spreadsheets.
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(250, 191, 143);

                            // Alignment: marks and counts are centered, text in B, G and S is
                            // left-aligned, amounts in K to P are right-aligned, and the readiness
                            // columns Q and R are centered.
                            worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                            // "#,#" covers columns 11 to 16, the budget plus the five yearly
                            // amounts. For example, 2500000 displays as 2,500,000.
                            worksheet.Range(worksheet.Cell(no, 11), worksheet.Cell(no, 16)).Style.NumberFormat.SetFormat("#,#");
                            no++;
                        }

                        // The color-2 header row repeats the color-1 layout with a different fill.
                        // Any change to the columns must be made in both blocks and at every
                        // deeper level.
                        if (header.color == 2)
                        {
                            worksheet.Cell(no, 1).Value = null;
                            worksheet.Cell(no, 2).Value = header.list;
                            worksheet.Cell(no, 3).Value = null;
                            worksheet.Cell(no, 4).Value = null;
                            worksheet.Cell(no, 5).Value = null;
                            worksheet.Cell(no, 6).Value = null;
                            worksheet.Cell(no, 7).Value = null;
                            worksheet.Cell(no, 8).Value = null;
                            worksheet.Cell(no, 9).Value = null;
                            worksheet.Cell(no, 10).Value = null;
                            worksheet.Cell(no, 11).Value = header.budget;
                            worksheet.Cell(no, 12).Value = header.price_1;
                            worksheet.Cell(no, 13).Value = header.price_2;
                            worksheet.Cell(no, 14).Value = header.price_3;
                            worksheet.Cell(no, 15).Value = header.price_4;
                            worksheet.Cell(no, 16).Value = header.price_5;
                            worksheet.Cell(no, 17).Value = null;
                            worksheet.Cell(no, 18).Value = null;
                            worksheet.Cell(no, 19).Value = null;

                            worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(no, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontSize = 11;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(183, 222, 232);

                            worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(no, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(no, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                            worksheet.Range(worksheet.Cell(no, 11), worksheet.Cell(no, 16)).Style.NumberFormat.SetFormat("#,#");
                            no++;
                        }

                        //*** Data1 ***//
                        foreach (var data in header.data)
                        {
                            //Faculty***
                            if (data.color == 3)
                            {
                                // Second-level rows are written only when data.color is 3,
                                // labelled with faculty_name. header.data must be non-null even
                                // when no header row was written.
                                worksheet.Cell(no, 1).Value = null;
                                worksheet.Cell(no, 2).Value = data.faculty_name;
                                worksheet.Cell(no, 3).Value = null;
                                worksheet.Cell(no, 4).Value = null;
                                worksheet.Cell(no, 5).Value = null;
                                worksheet.Cell(no, 6).Value = null;
                                worksheet.Cell(no, 7).Value = null;
                                worksheet.Cell(no, 8).Value = null;
                                worksheet.Cell(no, 9).Value = null;
                                worksheet.Cell(no, 10).Value = null;
                                worksheet.Cell(no, 11).Value = data.budget;
                                worksheet.Cell(no, 12).Value = data.price_1;
                                worksheet.Cell(no, 13).Value = data.price_2;
                                worksheet.Cell(no, 14).Value = data.price_3;
                                worksheet.Cell(no, 15).Value = data.price_4;
                                worksheet.Cell(no, 16).Value = data.price_5;
                                worksheet.Cell(no, 17).Value = null;
                                worksheet.Cell(no, 18).Value = null;
                                worksheet.Cell(no, 19).Value = null;

                                // The per-cell outline continues at the second level.
                                worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(no, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                // Same font, size and wrapping as the other rows on this sheet.
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontSize = 11;
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.WrapText = true;
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // The second level has its own fill, matching the faculty color
                                // used in the equipment sheet.
                                worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 192, 218);

                                // Alignment is repeated per column, so second-level amounts line
                                // up with the items below them.
                                worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Cell(no, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(no, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                // Thousands grouping on columns 11 to 16.
                                worksheet.Range(worksheet.Cell(no, 11), worksheet.Cell(no, 16)).Style.NumberFormat.SetFormat("#,#");
                                no++;
                            }

                            //*** Data2 ***//
                            foreach (var data1 in data.data)
                            {
                                //Title2***
                                if (data1.color == 4)
                                {
                                    // Third-level rows are written only when data1.color is 4,
                                    // labelled with data1.list. data.data must be non-null.
                                    worksheet.Cell(no, 1).Value = null;
                                    worksheet.Cell(no, 2).Value = data1.list;
                                    worksheet.Cell(no, 3).Value = null;
                                    worksheet.Cell(no, 4).Value = null;
                                    worksheet.Cell(no, 5).Value = null;
                                    worksheet.Cell(no, 6).Value = null;
                                    worksheet.Cell(no, 7).Value = null;
                                    worksheet.Cell(no, 8).Value = null;
                                    worksheet.Cell(no, 9).Value = null;
                                    worksheet.Cell(no, 10).Value = null;
                                    worksheet.Cell(no, 11).Value = data1.budget;
                                    worksheet.Cell(no, 12).Value = data1.price_1;
                                    worksheet.Cell(no, 13).Value = data1.price_2;
                                    worksheet.Cell(no, 14).Value = data1.price_3;
                                    worksheet.Cell(no, 15).Value = data1.price_4;
                                    worksheet.Cell(no, 16).Value = data1.price_5;
                                    worksheet.Cell(no, 17).Value = null;
                                    worksheet.Cell(no, 18).Value = null;
                                    worksheet.Cell(no, 19).Value = null;

                                    // Per-cell outline for the third level.
                                    worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                    // Shared font settings for the third-level row.
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontSize = 11;
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.WrapText = true;
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    // The third-level fill; item rows get none.
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(216, 228, 188);

                                    // Alignment matches the other row types.
                                    worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                    // Thousands grouping on columns 11 to 16 for third-level
                                    // subtotals.
                                    worksheet.Range(worksheet.Cell(no, 11), worksheet.Cell(no, 16)).Style.NumberFormat.SetFormat("#,#");
                                    no++;
                                }

                                //*** Data3 ***//
                                foreach (var data2 in data1.data)
                                {
                                    // Item rows are written for every element of data1.data with
                                    // no color check, so data1.data must be non-null. They are the
                                    // only rows that fill all 19 columns and carry a sequence
                                    // number.
                                    worksheet.Cell(no, 1).Value = running;
                                    running++;
                                    worksheet.Cell(no, 2).Value = data2.list;
                                    // Columns 3 to 10 hold fields that only item rows carry:
                                    // total, the three age bands lesser, between and over,
                                    // problem, type_1, type_2 and renovated. The order matches the
                                    // header columns C to J.
                                    worksheet.Cell(no, 3).Value = data2.total;
                                    worksheet.Cell(no, 4).Value = data2.lesser;
                                    worksheet.Cell(no, 5).Value = data2.between;
                                    worksheet.Cell(no, 6).Value = data2.over;
                                    worksheet.Cell(no, 7).Value = data2.problem;
                                    worksheet.Cell(no, 8).Value = data2.type_1;
                                    worksheet.Cell(no, 9).Value = data2.type_2;
                                    worksheet.Cell(no, 10).Value = data2.renovated;
                                    // The money columns 11 to 16 take budget and price_1 to
                                    // price_5, the same fields that the subtotal rows fill.
                                    worksheet.Cell(no, 11).Value = data2.budget;
                                    worksheet.Cell(no, 12).Value = data2.price_1;
                                    worksheet.Cell(no, 13).Value = data2.price_2;
                                    worksheet.Cell(no, 14).Value = data2.price_3;
                                    worksheet.Cell(no, 15).Value = data2.price_4;
                                    worksheet.Cell(no, 16).Value = data2.price_5;
                                    // boq and image fill the two readiness columns Q and R, and
                                    // description fills S.
                                    worksheet.Cell(no, 17).Value = data2.boq;
                                    worksheet.Cell(no, 18).Value = data2.image;
                                    worksheet.Cell(no, 19).Value = data2.description;

                                    // Each item cell gets its own outline.
                                    worksheet.Cell(no, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(no, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                    // Item rows share the size 11 font with wrapping and vertical
                                    // centering, and get no background fill.
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Font.FontSize = 11;
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.WrapText = true;
                                    worksheet.Range(worksheet.Cell(no, 1), worksheet.Cell(no, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                                    // The same column alignment as the subtotal rows.
                                    worksheet.Cell(no, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(no, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(no, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    worksheet.Cell(no, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(no, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                    // Thousands grouping on the money columns of item rows.
                                    worksheet.Range(worksheet.Cell(no, 11), worksheet.Cell(no, 16)).Style.NumberFormat.SetFormat("#,#");
                                    no++;
                                }
                            }
                        }
                    }
                }

                // The workbook is saved to a temporary stream and its bytes copied out with
                // ToArray before the stream is disposed.
                using (var stream = new MemoryStream())
                {
                    workbook.SaveAs(stream);
                    var byteArray = stream.ToArray();
                    var timeGenerate = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // The download name uses the prefix "building_" plus the 14-digit local
                    // timestamp.
                    return this.File(byteArray, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "building_" + timeGenerate + ".xlsx");
                }
            }
        }

        /// <summary>
        /// Investment budget summary, template output only. Before export, row_no is cleared on
        /// rows whose topic_type is 1 or 3, so the template prints no number there; all other rows
        /// keep the row_no that was sent. Only "pdf", "xls" and "xlsx" produce a file, so "mht" and
        /// "csv" get the empty OK.
        /// </summary>
        [SwaggerOperation("สรุปงบลงทุน")]
        [HttpPost]
        [Route("reports/investment_budget_summary/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetInvestmentReport([FromRoute] String type, [FromBody] investment_budget_summary investmentBudget)
        {

            // investmentBudget and its data collection must be non-null, or the loop throws before
            // the report is built.
            foreach (var data in investmentBudget.data)
            {

                // topic_type 1 and 3 are handled by two separate checks with the same effect. A
                // row matches at most one of them.
                if (data.topic_type == 1)
                {
                    data.row_no = null;
                }

                if (data.topic_type == 3)
                {
                    data.row_no = null;
                }
            }

            // The edited body is wrapped in a list for RegisterData. The template reads the
            // cleared row_no values from this same object.
            List<investment_budget_summary> lst = new List<investment_budget_summary>{
                investmentBudget
            };

            using Report report = new Report();
            // The template file name is joined to report_path. Load and Prepare run before the
            // switch, so a missing template fails every type.
            report.Load(this._setting.report_path + "investment_budget_summary.frx");
            report.RegisterData(lst, "investment_budget_summary");
            report.Prepare();

            // The FileStreamResult returned below disposes this stream after the response.
            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/pdf");
                // Both spreadsheet types go through FastReport's Excel 2007 exporter and are sent
                // with a fixed .xlsx file name.
                case "xls":
                case "xlsx":
                    Excel2007Export export_xls = new Excel2007Export();
                    report.Export(export_xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "investment_budget_summary.xlsx");
                // Unknown types return 200 with no body.
                default:
                    return this.Ok();
            }
        }

        /// <summary>
        /// MTEF summary, template output only. Nine column totals are computed across all data rows
        /// and written onto the body, replacing whatever totals the caller sent. For example, two
        /// rows with budget_1 of 100 and 250 give mtef.budget_1 = 350. Only "pdf", "xls" and "xlsx"
        /// produce a file.
        /// </summary>
        [SwaggerOperation("สรุป MTEF")]
        [HttpPost]
        [Route("reports/summary_mtef/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetMtefSumReport([FromRoute] String type, [FromBody] summary_mtef mtef)
        {
            // Each Sum makes its own pass over data, nine passes in all. An empty data list gives
            // 0 for every total, and a null data collection throws.
            var budgetOne = mtef.data.Sum(f => f.budget_1);
            var budgetTwo = mtef.data.Sum(f => f.budget_2);
            var budgetThree = mtef.data.Sum(f => f.budget_3);
            var budgetFour = mtef.data.Sum(f => f.budget_4);
            var budgetFive = mtef.data.Sum(f => f.budget_5);
            var budgetSix = mtef.data.Sum(f => f.budget_6);
            var budgetSeven = mtef.data.Sum(f => f.budget_7);
            var budgetEight = mtef.data.Sum(f => f.budget_8);
            var budgetNine = mtef.data.Sum(f => f.budget_9);

            // The totals are stored on the body after all nine are computed. The template then
            // prints them from the single registered record.
            mtef.budget_1 = budgetOne;
            mtef.budget_2 = budgetTwo;
            mtef.budget_3 = budgetThree;
            mtef.budget_4 = budgetFour;
            mtef.budget_5 = budgetFive;
            mtef.budget_6 = budgetSix;
            mtef.budget_7 = budgetSeven;
            mtef.budget_8 = budgetEight;
            mtef.budget_9 = budgetNine;

            // The body, now carrying the totals, is wrapped in a one-element list for
            // RegisterData.
            List<summary_mtef> lst = new List<summary_mtef>{
                mtef
            };

            using Report report = new Report();
            // The template name must match a file under report_path. The data source name must
            // match the one used inside that template.
            report.Load(this._setting.report_path + "summary_mtef.frx");
            report.RegisterData(lst, "summary_mtef");
            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                // The PDF branch rewinds the stream after export so the response starts at the
                // first byte.
                case "pdf":
                    PDFExport export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/pdf");
                // The spreadsheet branch sends the template's Excel 2007 export with a fixed file
                // name, summary_mtef.xlsx.
                case "xls":
                case "xlsx":
                    Excel2007Export export_xls = new Excel2007Export();
                    report.Export(export_xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_mtef.xlsx");
                default:
                    return this.Ok();
            }
        }

        /// <summary>
        /// MTEF plan by programme and output. The body goes to the template unchanged: it is
        /// wrapped, registered and exported as PDF or xlsx, and any other type returns an empty
        /// 200.
        /// </summary>
        [SwaggerOperation("MTEF แผนงาน ผลผลิต")]
        [HttpPost]
        [Route("reports/mtef_plan/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetMtefPlanReport([FromRoute] String type, [FromBody] mtef_plan mtef)
        {
            List<mtef_plan> lst = new List<mtef_plan>{
                mtef
            };

            using Report report = new Report();
            // Load, RegisterData and Prepare run before the format is checked, so an unknown type
            // still builds the report before returning OK.
            report.Load(this._setting.report_path + "mtef_plan.frx");
            report.RegisterData(lst, "mtef_plan");
            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                // PDF export, rewound before it is returned.
                case "pdf":
                    PDFExport export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/pdf");
                // Spreadsheet export with a fixed download name, mtef_plan.xlsx.
                case "xls":
                case "xlsx":
                    Excel2007Export export_xlsx = new Excel2007Export();
                    report.Export(export_xlsx, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "mtef_plan.xlsx");
                default:
                    return this.Ok();
            }
        }

        /// <summary>
        /// Single-year equipment demand and readiness table, template output only. Before export it
        /// shortens the three year headings and turns boolean flags on detail rows into "P" marker
        /// strings. Group rows get their numbers and markers cleared, so the template can print
        /// every field without conditions.
        /// </summary>
        [SwaggerOperation("ตารางสรุปกรอบความต้องการและสถานภาพความพร้อมรายการครุภัณฑ์ (รายการปีเดียว)")]
        [HttpPost]
        [Route("reports/summary_demand_status_equipment/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSumDemandReport([FromRoute] String type, [FromBody] summary_demand_status_equipment summaryDemandStatus)
        {
            // Substring(2, 2) keeps the third and fourth characters; "1234", for example, becomes
            // "34". A value shorter than four characters throws ArgumentOutOfRangeException, and a
            // null value throws NullReferenceException, so all three year fields must be present
            // and at least four characters long.
            summaryDemandStatus.request_assets_year_1 = summaryDemandStatus.request_assets_year_1.Substring(2, 2);
            summaryDemandStatus.request_assets_year_2 = summaryDemandStatus.request_assets_year_2.Substring(2, 2);
            summaryDemandStatus.request_assets_year_3 = summaryDemandStatus.request_assets_year_3.Substring(2, 2);

            // topic_type 5 marks detail rows. Every other value is treated as a group row.
            foreach (var data in summaryDemandStatus.data)
            {
                // On group rows, row_no and all nine marker strings are set to null. This also
                // wipes any markers the caller sent, so group rows print no number or marks.
                if (data.topic_type != 5)
                {
                    data.row_no = null;
                    data.conform1 = null;
                    data.conform2 = null;
                    data.conform3 = null;
                    data.standard_price1 = null;
                    data.standard_price2 = null;
                    data.standard_price3 = null;
                    data.unique_feature1 = null;
                    data.unique_feature2 = null;
                    data.unique_feature3 = null;
                }

                // On detail rows, each flag equal to true sets its paired string field (conform_1
                // to conform1, and so on) to "P". A flag that is false, or null if the flag is
                // nullable, leaves the string as sent, which can be a marker supplied by the
                // caller.
                if (data.topic_type == 5)
                {
                    if (data.conform_1 == true)
                    {
                        data.conform1 = "P";
                    }
                    if (data.conform_2 == true)
                    {
                        data.conform2 = "P";
                    }
                    if (data.conform_3 == true)
                    {
                        data.conform3 = "P";
                    }
                    // The standard-price flags follow the same rule, filling standard_price1 to
                    // standard_price3.
                    if (data.standard_price_1 == true)
                    {
                        data.standard_price1 = "P";
                    }
                    if (data.standard_price_2 == true)
                    {
                        data.standard_price2 = "P";
                    }
                    if (data.standard_price_3 == true)
                    {
                        data.standard_price3 = "P";
                    }
                    // The unique-feature flags fill unique_feature1 to unique_feature3 in the same
                    // way.
                    if (data.unique_feature_1 == true)
                    {
                        data.unique_feature1 = "P";
                    }
                    if (data.unique_feature_2 == true)
                    {
                        data.unique_feature2 = "P";
                    }
                    if (data.unique_feature_3 == true)
                    {
                        data.unique_feature3 = "P";
                    }
                }

            }

            // The edited body is wrapped in a list for RegisterData.
            List<summary_demand_status_equipment> lst = new List<summary_demand_status_equipment>{
                summaryDemandStatus
            };

            using Report report = new Report();
            // The template is loaded and prepared before the format switch, so a missing template
            // fails every type.
            report.Load(this._setting.report_path + "summary_demand_status_equipment.frx");
            report.RegisterData(lst, "summary_demand_status_equipment");
            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/pdf");
                // Both spreadsheet types use the Excel 2007 exporter with a fixed .xlsx name.
                case "xls":
                case "xlsx":
                    Excel2007Export export_xls = new Excel2007Export();
                    report.Export(export_xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_demand_status_equipment.xlsx");
                default:
                    return this.Ok();
            }
        }

        /// <summary>
        /// Building and land plan overview. The method name repeats the previous action's name as
        /// an overload, but attribute routing tells them apart by their distinct routes and body
        /// types. On rows that are not topic_type 5 only row_no is cleared, so any marker strings
        /// on those rows pass through as sent.
        /// </summary>
        [SwaggerOperation("สรุปภาพรวมการเสนอแผนการปรับปรุงอาคารสถานที่/แผนการจัดหาที่ดินและสิ่งก่อสร้าง")]
        [HttpPost]
        [Route("reports/summary_overview_building/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSumDemandReport([FromRoute] String type, [FromBody] summary_overview_building summaryOverviewBuilding)
        {
            // summaryOverviewBuilding and its data collection must be non-null for this loop.
            foreach (var data in summaryOverviewBuilding.data)
            {
                // On group rows only row_no is cleared. Unlike the demand table, their marker
                // fields are left untouched.
                if (data.topic_type != 5)
                {
                    data.row_no = null;
                }

                // On detail rows, each of the four readiness flags equal to true sets its
                // readiness_action string to "P". Flags that are false or null leave the string as
                // sent.
                if (data.topic_type == 5)
                {
                    if (data.readiness_action_1 == true)
                    {
                        data.readiness_action1 = "P";
                    }
                    if (data.readiness_action_2 == true)
                    {
                        data.readiness_action2 = "P";
                    }
                    if (data.readiness_action_3 == true)
                    {
                        data.readiness_action3 = "P";
                    }
                    if (data.readiness_action_4 == true)
                    {
                        data.readiness_action4 = "P";
                    }
                    // The three appearance flags set appearance_equipment1 to
                    // appearance_equipment3 to "P" in the same way.
                    if (data.appearance_equipment_1 == true)
                    {
                        data.appearance_equipment1 = "P";
                    }
                    if (data.appearance_equipment_2 == true)
                    {
                        data.appearance_equipment2 = "P";
                    }
                    if (data.appearance_equipment_3 == true)
                    {
                        data.appearance_equipment3 = "P";
                    }
                }

            }

            // The edited body is wrapped in a one-element list for RegisterData.
            List<summary_overview_building> lst = new List<summary_overview_building>{
                    summaryOverviewBuilding
                };

            using Report report = new Report();
            // Load and Prepare run before the switch, so the template must exist whatever type is
            // requested.
            report.Load(this._setting.report_path + "summary_overview_building.frx");
            report.RegisterData(lst, "summary_overview_building");
            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/pdf");
                // Spreadsheet types are exported through the Excel 2007 exporter with a fixed
                // .xlsx file name.
                case "xls":
                case "xlsx":
                    Excel2007Export export_xls = new Excel2007Export();
                    report.Export(export_xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return this.File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_overview_building.xlsx");
                // Any other type returns 200 with no body.
                default:
                    return this.Ok();
            }
        }
    }
}
