/*
 * Two POST endpoints turn a repair_cost request body into an Excel (.xlsx) workbook with ClosedXML
 * and return it as a file download. Each call builds a fresh workbook with one sheet: a form label
 * in E1, three merged title rows filled from budget_year, plan/product and agency/area, a two-row
 * column header in rows 5 and 6, then one body row per item in data, starting at row 7. Items
 * whose type_vehicle_transport equals a fixed marker string get their own alignment and border
 * layout. The repair report fills five columns, ending with amount; the fuel report fills four and
 * puts repair_rate in its numeric column.
 */
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// Swashbuckle lists this controller's endpoints in Swagger UI under the given tag text.
    /// </summary>
    [SwaggerTag("สำหรับรายงาน ง.2")]
    public class repaircost : Controller
    {
        /// <summary>
        /// Set once by the constructor; it is read-only, so it cannot be reassigned after
        /// construction.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// Receives Setting from ASP.NET Core dependency injection, so Setting must be registered
        /// in the service container or the controller cannot be created.
        /// </summary>
        public repaircost(Setting setting)
        {
            _setting = setting;
        }
        
        /// <summary>
        /// The route needs a {type} segment to match, but the sheet is built from the body alone. A
        /// missing or empty JSON body leaves _repair_cost null; the report is then still produced
        /// with only its headers. ApiExplorerSettings places the endpoint in the "reports" Swagger
        /// document group.
        /// </summary>
        [HttpPost]
        [Route("reports/repair_cost/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRepairReport([FromRoute] string type, [FromBody] repair_cost _repair_cost)
        {
            // Each request gets its own workbook, so concurrent requests share no sheet state.
            XLWorkbook workbook = new XLWorkbook();
            // Sheet names in Excel are limited to 31 characters and some symbols, and this label
            // stays within that.
            IXLWorksheet worksheet = workbook.Worksheets.Add("ค่าซ่อม");

            // E1 is the top-right cell of the five-column layout, so the form label sits above the
            // last column.
            worksheet.Cell("E1").Value = "แบบ ง.2";
            worksheet.Cell("E1").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E1").Style.Font.FontSize = 16;
            worksheet.Cell("E1").Style.Font.Bold = true;
            worksheet.Cell("E1").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Cell("E1").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);

            // The null-conditional yields null when the body is missing, and string concatenation
            // treats null as empty. The title then ends right after the fixed text instead of
            // throwing. The merged range takes the value in its top-left cell A2, which is why the
            // font is set on A2 while alignment and bold apply to the whole range.
            worksheet.Range("A2:E2").Merge().Value = "รายละเอียดค่าซ่อมแซมยานพาหนะและขนส่ง ปีงบประมาณ " + _repair_cost?.budget_year;
            worksheet.Range("A2:E2").Style.Alignment.WrapText = true;
            worksheet.Range("A2:E2").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A2:E2").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            worksheet.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A2").Style.Font.FontSize = 16;
            worksheet.Range("A2:E2").Style.Font.Bold = true;

            // Same pattern as row 2: any null field (plan or product) simply drops out of the
            // concatenated text.
            worksheet.Range("A3:E3").Merge().Value = "แผน " + _repair_cost?.plan + " ผลผลิต " + _repair_cost?.product;
            worksheet.Range("A3:E3").Style.Alignment.WrapText = true;
            worksheet.Range("A3:E3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A3:E3").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            worksheet.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A3").Style.Font.FontSize = 16;
            worksheet.Range("A3:E3").Style.Font.Bold = true;
            
            // Third title line; agency and area follow the same null-to-empty rule.
            worksheet.Range("A4:E4").Merge().Value = "หน่วยงาน " + _repair_cost?.agency + " พื้นที่ " + _repair_cost?.area;
            worksheet.Range("A4:E4").Style.Alignment.WrapText = true;
            worksheet.Range("A4:E4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A4:E4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A4").Style.Font.FontSize = 16;
            worksheet.Range("A4:E4").Style.Font.Bold = true;

            // Columns A and B span both header rows through merging. Columns C to E use row 5 for
            // the label and row 6 for the unit.
            worksheet.Range("A5:A6").Merge().Value = "ที่";
            worksheet.Range("A5:A6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Range("A5:A6").Style.Font.FontSize = 16;
            worksheet.Range("A5:A6").Style.Font.Bold = true;
            worksheet.Range("A5:A6").Style.Alignment.WrapText = true;

            // Font is set on B5, the top-left cell that holds the merged value.
            worksheet.Range("B5:B6").Merge().Value = "ประเภทยานพาหนะและขนส่ง";
            worksheet.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("B5").Style.Font.FontSize = 16;
            worksheet.Cell("B5").Style.Font.Bold = true;
            worksheet.Cell("B5").Style.Alignment.WrapText = true;
            
            // The C, D and E headers split into a label cell and a unit cell, so each needs its
            // own styling.
            worksheet.Cell("C5").Value = "จำนวน";
            worksheet.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C5").Style.Font.FontSize = 16;
            worksheet.Cell("C5").Style.Font.Bold = true;
            worksheet.Cell("C5").Style.Alignment.WrapText = true;

            worksheet.Cell("C6").Value = "(คัน)";
            worksheet.Cell("C6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C6").Style.Font.FontSize = 16;
            worksheet.Cell("C6").Style.Font.Bold = true;
            worksheet.Cell("C6").Style.Alignment.WrapText = true;

            worksheet.Cell("D5").Value = "อัตราค่าซ่อมแซม";
            worksheet.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D5").Style.Font.FontSize = 16;
            worksheet.Cell("D5").Style.Font.Bold = true;
            worksheet.Cell("D5").Style.Alignment.WrapText = true;

            worksheet.Cell("D6").Value = "บาท/คัน/ปี";
            worksheet.Cell("D6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D6").Style.Font.FontSize = 16;
            worksheet.Cell("D6").Style.Font.Bold = true;
            worksheet.Cell("D6").Style.Alignment.WrapText = true;

            worksheet.Cell("E5").Value = "ค่าซ่อมแซม";
            worksheet.Cell("E5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E5").Style.Font.FontSize = 16;
            worksheet.Cell("E5").Style.Font.Bold = true;
            worksheet.Cell("E5").Style.Alignment.WrapText = true;
            
            worksheet.Cell("E6").Value = "บาท/ปี";
            worksheet.Cell("E6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E6").Style.Font.FontSize = 16;
            worksheet.Cell("E6").Style.Font.Bold = true;
            worksheet.Cell("E6").Style.Alignment.WrapText = true;

            // Shading, centring and the outer box are set over the whole header block A5:E6 in one
            // go, after the individual cells.
            worksheet.Range("A5:E6").Style.Fill.BackgroundColor = XLColor.Gainsboro;
            worksheet.Range("A5:E6").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A5:E6").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            // The outside border only draws the frame. The per-column right borders that follow
            // add the vertical dividers between A through E.
            worksheet.Range("A5:E6").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
            
            worksheet.Range("A5:A6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
            worksheet.Range("B5:B6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
            worksheet.Range("C5:C6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
            worksheet.Range("D5:D6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
            worksheet.Range("E5:E6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);

            // Widths are in Excel character units. B is widest because it holds the free-text
            // vehicle type.
            worksheet.Column(1).Width = 10;
            worksheet.Column(2).Width = 40;
            worksheet.Column(3).Width = 10;
            worksheet.Column(4).Width = 15;
            worksheet.Column(5).Width = 15;

            // Rows 1 to 6 hold the titles and header, so body rows start at 7. i is the next free
            // row and advances once per written item.
            int i = 7;
            // With no body, the loop is skipped and the download holds only the header block. When
            // the body is present, data must be non-null to be enumerated.
            if (_repair_cost != null)
            {
                // Items are written in the order the client sends them; no sorting or totalling
                // happens here, so any summary row must come from the client.
                foreach (repair_cost_detail _item in _repair_cost.data) 
                {     
                    // This branch and the one below use == and != against the same value, so each
                    // item runs exactly one of them and produces exactly one row.
                    if (_item.type_vehicle_transport != "รวม")
                    {  
                        worksheet.Cell(i,1).Value = _item.no;
                        worksheet.Cell(i,2).Value = _item.type_vehicle_transport;
                        worksheet.Cell(i,3).Value = _item.quantity;
                        worksheet.Cell(i,4).Value = _item.repair_rate;
                        worksheet.Cell(i,5).Value = _item.amount;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
                        worksheet.Cell(i, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                        worksheet.Cell(i, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        
                        // Marks column E as numeric so the "#,#" format below governs how amount
                        // is displayed.
                        worksheet.Cell(i, 5).DataType = XLDataType.Number;
                        // "#,#" adds thousands separators and shows no decimals: 1234567 shows as
                        // 1,234,567 and 1234.5 as 1,235. A value of 0 shows as a blank cell,
                        // because # prints no digit for an insignificant zero.
                        worksheet.Cell(i, 5).Style.NumberFormat.SetFormat("#,#");
                        // Advances to the next free row, so the next item cannot overwrite this
                        // one.
                        i++;
                    }
                
                    // Rows with the marker value centre column B instead of left-aligning it, and
                    // remove the divider between A and B.
                    if (_item.type_vehicle_transport == "รวม")
                    {
                        worksheet.Cell(i,1).Value = _item.no;
                        worksheet.Cell(i,2).Value = _item.type_vehicle_transport;
                        worksheet.Cell(i,3).Value = _item.quantity;
                        worksheet.Cell(i,4).Value = _item.repair_rate;
                        worksheet.Cell(i,5).Value = _item.amount;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Alignment.WrapText = true;
                        worksheet.Cell(i, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 1).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 2).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 3).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 4).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 5).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        // Clearing A and B's left edges and A's right edge removes the line
                        // between A and B, so the two cells read as one block. The right borders
                        // on B to E keep the other dividers.
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 2)).Style.Border.SetLeftBorder(XLBorderStyleValues.None);
                        worksheet.Range(worksheet.Cell(i, 2), worksheet.Cell(i, 5)).Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
                        worksheet.Cell(i, 1).Style.Border.SetRightBorder(XLBorderStyleValues.None);
                        // The outside border must come last: it redraws A's left edge that the
                        // earlier call cleared and frames the row, without touching the internal
                        // A|B edge.
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 5)).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        
                        worksheet.Cell(i, 5).DataType = XLDataType.Number;
                        worksheet.Cell(i, 5).Style.NumberFormat.SetFormat("#,#");
                        i++;
                    }
                }
                
            }
            

            // The workbook is serialised to memory rather than disk. ToArray copies the bytes out
            // before the stream is disposed at the end of the using block.
            using (var stream = new MemoryStream())
            {
                workbook.SaveAs(stream); 
                var content = stream.ToArray();
                // Local server time formatted as 14 digits, year through seconds, gives each
                // download a distinct name down to the second.
                string dateTimeNow = DateTime.Now.ToString("yyyyMMddHHmmss");
                // File() with the OpenXML spreadsheet MIME type and a download name makes the
                // browser treat the response as an .xlsx attachment.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "repair_cost_" + dateTimeNow + ".xlsx");
            }

        }

        /// <summary>
        /// Takes the same repair_cost body shape as the repair report. It lays the sheet out over
        /// columns A to D only, and column D shows repair_rate as the rate.
        /// </summary>
        [HttpPost]
        [Route("reports/fuel_cost/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetFuelReport([FromRoute] string type, [FromBody] repair_cost _repair_cost)
        {
            // A separate fresh workbook per request, with its own sheet name; nothing is reused
            // from GetRepairReport.
            XLWorkbook workbook = new XLWorkbook();
            IXLWorksheet worksheet = workbook.Worksheets.Add("ค่าน้ำมันเชื้อเพลิง");

            worksheet.Cell("E1").Value = "แบบ ง.2";
            worksheet.Cell("E1").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E1").Style.Font.FontSize = 16;
            worksheet.Cell("E1").Style.Font.Bold = true;
            worksheet.Cell("E1").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Cell("E1").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);

            // Same null handling as the repair report: a missing body leaves only the fixed title
            // text.
            worksheet.Range("A2:E2").Merge().Value = "รายละเอียดค่าน้ำมันเชื้อเพลิง ปีงบประมาณ " + _repair_cost?.budget_year;
            worksheet.Range("A2:E2").Style.Alignment.WrapText = true;
            worksheet.Range("A2:E2").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A2:E2").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            worksheet.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A2").Style.Font.FontSize = 16;
            worksheet.Range("A2:E2").Style.Font.Bold = true;

            worksheet.Range("A3:E3").Merge().Value = "แผน " + _repair_cost?.plan + " ผลผลิต " + _repair_cost?.product;
            worksheet.Range("A3:E3").Style.Alignment.WrapText = true;
            worksheet.Range("A3:E3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A3:E3").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            worksheet.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A3").Style.Font.FontSize = 16;
            worksheet.Range("A3:E3").Style.Font.Bold = true;
            
            worksheet.Range("A4:E4").Merge().Value = "หน่วยงาน " + _repair_cost?.agency + " พื้นที่ " + _repair_cost?.area;
            worksheet.Range("A4:E4").Style.Alignment.WrapText = true;
            worksheet.Range("A4:E4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A4:E4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A4").Style.Font.FontSize = 16;
            worksheet.Range("A4:E4").Style.Font.Bold = true;

            worksheet.Range("A5:A6").Merge().Value = "ที่";
            worksheet.Range("A5:A6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Range("A5:A6").Style.Font.FontSize = 16;
            worksheet.Range("A5:A6").Style.Font.Bold = true;
            worksheet.Range("A5:A6").Style.Alignment.WrapText = true;

            worksheet.Range("B5:B6").Merge().Value = "ประเภทยานพาหนะและขนส่ง";
            worksheet.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("B5").Style.Font.FontSize = 16;
            worksheet.Cell("B5").Style.Font.Bold = true;
            worksheet.Cell("B5").Style.Alignment.WrapText = true;

            worksheet.Cell("C5").Value = "จำนวน";
            worksheet.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C5").Style.Font.FontSize = 16;
            worksheet.Cell("C5").Style.Font.Bold = true;
            worksheet.Cell("C5").Style.Alignment.WrapText = true;

            worksheet.Cell("C6").Value = "(คัน)";
            worksheet.Cell("C6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C6").Style.Font.FontSize = 16;
            worksheet.Cell("C6").Style.Font.Bold = true;
            worksheet.Cell("C6").Style.Alignment.WrapText = true;

            // Only D carries the rate header here. There is no E amount column, although the E1
            // form label is still written one column to the right.
            worksheet.Cell("D5").Value = "อัตราค่าน้ำมันเชื้อเพลิง";
            worksheet.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D5").Style.Font.FontSize = 16;
            worksheet.Cell("D5").Style.Font.Bold = true;
            worksheet.Cell("D5").Style.Alignment.WrapText = true;

            worksheet.Cell("D6").Value = "บาท/คัน/ปี";
            worksheet.Cell("D6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D6").Style.Font.FontSize = 16;
            worksheet.Cell("D6").Style.Font.Bold = true;
            worksheet.Cell("D6").Style.Alignment.WrapText = true;

            // Header shading and borders cover A5:D6 to match the four-column body.
            worksheet.Range("A5:D6").Style.Fill.BackgroundColor = XLColor.Gainsboro;
            worksheet.Range("A5:D6").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A5:D6").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            worksheet.Range("A5:D6").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
            
            worksheet.Range("A5:A6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
            worksheet.Range("B5:B6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
            worksheet.Range("C5:C6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
            worksheet.Range("D5:D6").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);

            // D is wider here (25) than in the repair report (15), since it is the last and only
            // numeric column.
            worksheet.Column(1).Width = 10;
            worksheet.Column(2).Width = 40;
            worksheet.Column(3).Width = 10;
            worksheet.Column(4).Width = 25;

            // Body rows start at 7, below the six title and header rows, as in the repair report.
            int i = 7;
            if (_repair_cost != null)
            {
                foreach (repair_cost_detail _item in _repair_cost.data) 
                {     
                    if (_item.type_vehicle_transport != "รวม")
                    {  
                        worksheet.Cell(i,1).Value = _item.no;
                        worksheet.Cell(i,2).Value = _item.type_vehicle_transport;
                        worksheet.Cell(i,3).Value = _item.quantity;
                        // repair_rate is the only figure written per row; amount is not read in
                        // this report.
                        worksheet.Cell(i,4).Value = _item.repair_rate;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
                        worksheet.Cell(i, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                        worksheet.Cell(i, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        
                        // Column D gets the numeric type and "#,#" format, so 0 shows blank and
                        // 2500.4 shows as 2,500.
                        worksheet.Cell(i, 4).DataType = XLDataType.Number;
                        worksheet.Cell(i, 4).Style.NumberFormat.SetFormat("#,#");
                        i++;
                    }
                
                    // Marker-value rows use the same border layout as in the repair report,
                    // narrowed to four columns.
                    if (_item.type_vehicle_transport == "รวม")
                    {
                        worksheet.Cell(i,1).Value = _item.no;
                        worksheet.Cell(i,2).Value = _item.type_vehicle_transport;
                        worksheet.Cell(i,3).Value = _item.quantity;
                        worksheet.Cell(i,4).Value = _item.repair_rate;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Alignment.WrapText = true;
                        worksheet.Cell(i, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 1).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 2).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 3).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 4).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        worksheet.Cell(i, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        worksheet.Cell(i, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        // As before, clearing these edges removes the A|B divider. The outside
                        // border applied after them restores the row's frame, including A's left
                        // edge.
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 2)).Style.Border.SetLeftBorder(XLBorderStyleValues.None);
                        worksheet.Range(worksheet.Cell(i, 2), worksheet.Cell(i, 4)).Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
                        worksheet.Cell(i, 1).Style.Border.SetRightBorder(XLBorderStyleValues.None);
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 4)).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        
                        worksheet.Cell(i, 4).DataType = XLDataType.Number;
                        worksheet.Cell(i, 4).Style.NumberFormat.SetFormat("#,#");
                        i++;
                    }
                }
                
            }
            

            // Serialises to memory and copies the bytes out before the stream is disposed, as in
            // the repair report.
            using (var stream = new MemoryStream())
            {
                workbook.SaveAs(stream); 
                var content = stream.ToArray();
                string dateTimeNow = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The download name uses the fuel_cost_ prefix plus the 14-digit local timestamp,
                // so it cannot be confused with the repair report's file.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "fuel_cost_" + dateTimeNow + ".xlsx");
            }

        }

    }
}
