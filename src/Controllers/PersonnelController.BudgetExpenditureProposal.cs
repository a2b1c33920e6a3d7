/*
 * Builds a budget expenditure proposal spreadsheet with ClosedXML from a posted model and returns
 * it as an xlsx download. The single action writes a fixed title block in rows 1 to 5 and sets
 * column widths. Only when the body is non-null does it also draw a six-row grouped header in rows
 * 6 to 11, one styled row per matching detail record from row 12 down, and a closing note under
 * the last of them. A running row counter is the only state linking the detail loop to the note
 * placed after it. Nothing is read from storage here: every figure in the sheet is copied from the
 * request body as sent, and the workbook exists only in memory until it is returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Dynamic;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Mail;
using System.Net.Http;
using ClosedXML.Excel;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models.Personnel;
namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        #region Vote201
        /// <summary>
        /// The whole report comes from the JSON body: the title year, the agency type line and the
        /// ordered detail list. A null body is accepted and still yields a file holding only the
        /// title block and column widths. The method never throws on its own account, but it does
        /// expect a non-null detail collection whenever the body itself is present.
        /// </summary>
        [SwaggerOperation(Summary = "รายละเอียดข้อเสนอวงเงิน, สรุปข้อเสนอวงเงิน")]
        [HttpPost]
        [Route("reports/budget_expenditure_proposal/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonDetailReport([FromRoute] string type, [FromBody] budget_expenditure_proposal personnel)
        {

            // The workbook lives only for this request. It is built in memory and serialised once
            // at the end, so cells may be written and restyled in any order until SaveAs runs.
            var workbook = new XLWorkbook();
            

            // All output goes onto this one sheet, and every later address, from A1 through AA and
            // down through the data rows, refers to it.
            var sheet = workbook.Worksheets.Add("Sheet1");
            // The title is merged across A to AA, the same 27 columns the table uses. With a null
            // body the null-conditional yields null, and C# string concatenation treats null as
            // empty. The title then ends with its fixed text and no year, instead of throwing.
            sheet.Range("A1:AA1").Merge().Value = "รายละเอียดข้อเสนอวงเงินงบประมาณรายจ่ายประจำปีงบประมาณ พ.ศ. " + personnel?.academic_year_name_th;
            // Each statement rebuilds the A1:AA1 range from its address. Every call therefore
            // styles the same merged block, and the order of the style statements does not matter.
            sheet.Range("A1:AA1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet.Range("A1:AA1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet.Range("A1:AA1").Style.Font.FontName = "TH SarabunPSK";
            // SetBold returns the style object, so the chained .Font.FontSize sets size 16 on that
            // same range. One statement makes the title both bold and 16 point, and the same chain
            // is used for every bold header cell below.
            sheet.Range("A1:AA1").Style.Font.SetBold().Font.FontSize = 16;

            // Second title line, merged across the same 27 columns and given the same centring,
            // font and size as the first.
            sheet.Range("A2:AA2").Merge().Value = "(แผนงานบุคลากรภาครัฐ)";
            sheet.Range("A2:AA2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet.Range("A2:AA2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet.Range("A2:AA2").Style.Font.FontName = "TH SarabunPSK";
            sheet.Range("A2:AA2").Style.Font.SetBold().Font.FontSize = 16;

            // Rows 3 to 5 are single cells in column A, not merged. Being left aligned and
            // unwrapped, their text can run on into the empty cells to the right instead of being
            // cut at column A's edge.
            sheet.Cell("A3").Value = "23000 กระทรวงการอุดมศึกษา วิทยาศาสตร์ วิจัยและนวัตกรรม";
            sheet.Cell("A3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet.Cell("A3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("A3").Style.Font.FontSize = 16;
            // Bold is set through the Bold property here rather than through SetBold. The visible
            // effect on the cell is the same as the chained form used for the merged headers.
            sheet.Cell("A3").Style.Font.Bold = true;

            // Fixed institution line. Unlike rows 1, 2 and 5, it takes nothing from the request.
            sheet.Cell("A4").Value = "สถาบันตัวอย่าง";
            sheet.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("A4").Style.Font.FontSize = 16;
            sheet.Cell("A4").Style.Font.Bold = true;

            // The agency type comes from the body. A null body or a null field leaves only the
            // fixed prefix, in the same way the title year is handled.
            sheet.Cell("A5").Value = "ประเภทหน่วยงาน " + personnel?.agency_type;
            sheet.Cell("A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet.Cell("A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("A5").Style.Font.FontSize = 16;
            sheet.Cell("A5").Style.Font.Bold = true;

            // The unit note sits in AA5, above the explanation column, right aligned so that it
            // ends at the table's right edge. It says amounts are in millions of baht to four
            // decimal places, which matches the "#,#0.0000" format applied to the amount columns
            // in data rows. Unlike A3 to A5 it is not bold.
            sheet.Cell("AA5").Value = "หน่วย : ล้านบาท (ทศนิยม 4 ตำแหน่ง)";
            sheet.Cell("AA5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet.Cell("AA5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet.Cell("AA5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("AA5").Style.Font.FontSize = 16;


            // Column A holds topic labels and is widest at 50. Columns 2 to 26 (B to Z) are all
            // numeric and share width 15. Widths are set before the null check, so they apply even
            // when only the title block is written.
            sheet.Column(1).Width = 50;
            sheet.Column(2).Width = 15;
            sheet.Column(3).Width = 15;
            sheet.Column(4).Width = 15;
            sheet.Column(5).Width = 15;
            sheet.Column(6).Width = 15;
            sheet.Column(7).Width = 15;
            sheet.Column(8).Width = 15;
            sheet.Column(9).Width = 15;
            sheet.Column(10).Width = 15;
            sheet.Column(11).Width = 15;
            sheet.Column(12).Width = 15;
            sheet.Column(13).Width = 15;
            sheet.Column(14).Width = 15;
            sheet.Column(15).Width = 15;
            sheet.Column(16).Width = 15;
            sheet.Column(17).Width = 15;
            sheet.Column(18).Width = 15;
            sheet.Column(19).Width = 15;
            sheet.Column(20).Width = 15;
            sheet.Column(21).Width = 15;
            sheet.Column(22).Width = 15;
            sheet.Column(23).Width = 15;
            sheet.Column(24).Width = 15;
            sheet.Column(25).Width = 15;
            sheet.Column(26).Width = 15;
            // Column 27 is AA, the last column, which holds free-text remarks. Data rows address
            // cells by index 1 to 27 to match this layout, so adding a column means shifting every
            // index after it.
            sheet.Column(27).Width = 25;

            // rows holds the next free sheet row. It starts at 12 because the header occupies rows
            // 6 to 11; resizing the header without changing this start would make the first data
            // row overwrite header cells. Each detail that matches a branch advances it exactly
            // once, and after the loop it points at the row for the closing note.
            int rows = 12;
            // The header grid, the data rows and the note are all written only inside this block.
            // A null body therefore yields a workbook with just rows 1 to 5, the widths and the
            // sheet name.
            if (personnel != null)
            {
                // A6:A11 is merged down all six header rows, giving the topic column one tall
                // header cell. AA6:AA11 mirrors this on the right for the remark column, so the
                // grouped headers sit between two full-height cells.
                sheet.Range("A6:A11").Merge().Value = "รายการ";
                sheet.Range("A6:A11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("A6:A11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("A6:A11").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("A6:A11").Style.Font.SetBold().Font.FontSize = 16;
                // OutsideBorder on a merged range draws one frame around the whole block. Every
                // merged header below gets its own frame in the same way, and adjacent frames
                // share their edges.
                sheet.Range("A6:A11").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet.Range("B6:E6").Merge().Value = "ปี 2564";
                sheet.Range("B6:E6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("B6:E6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("B6:E6").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("B6:E6").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("B6:E6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Each two-column block merges rows 7 to 9 under its year caption. Below it, row
                // 10 numbers the two columns and row 11 labels the first as a rate and the second
                // as an amount.
                sheet.Range("B7:C9").Merge().Value = "พ.ร.บ.";
                sheet.Range("B7:C9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("B7:C9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("B7:C9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("B7:C9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("B7:C9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // D7:E9 is the second block of the first year, again a rate and amount pair. Its
                // caption carries a fixed cut-off date as literal text.
                sheet.Range("D7:E9").Merge().Value = "ผลเบิกจ่าย (ณ 30 ก.ย)";
                sheet.Range("D7:E9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("D7:E9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("D7:E9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("D7:E9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("D7:E9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // F6:I6 heads the second year, whose two blocks F7:G9 and H7:I9 each hold a rate
                // and amount pair.
                sheet.Range("F6:I6").Merge().Value = "ปี 2565";
                sheet.Range("F6:I6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("F6:I6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("F6:I6").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("F6:I6").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("F6:I6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet.Range("F7:G9").Merge().Value = "งบประมาณ (พ.ร.บ.)";
                sheet.Range("F7:G9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("F7:G9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("F7:G9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("F7:G9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("F7:G9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet.Range("H7:I9").Merge().Value = "งบประมาณ(พ.ร.บ.) ปรับฐาน";
                sheet.Range("H7:I9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("H7:I9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("H7:I9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("H7:I9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("H7:I9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The third year spans 14 columns, J to W. J to K hold the request, L to S the
                // proposal in four sub-blocks, and T to W the changes against the earlier year.
                sheet.Range("J6:W6").Merge().Value = "ปี 2566";
                sheet.Range("J6:W6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("J6:W6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("J6:W6").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("J6:W6").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("J6:W6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // J7:K9 merges rows 7 to 9 like the blocks of the earlier years, so it lines up
                // with them at row 10.
                sheet.Range("J7:K9").Merge().Value = "คำขอ";
                sheet.Range("J7:K9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("J7:K9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("J7:K9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("J7:K9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("J7:K9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // L8:M9 is written before L7:S7 above it. The ranges do not overlap, so the order
                // does not matter. Inside the L to S group, each sub-block splits into a caption
                // in row 8 and a note in row 9, except L8:M9, which merges both rows into one
                // cell.
                sheet.Range("L8:M9").Merge().Value = "บัญชี 1";
                sheet.Range("L8:M9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("L8:M9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("L8:M9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("L8:M9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("L8:M9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // L7:S7 is the caption over all four proposal sub-blocks and occupies row 7 only,
                // leaving rows 8 and 9 for the sub-block captions.
                sheet.Range("L7:S7").Merge().Value = "ข้อเสนอ";
                sheet.Range("L7:S7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("L7:S7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("L7:S7").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("L7:S7").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("L7:S7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // N8:O8 holds a caption with its explanatory note in N9:O9 directly below. Both
                // cells are framed separately, which draws a line between rows 8 and 9.
                sheet.Range("N8:O8").Merge().Value = "เพิ่ม/ลด";
                sheet.Range("N8:O8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("N8:O8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("N8:O8").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("N8:O8").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("N8:O8").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // P to Q take the second account, described in the note in P9:Q9. Row 10 numbers
                // these columns (15) and (16), which enter the totals in R to S.
                sheet.Range("P8:Q8").Merge().Value = "บัญชี 2";
                sheet.Range("P8:Q8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("P8:Q8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("P8:Q8").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("P8:Q8").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("P8:Q8").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // R to S carry the proposal totals. Their row 9 note and row 10 formulas both
                // state them as the first account plus the second.
                sheet.Range("R8:S8").Merge().Value = "รวมทั้งสิ้น";
                sheet.Range("R8:S8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("R8:S8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("R8:S8").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("R8:S8").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("R8:S8").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The row 9 notes restate in words how a block relates to the others. Here N to O
                // compares the first account with the earlier year's budget, matching the (13) and
                // (14) formulas in row 10.
                sheet.Range("N9:O9").Merge().Value = "(เปรียบเทียบบัญชี 1 กับ งปม. ปี 65)";
                sheet.Range("N9:O9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("N9:O9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("N9:O9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("N9:O9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("N9:O9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet.Range("P9:Q9").Merge().Value = "(อัตราใหม่)";
                sheet.Range("P9:Q9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("P9:Q9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("P9:Q9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("P9:Q9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("P9:Q9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The note says account 1 plus account 2, matching (17) = (11)+(15) and (18) =
                // (12)+(16) in row 10.
                sheet.Range("R9:S9").Merge().Value = "(บัญชี 1 + บัญชี 2)";
                sheet.Range("R9:S9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("R9:S9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("R9:S9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("R9:S9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("R9:S9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // T7:U9 and V7:W9 carry the same caption text, so only rows 10 and 11 tell them
                // apart. T to U hold the change in rate and its percentage, and V to W hold the
                // change in amount and its percentage.
                sheet.Range("T7:U9").Merge().Value = "เพิ่ม / (-ลด) จากปี 2565";
                sheet.Range("T7:U9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("T7:U9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("T7:U9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("T7:U9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("T7:U9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet.Range("V7:W9").Merge().Value = "เพิ่ม / (-ลด) จากปี 2565";
                sheet.Range("V7:W9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("V7:W9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("V7:W9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("V7:W9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("V7:W9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // X6:Z7 merges two rows and three columns for the forward-year group. Under it X,
                // Y and Z each merge rows 8 and 9, so this group has a single amount column per
                // year instead of a rate and amount pair.
                sheet.Range("X6:Z7").Merge().Value = "MTEF";
                sheet.Range("X6:Z7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("X6:Z7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("X6:Z7").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("X6:Z7").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("X6:Z7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The three forward-year captions are literal year numbers, like the other year
                // captions, and are not derived from the request.
                sheet.Range("X8:X9").Merge().Value = "ปี 2567";
                sheet.Range("X8:X9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("X8:X9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("X8:X9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("X8:X9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("X8:X9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet.Range("Y8:Y9").Merge().Value = "ปี 2568";
                sheet.Range("Y8:Y9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("Y8:Y9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("Y8:Y9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("Y8:Y9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("Y8:Y9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet.Range("Z8:Z9").Merge().Value = "ปี 2569";
                sheet.Range("Z8:Z9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("Z8:Z9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("Z8:Z9").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("Z8:Z9").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("Z8:Z9").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // AA6:AA11 heads the remark column. It is the only header cell in column AA, and
                // the data rows fill column 27 below it.
                sheet.Range("AA6:AA11").Merge().Value = "คำชี้แจง";
                sheet.Range("AA6:AA11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("AA6:AA11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("AA6:AA11").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("AA6:AA11").Style.Font.SetBold().Font.FontSize = 16;
                sheet.Range("AA6:AA11").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Row 10 numbers every value column from B to Z as (1) to (25). Entries with an
                // equals sign are only text describing how a column relates to others: O10 reads
                // (14) = (12)-(8), so with column 12 at 10.5 and column 8 at 10.0 it should show
                // 0.5. The sheet holds no Excel formulas. Those columns are filled from the
                // matching request fields as given, and nothing here checks them.
                sheet.Cell("B10").Value = "(1)";
                sheet.Cell("C10").Value = "(2)";
                sheet.Cell("D10").Value = "(3)";
                sheet.Cell("E10").Value = "(4)";
                sheet.Cell("F10").Value = "(5)";
                sheet.Cell("G10").Value = "(6)";
                sheet.Cell("H10").Value = "(7)";
                sheet.Cell("I10").Value = "(8)";
                sheet.Cell("J10").Value = "(9)";
                sheet.Cell("K10").Value = "(10)";
                sheet.Cell("L10").Value = "(11)";
                sheet.Cell("M10").Value = "(12)";
                sheet.Cell("N10").Value = "(13) = (11)-(7)";
                sheet.Cell("O10").Value = "(14) = (12)-(8)";
                sheet.Cell("P10").Value = "(15)";
                sheet.Cell("Q10").Value = "(16)";
                // (17) and (18) add the first account to the second. For example, an account 1
                // rate of 40 and an account 2 rate of 5 should give 45 in column R.
                sheet.Cell("R10").Value = "(17) = (11)+(15)";
                sheet.Cell("S10").Value = "(18) = (12)+(16)";
                sheet.Cell("T10").Value = "(19) = (17)-(7)";
                // U and W are percentages: (20) = (19)/(7)*100, so a rate change of 3 on a base of
                // 60 gives 5. In data rows these two columns keep the whole-number format, so 5.4
                // prints as 5.
                sheet.Cell("U10").Value = "(20) =(19)/(7)*100";
                sheet.Cell("V10").Value = "(21) = (18)-(8)";
                sheet.Cell("W10").Value = "(22) =(21)/(8)*100";
                sheet.Cell("X10").Value = "(23)";
                sheet.Cell("Y10").Value = "(24)";
                sheet.Cell("Z10").Value = "(25)";
                // Rows 10 and 11 use 14 point, one step below the 16 point of every other row.
                // Wrap text is set over B7:Z11 further down, so the long formula labels break into
                // lines inside the width-15 columns.
                sheet.Range("B10:Z10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("B10:Z10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("B10:Z10").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("B10:Z10").Style.Font.SetBold().Font.FontSize = 14;
                sheet.Range("B10:Z10").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // OutsideBorder frames the whole B10:Z10 strip. The left and right borders set
                // through the range style reach each cell, drawing the vertical lines between the
                // numbered columns inside that frame.
                sheet.Range("B10:Z10").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                sheet.Range("B10:Z10").Style.Border.LeftBorder = XLBorderStyleValues.Thin;

                // Row 11 names what each column holds. B to S alternate between rate and amount, T
                // to U are a rate and a percentage, V to W an amount and a percentage, and X to Z
                // are amounts only.
                sheet.Cell("B11").Value = "อัตรา";
                sheet.Cell("C11").Value = "วงเงิน";
                sheet.Cell("D11").Value = "อัตรา";
                sheet.Cell("E11").Value = "วงเงิน";
                sheet.Cell("F11").Value = "อัตรา";
                sheet.Cell("G11").Value = "วงเงิน";
                sheet.Cell("H11").Value = "อัตรา";
                sheet.Cell("I11").Value = "วงเงิน";
                sheet.Cell("J11").Value = "อัตรา";
                sheet.Cell("K11").Value = "วงเงิน";
                sheet.Cell("L11").Value = "อัตรา";
                sheet.Cell("M11").Value = "วงเงิน";
                sheet.Cell("N11").Value = "อัตรา";
                sheet.Cell("O11").Value = "วงเงิน";
                sheet.Cell("P11").Value = "อัตรา";
                sheet.Cell("Q11").Value = "วงเงิน";
                sheet.Cell("R11").Value = "อัตรา";
                sheet.Cell("S11").Value = "วงเงิน";
                sheet.Cell("T11").Value = "อัตรา";
                sheet.Cell("U11").Value = "ร้อยละ";
                sheet.Cell("V11").Value = "วงเงิน";
                sheet.Cell("W11").Value = "ร้อยละ";
                sheet.Cell("X11").Value = "วงเงิน";
                sheet.Cell("Y11").Value = "วงเงิน";
                sheet.Cell("Z11").Value = "วงเงิน";
                // Row 11 gets the same centring, 14 point bold font and borders as row 10, so the
                // two rows read as one band under the merged captions.
                sheet.Range("B11:Z11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet.Range("B11:Z11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet.Range("B11:Z11").Style.Font.FontName = "TH SarabunPSK";
                sheet.Range("B11:Z11").Style.Font.SetBold().Font.FontSize = 14;
                sheet.Range("B11:Z11").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet.Range("B11:Z11").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                sheet.Range("B11:Z11").Style.Border.LeftBorder = XLBorderStyleValues.Thin;

                // Wrapping is applied to B7:Z11 after all header text is in place, so merged
                // captions and long labels break into lines within their cells rather than being
                // cut off. The column A and AA header cells fall outside this range.
                sheet.Range("B7:Z11").Style.Alignment.WrapText = true;

                // Each detail becomes at most one sheet row, in list order, and duplicate details
                // produce duplicate rows. topic_type picks the branch: 1 is split on the topic
                // text, 2 to 5 give bold rows with their own fills, and 6 to 9 indent the label
                // with spaces and no fill, with 8 and 9 not bold. A detail whose topic_type is
                // none of 1 to 9 writes nothing and does not advance rows. The collection must be
                // non-null when the body is present; a null list throws as the foreach starts.
                foreach (t_budget_expenditure_proposal_detail row in personnel.budget_expenditure_proposal_details)
                {
                    // String equality in C# is ordinal and exact, so only a topic identical to the
                    // total label takes this branch. A trailing space or other variant falls to
                    // the next branch as an ordinary type 1 row.
                    if (row.topic_type == 1 && row.topic == "รวมทั้งสิ้น")
                    {
                        // The label is written from the constant rather than from row.topic. The
                        // condition above guarantees the two are equal.
                        sheet.Cell(rows, 1).Value = "รวมทั้งสิ้น";
                        // Columns 2 to 26 follow the header from left to right: B and C for the
                        // first year's pair, D and E for disbursement, and so on through X, Y and
                        // Z for the forward years. Column 27 carries the remark into the
                        // explanation column. Every branch below copies the same 26 fields into
                        // the same columns, so a field change must be repeated in all nine.
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        // Style statements cover A to AA of the current row. The range is rebuilt
                        // from its two corner cells on each statement, so every call addresses the
                        // same 27 cells.
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // Only the grand total row centres its label. Every other branch left
                        // aligns column A.
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // Numeric columns B to Z are right aligned and then given the whole-number
                        // format "#,#0". This groups thousands and rounds for display only, so
                        // 1234.5 shows as 1,235 while the cell keeps 1234.5.
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        // The outside border frames the row, and the left and right borders on
                        // each cell add the vertical lines between columns, as in header rows 10
                        // and 11.
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        // This light fill marks type 1 rows. Types 2 to 5 each use their own fill
                        // and types 6 to 9 none, so the colour shows a row's topic level at a
                        // glance.
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 242, 204);


                        // These per-cell formats must come after the whole-range "#,#0" above,
                        // since each one overrides it; reversing the order would leave every
                        // column in whole numbers. Columns 3 to 19 odd are the amount half of each
                        // pair, and 22, 24, 25 and 26 are the amount columns V, X, Y and Z. With
                        // "#,#0.0000", 1234.5 shows as 1,234.5000. Columns 20, 21 and 23 keep
                        // whole numbers.
                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        // rows advances once per written row, so the next detail, or the closing
                        // note, lands directly below.
                        rows++;
                    }
                    // The remaining type 1 rows print their own topic text, left aligned, with the
                    // same fill and bold as the total row. Because the two conditions exclude each
                    // other, a type 1 detail passes through exactly one of these branches.
                    if (row.topic_type == 1 && row.topic != "รวมทั้งสิ้น")
                    {
                        // The topic is written unchanged. Only types 6 to 9 add leading spaces.
                        sheet.Cell(rows, 1).Value = row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 242, 204);


                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        // Both type 1 branches advance rows, but only one of them runs for a given
                        // detail, so the counter moves exactly once.
                        rows++;
                    }
                    // Type 2 rows have the same layout, bold font and number formats as plain type
                    // 1 rows. Only the fill differs, RGB 198,224,180.
                    if (row.topic_type == 2)
                    {
                        sheet.Cell(rows, 1).Value = row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        // The fill is the only style setting that separates this level from types
                        // 1, 3, 4 and 5.
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Fill.BackgroundColor = XLColor.FromArgb(198, 224, 180);


                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        rows++;
                    }

                    // Type 3 differs from type 2 only in its fill, RGB 217,225,242.
                    if (row.topic_type == 3)
                    {
                        sheet.Cell(rows, 1).Value = row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        // Changing this colour affects only type 3 rows, because each level sets
                        // its own fill independently.
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Fill.BackgroundColor = XLColor.FromArgb(217, 225, 242);


                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        rows++;
                    }

                    // Type 4 differs from types 2 and 3 only in its fill, RGB 252,228,214.
                    if (row.topic_type == 4)
                    {
                        sheet.Cell(rows, 1).Value = row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Fill.BackgroundColor = XLColor.FromArgb(252, 228, 214);


                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        rows++;
                    }
                    // Type 5 has fill RGB 226,239,218. It is the deepest level that is drawn both
                    // with a fill and in bold.
                    if (row.topic_type == 5)
                    {
                        sheet.Cell(rows, 1).Value = row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Fill.BackgroundColor = XLColor.FromArgb(226, 239, 218);


                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        rows++;
                    }

                    // Types 6 to 9 mark deeper levels by prefixing spaces to the topic: 2, 3, 6
                    // and 9 spaces respectively. The indentation is plain text, so the spaces
                    // become part of the cell value and count toward where column A wraps.
                    if (row.topic_type == 6)
                    {
                        sheet.Cell(rows, 1).Value = "  " + row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        // Type 6 rows are still bold through the SetBold chain, like types 1 to 5.
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        // No fill is set at this level, so the row keeps the sheet's default
                        // background. Borders and number formats match the filled levels.
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;

                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        rows++;
                    }
                    // Type 7 prefixes 3 spaces, one more than type 6, and is otherwise identical
                    // to it: bold and unfilled.
                    if (row.topic_type == 7)
                    {
                        sheet.Cell(rows, 1).Value = "   " + row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;

                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        rows++;
                    }
                    // Type 8 prefixes 6 spaces and, unlike every branch above, sets only the font
                    // size without SetBold, so its rows are in regular weight.
                    if (row.topic_type == 8)
                    {
                        sheet.Cell(rows, 1).Value = "      " + row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        // FontSize is assigned directly and no bold is applied. This is the only
                        // difference, apart from indentation, between types 8 and 9 and the levels
                        // above.
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;

                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        rows++;
                    }
                    // Type 9 is the deepest level: 9 leading spaces, regular weight and no fill,
                    // with the same borders and number formats as every other row.
                    if (row.topic_type == 9)
                    {
                        sheet.Cell(rows, 1).Value = "         " + row.topic;
                        sheet.Cell(rows, 2).Value = row.act_year1_1;
                        sheet.Cell(rows, 3).Value = row.act_year1_2;
                        sheet.Cell(rows, 4).Value = row.disbursement_results_1;
                        sheet.Cell(rows, 5).Value = row.disbursement_results_2;
                        sheet.Cell(rows, 6).Value = row.budget_act_year2_1;
                        sheet.Cell(rows, 7).Value = row.budget_act_year2_2;
                        sheet.Cell(rows, 8).Value = row.adjust_the_base_year2_1;
                        sheet.Cell(rows, 9).Value = row.adjust_the_base_year2_2;
                        sheet.Cell(rows, 10).Value = row.request_1;
                        sheet.Cell(rows, 11).Value = row.request_2;
                        sheet.Cell(rows, 12).Value = row.offer_account1_1;
                        sheet.Cell(rows, 13).Value = row.offer_account1_2;
                        sheet.Cell(rows, 14).Value = row.offer_increase_decrease_1;
                        sheet.Cell(rows, 15).Value = row.offer_increase_decrease_2;
                        sheet.Cell(rows, 16).Value = row.offer_new_rate_1;
                        sheet.Cell(rows, 17).Value = row.offer_new_rate_2;
                        sheet.Cell(rows, 18).Value = row.offer_total_1;
                        sheet.Cell(rows, 19).Value = row.offer_total_2;
                        sheet.Cell(rows, 20).Value = row.increase_decrease_from_year_1;
                        sheet.Cell(rows, 21).Value = row.increase_decrease_from_year_2;
                        sheet.Cell(rows, 22).Value = row.increase_decrease_from_year_3;
                        sheet.Cell(rows, 23).Value = row.increase_decrease_from_year_4;
                        sheet.Cell(rows, 24).Value = row.mtef_1;
                        sheet.Cell(rows, 25).Value = row.mtef_2;
                        sheet.Cell(rows, 26).Value = row.mtef_3;
                        sheet.Cell(rows, 27).Value = row.remark;

                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Font.FontSize = 16;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(rows, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(rows, 27).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet.Range(sheet.Cell(rows, 2), sheet.Cell(rows, 26)).Style.NumberFormat.SetFormat("#,#0");
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(rows, 1), sheet.Cell(rows, 27)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;

                        sheet.Cell(rows, 3).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 5).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 7).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 9).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 11).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 13).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 15).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 17).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 19).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 22).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 24).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 25).Style.NumberFormat.SetFormat("#,#0.0000");
                        sheet.Cell(rows, 26).Style.NumberFormat.SetFormat("#,#0.0000");
                        // This is the last branch. After it, a detail of any other type has moved
                        // on without writing or advancing rows.
                        rows++;
                    }
                }

                // After the loop, rows is the first row below the last written detail, or still 12
                // when no detail matched a branch, so the note sits directly under the table. The
                // note lives in column A only, without merging. Wrap text breaks it into lines
                // within the width-50 column instead of letting it run across B to AA.
                sheet.Cell(rows, 1).Value = "หมายเหตุ : 1. บัญชี 2 หมายถึง อัตราใหม่ เงินเพิ่มอื่นที่จ่ายควบกับเงินเดือนและค่าใช้จ่ายตามสิทธิที่กฎหมายกำหนดให้จ่ายแก่อัตราตั้งใหม่ 2. การกำหนดทะเบียนรายการ /ชื่อรายการ ต้องตรงกับชื่อที่กำหนดไว้ตามกฎหมาย และระเบียบที่เกี่ยวข้อง";
                sheet.Cell(rows, 1).Style.Font.FontName = "TH SarabunPSK";
                // The note is 16 point in regular weight with no border or fill, which sets it
                // apart from the framed table above it.
                sheet.Cell(rows, 1).Style.Font.FontSize = 16;
                sheet.Cell(rows, 1).Style.Alignment.WrapText = true;

            }

            // The stream exists only to serialise the finished workbook. It is disposed when the
            // block ends, after ToArray has copied its bytes into the array that is returned.
            using (var streams = new MemoryStream())
            {
                // SaveAs writes the complete xlsx package to the stream, so every cell write and
                // style above must run before this call.
                workbook.SaveAs(streams);
                // MemoryStream.ToArray copies the stream's whole content regardless of its current
                // position, so no rewind is needed after SaveAs.
                var contents = streams.ToArray();

                // The timestamp comes from the server's local clock, from year to second in
                // 24-hour form, giving 14 digits. Two downloads within the same second get the
                // same file name.
                string ss = DateTime.Now.ToString("yyyyMMddHHmmss");

                // Returns the bytes with the xlsx content type and a download name made of the
                // fixed prefix, the timestamp and .xlsx. Passing a file name makes the File helper
                // send it as an attachment, so browsers save the file rather than display it.
                return File(contents, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "budget_expenditure_proposal_" + ss + ".xlsx");
            }
        }
        #endregion
    }
   
}
