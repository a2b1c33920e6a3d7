/*
 * Builds a one-sheet Excel workbook with ClosedXML from the posted house_for_rent body and sends
 * it back as an .xlsx download. The sheet is filled top-down in a fixed layout: a form label in
 * G1, two merged title rows built from budget_year, plan and product, a two-row column header in
 * rows 4 and 5, then one row per entry of data from row 6 on. All text uses the TH SarabunPSK font
 * at size 16. The workbook exists only for the request: it is saved to memory, copied to a byte
 * array and returned, so nothing is written to disk.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using ClosedXML.Excel;
using braberio.Controllers;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานง.1")]
    public class houseforrent : Controller
    {
        //Setting
        private readonly Setting _setting;

        //Controller
        public houseforrent(Setting setting)
        {
            _setting = setting;
        }
        /// <summary>
        /// If the body is absent so the parameter is null, the null-conditional reads below reduce
        /// each title to its fixed text, and the data loop is skipped. A workbook with only the
        /// titles and header still comes back.
        /// </summary>
        [HttpPost, Route("reports/house_for_rent/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRentReport([FromRoute] string type, [FromBody] house_for_rent _house_for_rent)
        {
            // The using declaration disposes the workbook when the method returns, which is after
            // its bytes have already been copied out at the end.
            using var workbook = new XLWorkbook();
            var worksheet = workbook.Worksheets.Add("ค่าเช่าบ้าน");

            worksheet.Cell("G1").Value = "แบบ ง.1";
            worksheet.Cell("G1").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("G1").Style.Font.FontSize = 16;
            worksheet.Cell("G1").Style.Font.Bold = true;
            worksheet.Cell("G1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("G1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

            // In a merged range, A2 holds the value and its style is what shows, so the font is
            // set on A2 alone. budget_year is appended with no separator.
            worksheet.Range("A2:F2").Merge().Value = "รายละเอียดประกอบการเสนอของบประมาณรายการ ค่าเช่าบ้าน ปีงบประมาณ" + _house_for_rent?.budget_year;
            worksheet.Range("A2:F2").Style.Alignment.WrapText = true;
            worksheet.Range("A2:F2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A2:F2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A2").Style.Font.FontSize = 16;
            worksheet.Range("A2:F2").Style.Font.Bold = true;

            // plan follows the prefix directly, and product comes after a label padded with
            // spaces. A null body leaves both blank.
            worksheet.Range("A3:F3").Merge().Value = "แผน" + _house_for_rent?.plan + " ผลผลิต " + _house_for_rent?.product;
            worksheet.Range("A3:F3").Style.Alignment.WrapText = true;
            worksheet.Range("A3:F3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A3:F3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A3").Style.Font.FontSize = 16;
            worksheet.Range("A3:F3").Style.Font.Bold = true;

            // The header spans rows 4 and 5. Columns A, C, D, E and F put one part of their
            // caption in each row as separate cells, while B and G merge both rows into one cell.
            worksheet.Cell("A4").Value = "ลำดับ";
            worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A4").Style.Font.FontSize = 16;
            worksheet.Cell("A4").Style.Font.Bold = true;
            worksheet.Cell("A4").Style.Alignment.WrapText = true;

            worksheet.Cell("A5").Value = "ที่";
            worksheet.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A5").Style.Font.FontSize = 16;
            worksheet.Cell("A5").Style.Font.Bold = true;
            worksheet.Cell("A5").Style.Alignment.WrapText = true;

            worksheet.Range("B4:B5").Merge().Value = "ชื่อ - สกุล";
            worksheet.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("B4").Style.Font.FontSize = 16;
            worksheet.Cell("B4").Style.Font.Bold = true;
            worksheet.Cell("B4").Style.Alignment.WrapText = true;

            worksheet.Cell("C4").Value = "ระดับ";
            worksheet.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C4").Style.Font.FontSize = 16;
            worksheet.Cell("C4").Style.Font.Bold = true;
            worksheet.Cell("C4").Style.Alignment.WrapText = true;

            worksheet.Cell("C5").Value = "(ซี)";
            worksheet.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C5").Style.Font.FontSize = 16;
            worksheet.Cell("C5").Style.Font.Bold = true;
            worksheet.Cell("C5").Style.Alignment.WrapText = true;

            worksheet.Cell("D4").Value = "อัตราเงินเดือน";
            worksheet.Cell("D4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D4").Style.Font.FontSize = 16;
            worksheet.Cell("D4").Style.Font.Bold = true;
            worksheet.Cell("D4").Style.Alignment.WrapText = true;

            // salary_date from the body fills the lower header cell of column D, after a fixed
            // prefix.
            worksheet.Cell("D5").Value = "ณ " + _house_for_rent?.salary_date;
            worksheet.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D5").Style.Font.FontSize = 16;
            worksheet.Cell("D5").Style.Font.Bold = true;
            worksheet.Cell("D5").Style.Alignment.WrapText = true;

            worksheet.Cell("E4").Value = "ค่าเช่าบ้าน";
            worksheet.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E4").Style.Font.FontSize = 16;
            worksheet.Cell("E4").Style.Font.Bold = true;
            worksheet.Cell("E4").Style.Alignment.WrapText = true;

            worksheet.Cell("E5").Value = "ต่อเดือน";
            worksheet.Cell("E5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E5").Style.Font.FontSize = 16;
            worksheet.Cell("E5").Style.Font.Bold = true;
            worksheet.Cell("E5").Style.Alignment.WrapText = true;

            worksheet.Cell("F4").Value = "ค่าเช่าบ้าน";
            worksheet.Cell("F4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("F4").Style.Font.FontSize = 16;
            worksheet.Cell("F4").Style.Font.Bold = true;
            worksheet.Cell("F4").Style.Alignment.WrapText = true;

            worksheet.Cell("F5").Value = "ต่อปี";
            worksheet.Cell("F5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("F5").Style.Font.FontSize = 16;
            worksheet.Cell("F5").Style.Font.Bold = true;
            worksheet.Cell("F5").Style.Alignment.WrapText = true;

            // G lies outside the A4:F5 range that is styled further down. Its centering is
            // therefore set here, and its right and top borders are set separately below.
            worksheet.Range("G4:G5").Merge().Value = "เบิกจ่ายจริง";
            worksheet.Range("G4:G5").Style.Alignment.WrapText = true;
            worksheet.Range("G4:G5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("G4:G5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("G4").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
            worksheet.Range("G4").Style.Font.FontSize = 16;
            worksheet.Range("A3:F3").Style.Font.Bold = true;

            // The fill covers A4:G5, but the shared alignment covers only A4:F5 because G was
            // aligned on its own above.
            worksheet.Range("A4:G5").Style.Fill.BackgroundColor = XLColor.SeaShell;
            worksheet.Range("A4:F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A4:F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

            // The outside border frames A4:F5, and the right borders on A through E draw the
            // dividers inside it. F's right edge comes from the frame and also serves as G's left
            // edge.
            worksheet.Range("A4:F5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Range("A4:A5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("B4:B5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("C4:C5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("D4:D5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("E4:E5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("G4:G5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("G4:G5").Style.Border.TopBorder = XLBorderStyleValues.Thin;

            // Widths are in Excel character units. Column B is widest because it holds the full
            // name.
            worksheet.Column(1).Width = 10;
            worksheet.Column(2).Width = 40;
            worksheet.Column(3).Width = 25;
            worksheet.Column(4).Width = 15;
            worksheet.Column(5).Width = 15;
            worksheet.Column(6).Width = 15;
            worksheet.Column(7).Width = 15;

            // Data starts at row 6 because rows 4 and 5 hold the header. Each entry takes one row,
            // so three entries fill rows 6 to 8 and leave row at 9.
            int row = 6;
            if (_house_for_rent != null)
            {

                // Entries are written in list order. The no field is copied as given rather than
                // derived from row, so the numbering shown follows the input.
                foreach (var _sum_year in _house_for_rent.data)
                {

                    worksheet.Cell(row, 1).Value = _sum_year.no;
                    worksheet.Cell(row, 2).Value = _sum_year.display_name_th;
                    worksheet.Cell(row, 3).Value = _sum_year.level;
                    worksheet.Cell(row, 4).Value = _sum_year.salary_rate;
                    worksheet.Cell(row, 5).Value = _sum_year.per_month;
                    worksheet.Cell(row, 6).Value = _sum_year.per_year;
                    worksheet.Cell(row, 7).Value = _sum_year.actual_disbursement;

                    // Every data row in A through G gets the same font and wrapping. It also gets
                    // the outside border plus a right border on each of its cells, which together
                    // draw the grid lines between columns.
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 7)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 7)).Style.Font.FontSize = 16;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 7)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 7)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 7)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 7)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                    // Name and level are left-aligned text, and the number and money columns are
                    // centered.
                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    worksheet.Cell(row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    worksheet.Cell(row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell(row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell(row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell(row, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    // Columns D to G are marked numeric so Excel treats them as numbers for sums
                    // and formatting.
                    worksheet.Range(worksheet.Cell(row, 4), worksheet.Cell(row, 7)).SetDataType(XLDataType.Number);
                    // The #,# format groups thousands and shows no decimals. For example, 15000
                    // displays as 15,000 and 1234.56 as 1,235, while 0 displays as an empty cell.
                    worksheet.Range(worksheet.Cell(row, 4), worksheet.Cell(row, 7)).Style.NumberFormat.SetFormat("#,#");


                    row++;
                }
            }

            // The workbook is saved into memory, and ToArray copies the bytes out, so the returned
            // array stays valid after the stream and the workbook are disposed.
            using (var stream = new MemoryStream())
            {
                workbook.SaveAs(stream);
                var content = stream.ToArray();
                // This gives a 14-digit local server timestamp with one-second resolution. Two
                // reports made within the same second get the same file name.
                var tDate = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The .xlsx MIME type together with a file name makes the response a spreadsheet
                // download.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "house_" + tDate + ".xlsx");
            }
        }
    }
}
