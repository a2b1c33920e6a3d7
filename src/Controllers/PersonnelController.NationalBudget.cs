/*
 * Builds an Excel workbook of a national budget report from the posted national_budget object and
 * returns it as an .xlsx download. GetNationalBudgetReport writes a title block in rows 1 and 2,
 * then, only when a body was posted, a header block in rows 3 to 5 holding the top-level totals.
 * After that it writes one row per detail entry from row 6 down. Each entry is styled by its
 * topic_type. The finished workbook is saved to memory and sent back with a timestamped file name.
 */
using System;
using System.Linq;
using System.IO;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using FastReport;
using ClosedXML.Excel;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models.Personnel;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// POST endpoint under reports/national_budget/{type}; the report data comes from the JSON
        /// body, bound to personnel, which can be null if no body is sent.
        /// </summary>
        [SwaggerOperation("บุคลากร งบประมาณแผ่นดิน")]
        [HttpPost]
        [Route("reports/national_budget/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetNationalBudgetReport([FromRoute]string type, [FromBody]national_budget personnel)
        {
            // A single worksheet holds the whole report, and all cell addresses below refer to it.
            var wb = new XLWorkbook();
            var ws = wb.Worksheets.Add("บุคลากร");
            // The null-conditional read lets the title be written even without a body: the missing
            // year concatenates as an empty string, so the title is then only the fixed prefix.
            ws.Cell("A1").Value = "งบประมาณแผ่นดิน ปีงบประมาณ พ.ศ. " + personnel?.academic_year_name_th;

            // Rows 1 and 2 and cell F2 share one pattern: a value, centre or left alignment, then
            // a 16-point bold TH SarabunPSK font. The header block below uses 14-point.
            ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

            ws.Cell("A1").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A1").Style.Font.FontSize = 16;
            ws.Cell("A1").Style.Font.Bold = true;

            // A fixed label, written whether or not a body was posted.
            ws.Cell("A2").Value = "สถาบันตัวอย่าง";

            ws.Cell("A2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("A2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

            ws.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A2").Style.Font.FontSize = 16;
            ws.Cell("A2").Style.Font.Bold = true;

            // Placed in column F, the last of the six columns the data rows use, and left-aligned
            // unlike A1 and A2.
            ws.Cell("F2").Value = "แผนบุคลากร";

            ws.Cell("F2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("F2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

            ws.Cell("F2").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F2").Style.Font.FontSize = 16;
            ws.Cell("F2").Style.Font.Bold = true;

            // Column A is wider because it holds the topic text of each detail row; columns B to F
            // hold the numeric amounts.
            ws.Column(1).Width = 30;
            ws.Column(2).Width = 10;
            ws.Column(3).Width = 10;
            ws.Column(4).Width = 10;
            ws.Column(5).Width = 10;
            ws.Column(6).Width = 10;
            ws.Column(7).Width = 10;

            // Detail rows start at 6 because rows 1 to 5 are taken by the title and the header
            // block; row is advanced only by the branches of the loop below.
            int row = 6;
            // Everything from the header block to the detail rows needs a posted body; with a null
            // body the workbook holds only A1, A2 and F2.
            if (personnel != null)
            {
                // Merge cell
                ws.Range("A3:A5").Merge().Value = "งบรายจ่าย";
                // A3:A5 is merged first, so these styles apply to the merged block, which spans
                // the whole header height beside columns B to F.
                ws.Range("A3:A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws.Range("A3:A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("A3:A5").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("A3:A5").Style.Font.SetBold().Font.FontSize = 14;
                ws.Range("A3:A5").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                ws.Range("A3:A5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                
                // Merge cell
                ws.Range("B3:F3").Merge().Value = "งบประมาณ " + personnel.academic_year_name_th + " (เบื้องต้น)";
                // B3:F3 is merged into one heading across all five amount columns, with the year
                // name placed inside the label.
                ws.Range("B3:F3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws.Range("B3:F3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("B3:F3").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("B3:F3").Style.Font.SetBold().Font.FontSize = 14;
                ws.Range("B3:F3").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                ws.Range("B3:F3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Substring(2,2) takes the third and fourth characters of academic_year_name_th,
                // so a value of "2567" gives "67". A year name shorter than four characters throws
                // ArgumentOutOfRangeException here and the request fails.
                ws.Cell("B4").Value = " ปี " + personnel.academic_year_name_th.Substring(2,2) + " วิทย์";

                ws.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("B4").Style.Font.SetBold().Font.FontSize = 14;
                ws.Cell("B4").Style.Alignment.WrapText = true;
                ws.Cell("B4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                ws.Cell("B4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Same two-character year fragment as B4, with a different suffix for column C.
                // Columns B to E each label one of the four amount fields written in row 5.
                ws.Cell("C4").Value = " ปี " + personnel.academic_year_name_th.Substring(2,2) + " สังคม";

                ws.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("C4").Style.Font.SetBold().Font.FontSize = 14;
                ws.Cell("C4").Style.Alignment.WrapText = true;
                ws.Cell("C4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                ws.Cell("C4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                
                // Column D heading, built the same way as B4 and C4.
                ws.Cell("D4").Value = " ปี " + personnel.academic_year_name_th.Substring(2,2) + " บริการวิชาการ";

                ws.Cell("D4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws.Cell("D4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("D4").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("D4").Style.Font.SetBold().Font.FontSize = 14;
                ws.Cell("D4").Style.Alignment.WrapText = true;
                ws.Cell("D4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                ws.Cell("D4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                
                // Column E heading, built the same way as B4 to D4.
                ws.Cell("E4").Value = " ปี " + personnel.academic_year_name_th.Substring(2,2) + " ทำนุบำรุง";

                ws.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("E4").Style.Font.SetBold().Font.FontSize = 14;
                ws.Cell("E4").Style.Alignment.WrapText = true;
                ws.Cell("E4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                // The border is set on F4 before its value and style, which does not matter
                // because the range border below also covers F4.
                ws.Cell("F4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Cell("F4").Value = "งบประมาณปี " + personnel.academic_year_name_th.Substring(2,2);
                ws.Cell("F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws.Cell("F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("F4").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("F4").Style.Font.SetBold().Font.FontSize = 14;
                ws.Cell("F4").Style.Alignment.WrapText = true;
                ws.Cell("F4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                // An outside border around B4:F4 frames the whole heading row in one call,
                // including E4, whose own cell block sets no border.
                ws.Range("B4:F4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Wrapping is needed because the heading texts are longer than the 10-wide columns
                // B to F set earlier.
                ws.Range(ws.Cell(4, 2), ws.Cell(4, 6)).Style.Alignment.WrapText = true;
                
                // Row 5 holds the top-level figures in the same column order as the headings:
                // science, society, academic_service, nourish, then budget in F.
                ws.Cell(5, 2).Value = personnel.science;
                ws.Cell(5, 3).Value = personnel.society;
                ws.Cell(5, 4).Value = personnel.academic_service;
                ws.Cell(5, 5).Value = personnel.nourish;
                ws.Cell(5, 6).Value = personnel.budget;

                // Each cell in B5:F5 gets its own box, so the five totals appear as separate
                // bordered cells rather than one framed range.
                ws.Cell(5, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(5, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(5, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                
                // Row 5 takes the same fill as the header cells above it, plus right alignment and
                // blue font so the totals stand out from their labels.
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 6)).Style.Font.FontName = "TH SarabunPSK";
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 6)).Style.Font.FontSize = 14;
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 6)).Style.Font.FontColor = XLColor.Blue;
                // "#,#0" shows thousands separators and no decimals, so 1234567 displays as
                // 1,234,567 and 1234.6 displays as 1,235.
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 6)).Style.NumberFormat.SetFormat("#,#0");

                // Entries are written in list order, one sheet row each; national_budget_details
                // must not be null or the foreach throws.
                foreach (t_national_budget_detail national_budget_detail in personnel.national_budget_details){
                    // topic_type picks the styling. Values 1 to 4 each have a branch, and any
                    // other value writes nothing and does not advance row, so that entry is
                    // dropped without leaving a blank row.
                    if (national_budget_detail.topic_type == 1){
                        ws.Cell(row, 1).Value = national_budget_detail.topic;
                        ws.Cell(row, 2).Value = national_budget_detail.science;
                        ws.Cell(row, 3).Value = national_budget_detail.society;
                        ws.Cell(row, 4).Value = national_budget_detail.academic_service;
                        ws.Cell(row, 5).Value = national_budget_detail.nourish;
                        ws.Cell(row, 6).Value = national_budget_detail.budget;

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Font.SetBold().Font.FontSize = 14;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // Number format covers only B to F, so the topic text in column A is left
                        // as text.
                        ws.Range(ws.Cell(row, 2), ws.Cell(row, 6)).Style.NumberFormat.SetFormat("#,#0");

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Type 1 centres the topic text; the amount columns B to F are
                        // right-aligned in every branch.
                        ws.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        // Type 1 rows get their own fill colour, different from the header fill
                        // and from types 2 and 4.
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 153, 255);
                        
                        ws.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Advancing row only inside a branch keeps the detail rows contiguous;
                        // entries of unknown type never consume a row.
                        row = row + 1;
                    }
                    else if (national_budget_detail.topic_type == 2){
                        // Type 2 writes the same six values as type 1 but aligns the topic to the
                        // left instead of centring it.
                        ws.Cell(row, 1).Value = national_budget_detail.topic;
                        ws.Cell(row, 2).Value = national_budget_detail.science;
                        ws.Cell(row, 3).Value = national_budget_detail.society;
                        ws.Cell(row, 4).Value = national_budget_detail.academic_service;
                        ws.Cell(row, 5).Value = national_budget_detail.nourish;
                        ws.Cell(row, 6).Value = national_budget_detail.budget;

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Font.SetBold().Font.FontSize = 14;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(row, 2), ws.Cell(row, 6)).Style.NumberFormat.SetFormat("#,#0");

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Left alignment of the topic is the only layout difference between type 2
                        // and the other types; fill colour also differs.
                        ws.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        ws.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        ws.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Type 2 fill colour is set after the borders; the order does not matter
                        // because fill and border are separate style properties.
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(153, 204, 255);

                        row = row + 1;
                    }
                    else if (national_budget_detail.topic_type == 3){
                        // Type 3 matches type 1 in values, fonts and alignment but sets no
                        // background fill, so these rows keep the sheet default.
                        ws.Cell(row, 1).Value = national_budget_detail.topic;
                        ws.Cell(row, 2).Value = national_budget_detail.science;
                        ws.Cell(row, 3).Value = national_budget_detail.society;
                        ws.Cell(row, 4).Value = national_budget_detail.academic_service;
                        ws.Cell(row, 5).Value = national_budget_detail.nourish;
                        ws.Cell(row, 6).Value = national_budget_detail.budget;

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Font.SetBold().Font.FontSize = 14;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(row, 2), ws.Cell(row, 6)).Style.NumberFormat.SetFormat("#,#0");

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        ws.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        // Per-cell borders put a box around each of the six cells; together with
                        // the range border above they give a full grid for the row.
                        ws.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        row = row + 1;
                    }
                    else if (national_budget_detail.topic_type == 4){
                        // Type 4 follows the type 1 layout with a centred topic and differs only
                        // in its fill colour.
                        ws.Cell(row, 1).Value = national_budget_detail.topic;
                        ws.Cell(row, 2).Value = national_budget_detail.science;
                        ws.Cell(row, 3).Value = national_budget_detail.society;
                        ws.Cell(row, 4).Value = national_budget_detail.academic_service;
                        ws.Cell(row, 5).Value = national_budget_detail.nourish;
                        ws.Cell(row, 6).Value = national_budget_detail.budget;

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Font.SetBold().Font.FontSize = 14;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(row, 2), ws.Cell(row, 6)).Style.NumberFormat.SetFormat("#,#0");

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        ws.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        // Type 4 fill colour, the third distinct colour used among the four types.
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(255,204,153);
                        
                        ws.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Same row advance as the other branches; the final value of row is one
                        // past the last written detail row.
                        row = row + 1;
                    }
                }
            }

          // The workbook is serialised into memory so its bytes can be returned directly; the
          // using declaration disposes the stream when the method returns.
          using var stream = new MemoryStream();
          wb.SaveAs(stream);
          var content = stream.ToArray();
          // A 14-digit local timestamp, year down to seconds, makes each downloaded file name
          // distinct for requests made in different seconds.
          var now = DateTime.Now.ToString("yyyyMMddHHmmss");

          // The MIME type is the standard one for .xlsx workbooks, and the third argument sets the
          // download file name sent to the client.
          return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "national_budget_" + now + ".xlsx");
        }
    }
}
