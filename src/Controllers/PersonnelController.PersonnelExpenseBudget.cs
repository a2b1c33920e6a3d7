/*
 * Builds a one-sheet Excel workbook in memory from a posted personnel expense budget model and
 * returns it as an .xlsx download. Rows 1 to 15 form a fixed summary block filled from scalar
 * fields of the model. Rows 16 to 18 hold a three-row column heading, and from row 19 each
 * top-level detail item whose topic_type is 1, 2 or 3 gets a row. Each item may also carry a
 * nested list that draws its own heading block and rows further down. One shared row counter
 * places every row after the heading, and a closing remark goes below the last row before the
 * workbook is saved to a byte array.
 */
using System;
using System.IO;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Mvc;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// Answers a POST whose JSON body binds to personnel_expense_budget and replies with an
        /// .xlsx file rather than with data. The Swagger attributes give the action a summary and
        /// put it in the reports group of the API explorer. The work runs top to bottom in one
        /// pass: the summary cells in rows 1 to 15, the detail table from row 16, then
        /// serialization. Cell addresses are written out literally throughout, so moving any part
        /// of the layout means editing those addresses by hand in every line that touches them.
        /// </summary>
        [SwaggerOperation("การตั้งงบประมาณค่าใช้จ่ายบุคลากร")]
        [HttpPost]
        [Route("reports/personnel_expense_budget/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSetPersonExBudgetReport(
            [FromRoute] string type,
            [FromBody] personnel_expense_budget personnel
        )
        {
            // The workbook holds the whole report in memory until the SaveAs near the end. The
            // fixed part addresses cells by A1 strings, and the loops address them by (row,
            // column) numbers. In those numbers column 1 is A, 5 is E, 15 is O, 17 is Q, 19 is S
            // and 21 is U.
            XLWorkbook wb = new XLWorkbook();
            // The sheet name is a literal and is the only tab in the file. ClosedXML checks names
            // against Excel's rules, including the 31-character limit, so an edited name that
            // breaks those rules makes Add throw before any cell is written.
            IXLWorksheet work = wb.Worksheets.Add("1.เงินเดือน เลื่อนในงบกลาง");
            // Rows 1 to 3 are each merged across A to U, the same width as the table drawn from
            // row 16. That way the titles center over the whole report. Row 1 is the only place
            // the year from the request appears, and string concatenation adds nothing for a null
            // academic_year_name_th, so only the fixed prefix shows.
            work.Range("A1:U1").Merge().Value =
                "ข้อมูลการตั้งงบประมาณค่าใช้จ่ายบุคลากร ปีงบประมาณ พ.ศ. "
                + personnel.academic_year_name_th;
            // Wrap is set on A1, the top-left cell of the merged range that holds its value and
            // format. A long year name then breaks onto another line inside the merged title
            // instead of being cut off.
            work.Cell("A1").Style.Alignment.WrapText = true;
            // Rows 2 and 3 are fixed subtitles that take no request data. Their font and alignment
            // come from the single A1:U3 range calls below rather than from lines of their own.
            work.Range("A2:U2").Merge().Value =
                "สำหรับส่วนราชการทั่วไป , มหาวิทยาลัย (เฉพาะข้าราชการ)";
            work.Range("A3:U3").Merge().Value =
                "(กรณีเงินเลื่อนขั้นอยู่ในงบกลาง และมีการเลื่อนเงินเดือนปีละ 2 ครั้ง)";
            // One style call on A1:U3 reaches every cell of the three merged titles at once.
            // Adding a fourth title row therefore also means widening these five range addresses,
            // or the new row keeps the default style.
            work.Range("A1:U3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            work.Range("A1:U3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // TH SarabunPSK is set on every text cell this method writes. A cell written without
            // it falls back to the workbook's default font and would stand out in print, so any
            // new cell needs the same FontName and FontSize lines.
            work.Range("A1:U3").Style.Font.FontName = "TH SarabunPSK";
            work.Range("A1:U3").Style.Font.FontSize = 16;
            work.Range("A1:U3").Style.Font.Bold = true;

            // Rows 4 and 5 pair a right-aligned bold label in column A with a value merged over B
            // to F. The dotted bottom border on B:F draws a fill-in line under the value, like a
            // paper form, and it shows even when the value is empty.
            work.Cell("A4").Value = "กระทรวง : ";
            work.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A4").Style.Font.FontSize = 16;
            work.Cell("A4").Style.Font.Bold = true;
            // ministry_name_th is placed as sent, with no check for null or length. Wrap is not
            // set on B4:F4, so the name stays on one line inside the merged block.
            work.Range("B4:F4").Merge().Value = personnel.ministry_name_th;
            work.Range("B4:F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Range("B4:F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Font is set on B4 alone rather than on the whole B4:F4 range. In a merged range only
            // the top-left cell holds the value, so styling that cell is enough for the text to
            // show in this font.
            work.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("B4").Style.Font.FontSize = 16;
            work.Range("B4:F4").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            // Row 5 repeats the row 4 layout for agency_name_th. Keep the two rows in step when
            // changing the column span or the styles, or the two fill-in lines will no longer
            // match.
            work.Cell("A5").Value = "หน่วยงาน : ";
            work.Cell("A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A5").Style.Font.FontSize = 16;
            work.Cell("A5").Style.Font.Bold = true;
            work.Range("B5:F5").Merge().Value = personnel.agency_name_th;
            work.Range("B5:F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Range("B5:F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("B5").Style.Font.FontSize = 16;
            work.Range("B5:F5").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            // Row 7 is one line of four head counts printed in red. Each figure has a bold label,
            // the value with a dotted line under it, and a bold unit word to its right. The values
            // are rate_frame_total in C7, rate_frame_owner in H7, rate_frame_free in L7 and
            // rate_frame_not_free in P7.
            work.Cell("A7").Value = "กรอบอัตรากำลัง";
            work.Cell("A7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            work.Cell("A7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A7").Style.Font.FontSize = 16;
            work.Cell("A7").Style.Font.Bold = true;
            // A7 gets the red color and also a single underline, which marks it as the heading of
            // the line. The other row-7 cells share the red but are not underlined.
            work.Cell("A7").Style.Font.FontColor = XLColor.Red;
            work.Cell("A7").Style.Font.Underline = XLFontUnderlineValues.Single;
            work.Cell("B7").Value = "จำนวน";
            work.Cell("B7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("B7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("B7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("B7").Style.Font.FontSize = 16;
            work.Cell("B7").Style.Font.Bold = true;
            work.Cell("B7").Style.Font.FontColor = XLColor.Red;
            // The values are written as sent, not as a formula over H7, L7 and P7. C7 therefore
            // changes only when the caller changes rate_frame_total. For example, parts of 10, 2
            // and 1 next to a sent total of 13 show 13, and a sent total of 12 would show 12.
            work.Cell("C7").Value = personnel.rate_frame_total;
            work.Cell("C7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("C7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("C7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("C7").Style.Font.FontSize = 16;
            work.Cell("C7").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("C7").Style.Font.FontColor = XLColor.Red;
            work.Cell("D7").Value = "อัตรา";
            work.Cell("D7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("D7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("D7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("D7").Style.Font.FontSize = 16;
            work.Cell("D7").Style.Font.Bold = true;
            work.Cell("D7").Style.Font.FontColor = XLColor.Red;
            work.Cell("E7").Value = "ประกอบด้วย";
            work.Cell("E7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            work.Cell("E7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("E7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("E7").Style.Font.FontSize = 16;
            work.Cell("E7").Style.Font.Bold = true;
            work.Cell("E7").Style.Font.FontColor = XLColor.Red;
            // Each numbered part caption spans two merged cells (F:G, J:K and N:O) so the caption
            // fits within the 15-wide columns. It is right-aligned so that it ends next to its
            // value in H, L or P.
            work.Range("F7:G7").Merge().Value = "(1) อัตราที่มีคนครอง";
            work.Range("F7:G7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Range("F7:G7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Range("F7:G7").Style.Font.FontName = "TH SarabunPSK";
            // SetBold returns the style object, so .Font.FontSize on the result sets the size in
            // the same statement. The line leaves the range both bold and 16-point, the same as
            // separate Bold and FontSize lines would.
            work.Range("F7:G7").Style.Font.SetBold().Font.FontSize = 16;
            work.Range("F7:G7").Style.Font.FontColor = XLColor.Red;
            // H7 repeats the C7 pattern: a right-aligned red value with a dotted underline,
            // followed by the unit word in I7. L7 with M7 and P7 with Q7 follow the same pattern,
            // so columns R to U of row 7 stay empty.
            work.Cell("H7").Value = personnel.rate_frame_owner;
            work.Cell("H7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("H7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("H7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("H7").Style.Font.FontSize = 16;
            work.Cell("H7").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("H7").Style.Font.FontColor = XLColor.Red;
            work.Cell("I7").Value = "อัตรา";
            work.Cell("I7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("I7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("I7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("I7").Style.Font.FontSize = 16;
            work.Cell("I7").Style.Font.Bold = true;
            work.Cell("I7").Style.Font.FontColor = XLColor.Red;
            work.Range("J7:K7").Merge().Value = "(2) อัตราว่างมีเงิน";
            work.Range("J7:K7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Range("J7:K7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Range("J7:K7").Style.Font.FontName = "TH SarabunPSK";
            work.Range("J7:K7").Style.Font.SetBold().Font.FontSize = 16;
            work.Range("J7:K7").Style.Font.FontColor = XLColor.Red;
            work.Cell("L7").Value = personnel.rate_frame_free;
            work.Cell("L7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("L7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("L7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("L7").Style.Font.FontSize = 16;
            work.Cell("L7").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("L7").Style.Font.FontColor = XLColor.Red;
            work.Cell("M7").Value = "อัตรา";
            work.Cell("M7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("M7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("M7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("M7").Style.Font.FontSize = 16;
            work.Cell("M7").Style.Font.Bold = true;
            work.Cell("M7").Style.Font.FontColor = XLColor.Red;
            work.Range("N7:O7").Merge().Value = "(3) อัตราว่างไม่มีเงิน";
            work.Range("N7:O7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Range("N7:O7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Range("N7:O7").Style.Font.FontName = "TH SarabunPSK";
            work.Range("N7:O7").Style.Font.SetBold().Font.FontSize = 16;
            work.Range("N7:O7").Style.Font.FontColor = XLColor.Red;
            work.Cell("P7").Value = personnel.rate_frame_not_free;
            work.Cell("P7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("P7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("P7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("P7").Style.Font.FontSize = 16;
            work.Cell("P7").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("P7").Style.Font.FontColor = XLColor.Red;
            work.Cell("Q7").Value = "อัตรา";
            work.Cell("Q7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("Q7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("Q7").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("Q7").Style.Font.FontSize = 16;
            work.Cell("Q7").Style.Font.Bold = true;
            work.Cell("Q7").Style.Font.FontColor = XLColor.Red;

            // Row 8 holds the overall proposal. A count is merged in E8:F8 with a unit word in G8,
            // and an amount is merged in I8:J8 with its unit text in K8. budget_proposal_summary
            // and budget_summary get no number format, so they show in General format, not in the
            // four-decimal format of the table.
            work.Cell("A8").Value = "สรุป เสนอตั้งงบประมาณ";
            work.Cell("A8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            work.Cell("A8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A8").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A8").Style.Font.SetBold().Font.FontSize = 16;
            work.Cell("A8").Style.Font.Underline = XLFontUnderlineValues.Single;
            work.Cell("D8").Value = "จำนวน";
            work.Cell("D8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("D8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("D8").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("D8").Style.Font.FontSize = 16;
            work.Cell("D8").Style.Font.Bold = true;
            work.Range("E8:F8").Merge().Value = personnel.budget_proposal_summary;
            work.Range("E8:F8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Range("E8:F8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Range("E8:F8").Style.Font.FontName = "TH SarabunPSK";
            work.Range("E8:F8").Style.Font.FontSize = 16;
            work.Range("E8:F8").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("G8").Value = "อัตรา";
            work.Cell("G8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("G8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("G8").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("G8").Style.Font.FontSize = 16;
            work.Cell("G8").Style.Font.Bold = true;
            work.Cell("H8").Value = "งบประมาณ";
            work.Cell("H8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("H8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("H8").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("H8").Style.Font.FontSize = 16;
            work.Cell("H8").Style.Font.Bold = true;
            work.Range("I8:J8").Merge().Value = personnel.budget_summary;
            work.Range("I8:J8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Range("I8:J8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Range("I8:J8").Style.Font.FontName = "TH SarabunPSK";
            work.Range("I8:J8").Style.Font.FontSize = 16;
            work.Range("I8:J8").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            // K8 is not merged. Its long unit text spills right over L8 and the cells after it,
            // which works only while those cells stay empty. Writing anything into L8 would cut
            // the text off at K8's edge.
            work.Cell("K8").Value = "ล้านบาท (รวมส่วนควบและค่าใช้จ่ายตามสิทธิ)";
            work.Cell("K8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("K8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("K8").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("K8").Style.Font.FontSize = 16;
            work.Cell("K8").Style.Font.Bold = true;
            // Bold is set to false on A9, where the other captions in this block are bold. It
            // stands as a plain lead-in for the lines in rows 10 to 15.
            work.Cell("A9").Value = "ประกอบด้วย";
            work.Cell("A9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("A9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A9").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A9").Style.Font.FontSize = 16;
            work.Cell("A9").Style.Font.Bold = false;
            // Row 10 repeats the row 8 layout, with salary_calculation in E10:F10 and
            // salary_calculation_budget in I10:J10. The unit text in K10 differs from K8 and
            // likewise overflows to the right, so L10 onward must stay empty.
            work.Cell("A10").Value = "แบบคำนวณเงินเดือน";
            work.Cell("A10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            work.Cell("A10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A10").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A10").Style.Font.FontSize = 16;
            work.Cell("A10").Style.Font.Bold = true;
            work.Cell("D10").Value = "จำนวนรวมทั้งสิ้น";
            work.Cell("D10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("D10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("D10").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("D10").Style.Font.FontSize = 16;
            work.Cell("D10").Style.Font.Bold = true;
            work.Range("E10:F10").Merge().Value = personnel.salary_calculation;
            work.Range("E10:F10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Range("E10:F10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Range("E10:F10").Style.Font.FontName = "TH SarabunPSK";
            work.Range("E10:F10").Style.Font.FontSize = 16;
            work.Range("E10:F10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("G10").Value = "อัตรา";
            work.Cell("G10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("G10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("G10").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("G10").Style.Font.FontSize = 16;
            work.Cell("G10").Style.Font.Bold = true;
            work.Cell("H10").Value = "งบประมาณ";
            work.Cell("H10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("H10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("H10").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("H10").Style.Font.FontSize = 16;
            work.Cell("H10").Style.Font.Bold = true;
            work.Range("I10:J10").Merge().Value = personnel.salary_calculation_budget;
            work.Range("I10:J10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Range("I10:J10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Range("I10:J10").Style.Font.FontName = "TH SarabunPSK";
            work.Range("I10:J10").Style.Font.FontSize = 16;
            work.Range("I10:J10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("K10").Value = "ล้านบาท (ไม่รวมส่วนควบ)";
            work.Cell("K10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("K10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("K10").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("K10").Style.Font.FontSize = 16;
            work.Cell("K10").Style.Font.Bold = true;

            // Rows 11 and 13 are two line groups with the same shape. Each has a year label in A,
            // an act amount in B with its unit in C, then a spent amount in F, its percentage in
            // I, a remaining amount in K and its percentage in N. Row 11 reads the act_1 fields,
            // and row 13 reads act_2, act_2_actually_aid and the act_2 remaining fields.
            work.Cell("A11").Value = "พรบ.ปี 2564";
            work.Cell("A11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("A11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A11").Style.Font.FontSize = 16;
            work.Cell("A11").Style.Font.Bold = true;
            // The amount cells here are bold with a dotted underline and get no number format. A
            // value such as 0.12345 therefore shows in General format with as many digits as fit
            // in the cell, and is not rounded to the four places the table uses.
            work.Cell("B11").Value = personnel.act_1;
            work.Cell("B11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("B11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("B11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("B11").Style.Font.FontSize = 16;
            work.Cell("B11").Style.Font.Bold = true;
            work.Cell("B11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("C11").Value = "ลบ.";
            work.Cell("C11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("C11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("C11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("C11").Style.Font.FontSize = 16;
            work.Cell("C11").Style.Font.Bold = true;
            // D11 holds a long caption that overflows into E11, which is left empty for that
            // reason. The spent amount sits in F11, two columns to the right of the caption's
            // start.
            work.Cell("D11").Value = "(1) เบิกจ่ายปี งปม.64";
            work.Cell("D11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("D11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("D11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("D11").Style.Font.FontSize = 16;
            work.Cell("D11").Style.Font.Bold = true;
            work.Cell("F11").Value = personnel.act_1_disbursement_year;
            work.Cell("F11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("F11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("F11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("F11").Style.Font.FontSize = 16;
            work.Cell("F11").Style.Font.Bold = true;
            work.Cell("F11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("G11").Value = "ลบ.";
            work.Cell("G11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("G11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("G11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("G11").Style.Font.FontSize = 16;
            work.Cell("G11").Style.Font.Bold = true;
            work.Cell("H11").Value = "คิดเป็นร้อยละ";
            work.Cell("H11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("H11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("H11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("H11").Style.Font.FontSize = 16;
            work.Cell("H11").Style.Font.Bold = true;
            // Percentages are written as sent and no % format is applied. A sent 45.5 shows as
            // 45.5, and a sent 0.455 shows as 0.455, not as 45.5%.
            work.Cell("I11").Value = personnel.act_1_disbursement_year_percentage;
            work.Cell("I11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("I11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("I11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("I11").Style.Font.FontSize = 16;
            work.Cell("I11").Style.Font.Bold = true;
            work.Cell("I11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("J11").Value = "คงเหลือ";
            work.Cell("J11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("J11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("J11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("J11").Style.Font.FontSize = 16;
            work.Cell("J11").Style.Font.Bold = true;
            // The remaining amount is shown as sent. The code does not check that F11 plus K11
            // equals B11, and no formula links them.
            work.Cell("K11").Value = personnel.act_1_remaining;
            work.Cell("K11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("K11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("K11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("K11").Style.Font.FontSize = 16;
            work.Cell("K11").Style.Font.Bold = true;
            work.Cell("K11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("L11").Value = "ลบ.";
            work.Cell("L11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("L11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("L11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("L11").Style.Font.FontSize = 16;
            work.Cell("L11").Style.Font.Bold = true;
            work.Cell("M11").Value = "คิดเป็นร้อยละ";
            work.Cell("M11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("M11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("M11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("M11").Style.Font.FontSize = 16;
            work.Cell("M11").Style.Font.Bold = true;
            work.Cell("N11").Value = personnel.act_1_remaining_percentage;
            work.Cell("N11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("N11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("N11").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("N11").Style.Font.FontSize = 16;
            work.Cell("N11").Style.Font.Bold = true;
            work.Cell("N11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            // Row 12 is one line that belongs to the row 11 group. It has no label in A and no
            // amount in B. money_to_advance goes in F12 and its percentage in I12, and a fixed
            // caption in J12 closes the line.
            work.Cell("D12").Value = "(2) ใช้เงินเลื่อนขั้น (งบกลาง)";
            work.Cell("D12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("D12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("D12").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("D12").Style.Font.FontSize = 16;
            work.Cell("D12").Style.Font.Bold = true;
            work.Cell("F12").Value = personnel.money_to_advance;
            work.Cell("F12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("F12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("F12").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("F12").Style.Font.FontSize = 16;
            work.Cell("F12").Style.Font.Bold = true;
            work.Cell("F12").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("G12").Value = "ลบ.";
            work.Cell("G12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("G12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("G12").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("G12").Style.Font.FontSize = 16;
            work.Cell("G12").Style.Font.Bold = true;
            work.Cell("H12").Value = "คิดเป็นร้อยละ";
            work.Cell("H12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("H12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("H12").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("H12").Style.Font.FontSize = 16;
            work.Cell("H12").Style.Font.Bold = true;
            work.Cell("I12").Value = personnel.money_to_advance_percentage;
            work.Cell("I12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("I12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("I12").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("I12").Style.Font.FontSize = 16;
            work.Cell("I12").Style.Font.Bold = true;
            work.Cell("I12").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("J12").Value = "ของ พรบ. ปี 2565";
            work.Cell("J12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("J12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("J12").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("J12").Style.Font.FontSize = 16;
            work.Cell("J12").Style.Font.Bold = true;

            work.Cell("A13").Value = "พรบ.ปี 2565";
            work.Cell("A13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("A13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A13").Style.Font.FontSize = 16;
            work.Cell("A13").Style.Font.Bold = true;
            work.Cell("B13").Value = personnel.act_2;
            work.Cell("B13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("B13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("B13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("B13").Style.Font.FontSize = 16;
            work.Cell("B13").Style.Font.Bold = true;
            work.Cell("B13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("C13").Value = "ลบ.";
            work.Cell("C13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("C13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("C13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("C13").Style.Font.FontSize = 16;
            work.Cell("C13").Style.Font.Bold = true;
            work.Cell("D13").Value = "จ่ายจริง ต.ค.64 - พ.ย.64";
            work.Cell("D13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("D13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("D13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("D13").Style.Font.FontSize = 16;
            work.Cell("D13").Style.Font.Bold = true;
            work.Cell("F13").Value = personnel.act_2_actually_aid;
            work.Cell("F13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("F13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("F13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("F13").Style.Font.FontSize = 16;
            work.Cell("F13").Style.Font.Bold = true;
            work.Cell("F13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("G13").Value = "ลบ.";
            work.Cell("G13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("G13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("G13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("G13").Style.Font.FontSize = 16;
            work.Cell("G13").Style.Font.Bold = true;
            work.Cell("H13").Value = "คิดเป็นร้อยละ";
            work.Cell("H13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("H13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("H13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("H13").Style.Font.FontSize = 16;
            work.Cell("H13").Style.Font.Bold = true;
            work.Cell("I13").Value = personnel.act_2_actually_aid_percentage;
            work.Cell("I13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("I13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("I13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("I13").Style.Font.FontSize = 16;
            work.Cell("I13").Style.Font.Bold = true;
            work.Cell("I13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("J13").Value = "คงเหลือ";
            work.Cell("J13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("J13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("J13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("J13").Style.Font.FontSize = 16;
            work.Cell("J13").Style.Font.Bold = true;
            work.Cell("K13").Value = personnel.act_2_remaining;
            work.Cell("K13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("K13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("K13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("K13").Style.Font.FontSize = 16;
            work.Cell("K13").Style.Font.Bold = true;
            work.Cell("K13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            work.Cell("L13").Value = "ลบ.";
            work.Cell("L13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("L13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("L13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("L13").Style.Font.FontSize = 16;
            work.Cell("L13").Style.Font.Bold = true;
            work.Cell("M13").Value = "คิดเป็นร้อยละ";
            work.Cell("M13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("M13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("M13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("M13").Style.Font.FontSize = 16;
            work.Cell("M13").Style.Font.Bold = true;
            work.Cell("N13").Value = personnel.act_2_remaining_percentage;
            work.Cell("N13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("N13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("N13").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("N13").Style.Font.FontSize = 16;
            work.Cell("N13").Style.Font.Bold = true;
            work.Cell("N13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            // Row 14 puts the same note under column A and under column D, beneath each group's
            // first caption. It is regular weight because Bold is not set.
            work.Cell("A14").Value = "(ไม่รวมส่วนควบ)";
            work.Cell("A14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("A14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A14").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A14").Style.Font.FontSize = 16;
            work.Cell("D14").Value = "(ไม่รวมส่วนควบ)";
            work.Cell("D14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("D14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("D14").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("D14").Style.Font.FontSize = 16;

            // Row 15 gives average_per_month_1 in B15, aligned under the act amounts in column B,
            // and average_per_month_2 in F15, aligned under the spent amounts in column F. Each is
            // followed by its unit cell. These cells are neither bold nor bordered, unlike the
            // figures above them.
            work.Cell("A15").Value = "เฉลี่ยต่อเดือน";
            work.Cell("A15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("A15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("A15").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("A15").Style.Font.FontSize = 16;
            work.Cell("B15").Value = personnel.average_per_month_1;
            work.Cell("B15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("B15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("B15").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("B15").Style.Font.FontSize = 16;
            work.Cell("C15").Value = "ลบ.";
            work.Cell("C15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("C15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("C15").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("C15").Style.Font.FontSize = 16;
            work.Cell("E15").Value = "เฉลี่ยต่อเดือน";
            work.Cell("E15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("E15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("E15").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("E15").Style.Font.FontSize = 16;
            work.Cell("F15").Value = personnel.average_per_month_2;
            work.Cell("F15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("F15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("F15").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("F15").Style.Font.FontSize = 16;
            work.Cell("G15").Value = "ลบ.";
            work.Cell("G15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            work.Cell("G15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("G15").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("G15").Style.Font.FontSize = 16;
            // U15 carries the unit note for the table that starts on row 16. It is right-aligned
            // so it ends at the table's right edge. The nested tables repeat the same note at
            // column S, their own right edge.
            work.Cell("U15").Value = "หน่วย : ล้านบาท (ทศนิยม 4 ตำแหน่ง)";
            work.Cell("U15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            work.Cell("U15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            work.Cell("U15").Style.Font.FontName = "TH SarabunPSK";
            work.Cell("U15").Style.Font.SetBold().Font.FontSize = 16;

            // Column A is 40 wide for the captions and topic text, B through AC are 15, and AD is
            // 30. The table merges A:D for topics, so a topic gets 40 + 3 × 15 = 85 width units
            // before it wraps.
            work.Column(1).Width = 40;
            work.Column(2).Width = 15;
            work.Column(3).Width = 15;
            work.Column(4).Width = 15;
            work.Column(5).Width = 15;
            work.Column(6).Width = 15;
            work.Column(7).Width = 15;
            work.Column(8).Width = 15;
            work.Column(9).Width = 15;
            work.Column(10).Width = 15;
            work.Column(11).Width = 15;
            work.Column(12).Width = 15;
            work.Column(13).Width = 15;
            work.Column(14).Width = 15;
            work.Column(15).Width = 15;
            work.Column(16).Width = 15;
            work.Column(17).Width = 15;
            work.Column(18).Width = 15;
            work.Column(19).Width = 15;
            work.Column(20).Width = 15;
            work.Column(21).Width = 15;
            work.Column(22).Width = 15;
            work.Column(23).Width = 15;
            work.Column(24).Width = 15;
            work.Column(25).Width = 15;
            work.Column(26).Width = 15;
            work.Column(27).Width = 15;
            work.Column(28).Width = 15;
            work.Column(29).Width = 15;
            work.Column(30).Width = 30;

            // i is the next free row of the detail table. Rows 16 to 18 are the heading, so the
            // data starts at 19. Every written row, main or nested, advances i by one, and the
            // nested heading and rows are placed at fixed offsets from it, so all rows after the
            // heading depend on this one counter.
            int i = 19;

            // Everything from the table heading down to the remark is written inside this block.
            // The summary rows above it are written before the check.
            if (personnel != null)
            {
                // The table heading spans rows 16 to 18. The topic column (A:D) and the
                // explanation column (Q:U) are merged over all three rows. Columns E to P split
                // into a band on row 16, sub-bands on row 17, and a rate/budget pair under each on
                // row 18. Fills alternate by column group between the lighter (214, 220, 228) and
                // darker (172, 185, 202) shade: A:D light, E:F dark, G:J light, K:P dark, Q:U
                // light.
                work.Range("A16:D18").Merge().Value = "รายการ";
                work.Range("A16:D18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("A16:D18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("A16:D18").Style.Font.FontName = "TH SarabunPSK";
                work.Range("A16:D18").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("A16:D18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                // OutsideBorder on a merged range draws one frame around the whole block. The
                // heading therefore looks like a single tall cell.
                work.Range("A16:D18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // E:F is a band with one sub-band and a single rate/budget pair on row 18. Those
                // two headings sit over act_rate and act_budget, which each detail row writes into
                // columns 5 and 6.
                work.Range("E16:F16").Merge().Value = "งปม. 2565";
                work.Range("E16:F16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("E16:F16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("E16:F16").Style.Font.FontName = "TH SarabunPSK";
                work.Range("E16:F16").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("E16:F16").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                work.Range("E16:F16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Range("E17:F17").Merge().Value = "พ.ร.บ.";
                work.Range("E17:F17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("E17:F17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("E17:F17").Style.Font.FontName = "TH SarabunPSK";
                work.Range("E17:F17").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("E17:F17").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                work.Range("E17:F17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Cell("E18").Value = "อัตรา";
                work.Cell("E18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("E18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("E18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("E18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("E18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                work.Cell("E18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Cell("F18").Value = "งบประมาณ";
                work.Cell("F18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("F18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("F18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("F18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("F18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("F18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                // G:J has two sub-bands, G:H and I:J. Row 18 below them gets rate and budget
                // headings over request_rate and request_budget in columns 7 and 8, and over
                // offer_rate and offer_budget in columns 9 and 10.
                work.Range("G16:J16").Merge().Value = "งปม. 2566 (จ่ายจริง ต.ค.- ธ.ค. 64)";
                work.Range("G16:J16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("G16:J16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("G16:J16").Style.Font.FontName = "TH SarabunPSK";
                work.Range("G16:J16").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("G16:J16").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                work.Range("G16:J16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Range("G17:H17").Merge().Value = "คำขอ";
                work.Range("G17:H17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("G17:H17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("G17:H17").Style.Font.FontName = "TH SarabunPSK";
                work.Range("G17:H17").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("G17:H17").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                work.Range("G17:H17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Range("I17:J17").Merge().Value = "ข้อเสนอ";
                work.Range("I17:J17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("I17:J17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("I17:J17").Style.Font.FontName = "TH SarabunPSK";
                work.Range("I17:J17").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("I17:J17").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                work.Range("I17:J17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Cell("G18").Value = "อัตรา";
                work.Cell("G18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("G18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("G18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("G18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("G18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("G18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                work.Cell("H18").Value = "งบประมาณ";
                work.Cell("H18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("H18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("H18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("H18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("H18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("H18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                work.Cell("I18").Value = "อัตรา";
                work.Cell("I18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("I18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("I18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("I18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("I18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("I18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                work.Cell("J18").Value = "งบประมาณ";
                work.Cell("J18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("J18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("J18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("J18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("J18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("J18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                // K:P is the three-year band. Its sub-bands K:L, M:N and O:P sit over the year1,
                // year2 and year3 values in columns 11 to 16 of each detail row. The year labels
                // on row 17 are fixed text, as are those in the other bands.
                work.Range("K16:P16").Merge().Value = "MTEF";
                work.Range("K16:P16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("K16:P16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("K16:P16").Style.Font.FontName = "TH SarabunPSK";
                work.Range("K16:P16").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("K16:P16").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                work.Range("K16:P16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Range("K17:L17").Merge().Value = "2567";
                work.Range("K17:L17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("K17:L17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("K17:L17").Style.Font.FontName = "TH SarabunPSK";
                work.Range("K17:L17").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("K17:L17").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                work.Range("K17:L17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Range("M17:N17").Merge().Value = "2568";
                work.Range("M17:N17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("M17:N17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("M17:N17").Style.Font.FontName = "TH SarabunPSK";
                work.Range("M17:N17").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("M17:N17").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                work.Range("M17:N17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Range("O17:P17").Merge().Value = "2569";
                work.Range("O17:P17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("O17:P17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("O17:P17").Style.Font.FontName = "TH SarabunPSK";
                work.Range("O17:P17").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("O17:P17").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                work.Range("O17:P17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                work.Cell("K18").Value = "อัตรา";
                work.Cell("K18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("K18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("K18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("K18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("K18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("K18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                work.Cell("L18").Value = "งบประมาณ";
                work.Cell("L18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("L18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("L18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("L18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("L18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("L18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                work.Cell("M18").Value = "อัตรา";
                work.Cell("M18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("M18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("M18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("M18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("M18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("M18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                work.Cell("N18").Value = "งบประมาณ";
                work.Cell("N18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("N18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("N18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("N18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("N18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("N18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                work.Cell("O18").Value = "อัตรา";
                work.Cell("O18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("O18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("O18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("O18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("O18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("O18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                work.Cell("P18").Value = "งบประมาณ";
                work.Cell("P18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Cell("P18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Cell("P18").Style.Font.FontName = "TH SarabunPSK";
                work.Cell("P18").Style.Font.SetBold().Font.FontSize = 16;
                work.Cell("P18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                work.Cell("P18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                // Q16:U18 heads the explanation column. Each detail row merges the same Q:U span
                // for its remark, so the five columns have to stay merged together in both places
                // or the frames will not line up.
                work.Range("Q16:U18").Merge().Value = "คำชี้แจง";
                work.Range("Q16:U18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                work.Range("Q16:U18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                work.Range("Q16:U18").Style.Font.FontName = "TH SarabunPSK";
                work.Range("Q16:U18").Style.Font.SetBold().Font.FontSize = 16;
                work.Range("Q16:U18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                work.Range("Q16:U18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Each top-level detail is handled in list order. It gets its own row if
                // topic_type is 1, 2 or 3, and then its nested list is drawn. The three checks are
                // separate ifs, but topic_type holds one value, so at most one of them runs. An
                // item with any other topic_type writes no row and leaves i unchanged, yet its
                // nested list is still drawn.
                foreach (var item in personnel.personnel_expense_budget_details)
                {
                    // Type 1 rows are the strongest level, bold at 20 point. Type 2 is bold at 16
                    // and type 3 is regular at 16. Apart from the font, the three branches write
                    // the same cells in the same formats.
                    if (item.topic_type == 1)
                    {
                        // The main-table row layout is the topic merged over A:D, six rate/budget
                        // pairs in E to P (act, request, offer, year1, year2, year3), and the
                        // remark merged over Q:U. Each value lands under the matching heading pair
                        // built in rows 16 to 18.
                        work.Range(work.Cell(i, 1), work.Cell(i, 4)).Merge().Value = item.topic;
                        work.Cell(i, 5).Value = item.act_rate;
                        work.Cell(i, 6).Value = item.act_budget;
                        work.Cell(i, 7).Value = item.request_rate;
                        work.Cell(i, 8).Value = item.request_budget;
                        work.Cell(i, 9).Value = item.offer_rate;
                        work.Cell(i, 10).Value = item.offer_budget;
                        work.Cell(i, 11).Value = item.year1_rate;
                        work.Cell(i, 12).Value = item.year1_budget;
                        work.Cell(i, 13).Value = item.year2_rate;
                        work.Cell(i, 14).Value = item.year2_budget;
                        work.Cell(i, 15).Value = item.year3_rate;
                        work.Cell(i, 16).Value = item.year3_budget;
                        work.Range(work.Cell(i, 17), work.Cell(i, 21)).Merge().Value = item.remark;
                        // Each cell from A to Q gets its own thin frame. The Q:U merge then gets a
                        // frame around its whole width, so the remark box closes at U rather than
                        // at Q.
                        work.Cell(i, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Range(work.Cell(i, 17), work.Cell(i, 21)).Merge().Style.Border.OutsideBorder =
                            XLBorderStyleValues.Thin;

                        // Font, wrap and vertical centering are applied to A through Q only. R to
                        // U lie inside the Q:U merge, whose shown text and format come from Q.
                        work.Range(work.Cell(i, 1), work.Cell(i, 17)).Style.Font.FontName = "TH SarabunPSK";
                        work.Range(work.Cell(i, 1), work.Cell(i, 17))
                            .Style.Font.SetBold()
                            .Font.FontSize = 20;
                        // Wrap lets long topic or remark text break into lines inside its merged
                        // block instead of running past it. The code sets no row height.
                        work.Range(work.Cell(i, 1), work.Cell(i, 17)).Style.Alignment.WrapText = true;
                        work.Range(work.Cell(i, 1), work.Cell(i, 17))
                            .Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // #,# shows the counts with thousands separators and no decimals. A zero
                        // shows as an empty cell, because # prints no digit for it. The budgets in
                        // F, H, J, L, N and P then take four decimals, as the unit note in U15
                        // says, so 0.25 shows as 0.2500 and not as an empty cell.
                        work.Range(work.Cell(i, 5), work.Cell(i, 16)).Style.NumberFormat.SetFormat("#,#");
                        // The loop visits columns 6, 8, 10, 12, 14 and 16 and replaces the #,#
                        // that the line above set on them. Columns 5 to 15 in odd positions keep
                        // #,#. For example, act_rate 1234 shows as 1,234 in E, and act_budget
                        // 1234.5 shows as 1,234.5000 in F. Swapping the two lines would let the
                        // range call overwrite the four-decimal format.
                        for (int col = 6; col <= 16; col += 2) work.Cell(i, col).Style.NumberFormat.SetFormat("#,#0.0000");
                        // Topics and remarks are left-aligned and numbers are right-aligned. B to
                        // D also get right alignment, but the A:D merge shows only A's content.
                        work.Cell(i, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        work.Cell(i, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // i moves on only after a row is written. The nested block of this item is
                        // then placed relative to the row below this topic.
                        i++;
                    }

                    // The type 2 branch matches type 1 except for bold 16-point text. Any change
                    // to the columns or formats has to be made in all three branches, or rows of
                    // different types will no longer line up under the heading.
                    if (item.topic_type == 2)
                    {
                        work.Range(work.Cell(i, 1), work.Cell(i, 4)).Merge().Value = item.topic;
                        work.Cell(i, 5).Value = item.act_rate;
                        work.Cell(i, 6).Value = item.act_budget;
                        work.Cell(i, 7).Value = item.request_rate;
                        work.Cell(i, 8).Value = item.request_budget;
                        work.Cell(i, 9).Value = item.offer_rate;
                        work.Cell(i, 10).Value = item.offer_budget;
                        work.Cell(i, 11).Value = item.year1_rate;
                        work.Cell(i, 12).Value = item.year1_budget;
                        work.Cell(i, 13).Value = item.year2_rate;
                        work.Cell(i, 14).Value = item.year2_budget;
                        work.Cell(i, 15).Value = item.year3_rate;
                        work.Cell(i, 16).Value = item.year3_budget;
                        work.Range(work.Cell(i, 17), work.Cell(i, 21)).Merge().Value = item.remark;
                        work.Cell(i, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Range(work.Cell(i, 17), work.Cell(i, 21)).Merge().Style.Border.OutsideBorder =
                            XLBorderStyleValues.Thin;

                        work.Range(work.Cell(i, 1), work.Cell(i, 17)).Style.Font.FontName = "TH SarabunPSK";
                        work.Range(work.Cell(i, 1), work.Cell(i, 17)).Style.Font.SetBold().Font.FontSize = 16;
                        work.Range(work.Cell(i, 1), work.Cell(i, 17)).Style.Alignment.WrapText = true;
                        work.Range(work.Cell(i, 1), work.Cell(i, 17))
                            .Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        work.Range(work.Cell(i, 5), work.Cell(i, 16)).Style.NumberFormat.SetFormat("#,#");
                        for (int col = 6; col <= 16; col += 2) work.Cell(i, col).Style.NumberFormat.SetFormat("#,#0.0000");
                        work.Cell(i, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        work.Cell(i, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        i++;
                    }

                    // The type 3 branch writes the same cells, but its font size is set without
                    // SetBold. These rows print in regular weight as the lowest level of the
                    // table.
                    if (item.topic_type == 3)
                    {
                        work.Range(work.Cell(i, 1), work.Cell(i, 4)).Merge().Value = item.topic;
                        work.Cell(i, 5).Value = item.act_rate;
                        work.Cell(i, 6).Value = item.act_budget;
                        work.Cell(i, 7).Value = item.request_rate;
                        work.Cell(i, 8).Value = item.request_budget;
                        work.Cell(i, 9).Value = item.offer_rate;
                        work.Cell(i, 10).Value = item.offer_budget;
                        work.Cell(i, 11).Value = item.year1_rate;
                        work.Cell(i, 12).Value = item.year1_budget;
                        work.Cell(i, 13).Value = item.year2_rate;
                        work.Cell(i, 14).Value = item.year2_budget;
                        work.Cell(i, 15).Value = item.year3_rate;
                        work.Cell(i, 16).Value = item.year3_budget;
                        work.Range(work.Cell(i, 17), work.Cell(i, 21)).Merge().Value = item.remark;
                        work.Cell(i, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Cell(i, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        work.Range(work.Cell(i, 17), work.Cell(i, 21)).Merge().Style.Border.OutsideBorder =
                            XLBorderStyleValues.Thin;

                        work.Range(work.Cell(i, 1), work.Cell(i, 17)).Style.Font.FontName = "TH SarabunPSK";
                        work.Range(work.Cell(i, 1), work.Cell(i, 17)).Style.Font.FontSize = 16;
                        work.Range(work.Cell(i, 1), work.Cell(i, 17)).Style.Alignment.WrapText = true;
                        work.Range(work.Cell(i, 1), work.Cell(i, 17))
                            .Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        work.Range(work.Cell(i, 5), work.Cell(i, 16)).Style.NumberFormat.SetFormat("#,#");
                        for (int col = 6; col <= 16; col += 2) work.Cell(i, col).Style.NumberFormat.SetFormat("#,#0.0000");
                        work.Cell(i, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        work.Cell(i, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        work.Cell(i, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        i++;
                    }

                    // An item's nested list draws a second, smaller table below the item's row.
                    // Its heading block sits at rows i+1 to i+4 and each data row at i+5, and each
                    // data row still advances i by one. For example, an item on row 19 leaves i at
                    // 20. A nested entry with is_header set puts the title on 21 and the heading
                    // on 22 to 24, writes its own row on 25, and makes i 21. The next nested row
                    // lands on 26, and i becomes 22.
                    foreach (var item_2 in item.personnel_expense_budget_details_2)
                    {
                        // is_header is checked separately from topic_type, so one entry can draw
                        // the heading block and also its own data row. The heading does not move
                        // i. Its rows i+1 to i+4 form the gap that the +5 offset of the data rows
                        // steps over, and row i itself stays blank as a spacer.
                        if (item_2.is_header == true)
                        {
                            // Row i+1 is a title line. It has a fixed caption in A, a label in D,
                            // personnel.other_additional in F with a unit word in G, and the unit
                            // note in column 19 (S), the right edge of this smaller table.
                            // other_additional is read from the root model, not from item_2, so
                            // each heading drawn shows the same figure.
                            work.Cell(i + 1, 1).Value = "ส่วนที่ 2  เงินเพิ่มอื่นที่จ่ายควบกับเงินเดือน";
                            work.Cell(i + 1, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            work.Cell(i + 1, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 1, 1).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 1, 1).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 1, 4).Value = "งบประมาณ";
                            work.Cell(i + 1, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 1, 4).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 1, 4).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 1, 4).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 1, 6).Value = personnel.other_additional;
                            work.Cell(i + 1, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 1, 6).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 1, 6).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 1, 6).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 1, 7).Value = "ล้านบาท";
                            work.Cell(i + 1, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            work.Cell(i + 1, 7).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 1, 7).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 1, 7).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 1, 19).Value = "หน่วย : ล้านบาท (ทศนิยม 4 ตำแหน่ง)";
                            work.Cell(i + 1, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 1, 19).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 1, 19).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 1, 19).Style.Font.SetBold().Font.FontSize = 16;

                            // Rows i+2 to i+4 form the three-row column heading. Columns A and B:D
                            // are not merged. Their captions sit on the middle row, i+3, with top
                            // borders on i+2 and bottom borders on i+4, so each group looks like
                            // one tall cell. The B:D caption is placed in C so that it lands near
                            // the middle of the group.
                            work.Cell(i + 3, 1).Value = "ประเภท";
                            work.Cell(i + 3, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 3, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 3, 1).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 3, 1).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 2, 1).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Cell(i + 3, 1).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Cell(i + 4, 1).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Cell(i + 4, 1).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 2, 1).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 3, 3).Value = "รายการ";
                            work.Cell(i + 3, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 3, 3).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 3, 3).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 3, 3).Style.Font.SetBold().Font.FontSize = 16;
                            // B:D take the darker fill over all three heading rows, next to the
                            // lighter fill of A. Type and list then read as separate columns.
                            work.Cell(i + 2, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 2, 3).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 2, 4).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 3, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 3, 3).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 3, 4).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 3).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 4).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 3).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 2, 2).Style.Border.TopBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 2, 3).Style.Border.TopBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 2, 4).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                            // E:H is one band over four columns, with request (E:F) and offer
                            // (G:H) beneath it and a rate/budget pair on i+4. These sit over
                            // request_rate and request_budget in columns 5 and 6 and over
                            // offer_rate and offer_budget in 7 and 8. The nested table has no act
                            // pair, so each pair sits two columns left of its place in the main
                            // table.
                            work.Range(work.Cell(i + 2, 5), work.Cell(i + 2, 8)).Merge().Value = "งปม. 2566";
                            work.Range(work.Cell(i + 2, 5), work.Cell(i + 2, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Range(work.Cell(i + 2, 5), work.Cell(i + 2, 8)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 2, 5), work.Cell(i + 2, 8)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 2, 5), work.Cell(i + 2, 8)).Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 2, 5), work.Cell(i + 2, 8)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Range(work.Cell(i + 2, 5), work.Cell(i + 2, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Range(work.Cell(i + 3, 5), work.Cell(i + 3, 6)).Merge().Value = "คำขอ";
                            work.Range(work.Cell(i + 3, 5), work.Cell(i + 3, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Range(work.Cell(i + 3, 5), work.Cell(i + 3, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 3, 5), work.Cell(i + 3, 6)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 3, 5), work.Cell(i + 3, 6)).Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 3, 5), work.Cell(i + 3, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Range(work.Cell(i + 3, 5), work.Cell(i + 3, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Range(work.Cell(i + 3, 7), work.Cell(i + 3, 8)).Merge().Value = "ข้อเสนอ";
                            work.Range(work.Cell(i + 3, 7), work.Cell(i + 3, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Range(work.Cell(i + 3, 7), work.Cell(i + 3, 8)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 3, 7), work.Cell(i + 3, 8)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 3, 7), work.Cell(i + 3, 8)).Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 3, 7), work.Cell(i + 3, 8)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Range(work.Cell(i + 3, 7), work.Cell(i + 3, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // The four cells on row i+4 are framed one by one. Each rate and
                            // budget heading gets its own box under the merged sub-band above it.
                            work.Cell(i + 4, 5).Value = "อัตรา";
                            work.Cell(i + 4, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 5).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 5).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 5).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 5).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Cell(i + 4, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 6).Value = "งบประมาณ";
                            work.Cell(i + 4, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 6).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 6).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 6).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 6).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Cell(i + 4, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 7).Value = "อัตรา";
                            work.Cell(i + 4, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 7).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 7).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 7).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 7).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Cell(i + 4, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 8).Value = "งบประมาณ";
                            work.Cell(i + 4, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 8).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 8).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 8).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 8).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Cell(i + 4, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // I:N is the darker three-year band, with sub-bands I:J, K:L and M:N
                            // over year1 to year3 rate and budget in columns 9 to 14 of each
                            // nested row.
                            work.Range(work.Cell(i + 2, 9), work.Cell(i + 2, 14)).Merge().Value = "MTEF";
                            work.Range(work.Cell(i + 2, 9), work.Cell(i + 2, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Range(work.Cell(i + 2, 9), work.Cell(i + 2, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 2, 9), work.Cell(i + 2, 14)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 2, 9), work.Cell(i + 2, 14)).Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 2, 9), work.Cell(i + 2, 14)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Range(work.Cell(i + 2, 9), work.Cell(i + 2, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Range(work.Cell(i + 3, 9), work.Cell(i + 3, 10)).Merge().Value = "2567";
                            work.Range(work.Cell(i + 3, 9), work.Cell(i + 3, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Range(work.Cell(i + 3, 9), work.Cell(i + 3, 10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 3, 9), work.Cell(i + 3, 10)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 3, 9), work.Cell(i + 3, 10)).Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 3, 9), work.Cell(i + 3, 10)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Range(work.Cell(i + 3, 9), work.Cell(i + 3, 10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Range(work.Cell(i + 3, 11), work.Cell(i + 3, 12)).Merge().Value = "2568";
                            work.Range(work.Cell(i + 3, 11), work.Cell(i + 3, 12)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Range(work.Cell(i + 3, 11), work.Cell(i + 3, 12)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 3, 11), work.Cell(i + 3, 12)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 3, 11), work.Cell(i + 3, 12)).Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 3, 11), work.Cell(i + 3, 12)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Range(work.Cell(i + 3, 11), work.Cell(i + 3, 12)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Range(work.Cell(i + 3, 13), work.Cell(i + 3, 14)).Merge().Value = "2569";
                            work.Range(work.Cell(i + 3, 13), work.Cell(i + 3, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Range(work.Cell(i + 3, 13), work.Cell(i + 3, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 3, 13), work.Cell(i + 3, 14)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 3, 13), work.Cell(i + 3, 14)).Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 3, 13), work.Cell(i + 3, 14)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Range(work.Cell(i + 3, 13), work.Cell(i + 3, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 9).Value = "อัตรา";
                            work.Cell(i + 4, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 9).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 9).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 9).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 9).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 10).Value = "งบประมาณ";
                            work.Cell(i + 4, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 10).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 10).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 10).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 10).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 11).Value = "อัตรา";
                            work.Cell(i + 4, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 11).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 11).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 11).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 11).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 12).Value = "งบประมาณ";
                            work.Cell(i + 4, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 12).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 12).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 12).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 12).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 13).Value = "อัตรา";
                            work.Cell(i + 4, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 13).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 13).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 13).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 13).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            work.Cell(i + 4, 14).Value = "งบประมาณ";
                            work.Cell(i + 4, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 4, 14).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Cell(i + 4, 14).Style.Font.FontName = "TH SarabunPSK";
                            work.Cell(i + 4, 14).Style.Font.SetBold().Font.FontSize = 16;
                            work.Cell(i + 4, 14).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                            work.Cell(i + 4, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // O:S is merged over all three heading rows and heads the explanation
                            // column. Each nested data row merges the same O:S span (columns 15 to
                            // 19) for its remark.
                            work.Range(work.Cell(i + 2, 15), work.Cell(i + 4, 19))
                                .Merge()
                                .Value = "คำชี้แจง";
                            work.Range(work.Cell(i + 2, 15), work.Cell(i + 4, 19))
                                .Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Range(work.Cell(i + 2, 15), work.Cell(i + 4, 19))
                                .Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 2, 15), work.Cell(i + 4, 19)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 2, 15), work.Cell(i + 4, 19))
                                .Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 2, 15), work.Cell(i + 4, 19))
                                .Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                            work.Range(work.Cell(i + 2, 15), work.Cell(i + 4, 19))
                                .Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        }

                        // Nested topic_type 1 is a total row. It has a fixed caption in B with
                        // nothing in A, C or D, and borders only on the top and bottom of A:D, so
                        // those four cells read as one band. Its values follow the same column map
                        // as the other nested rows.
                        if (item_2.topic_type == 1)
                        {
                            work.Cell(i + 5, 2).Value = "รวมทั้งสิ้น";
                            work.Cell(i + 5, 5).Value = item_2.request_rate;
                            work.Cell(i + 5, 6).Value = item_2.request_budget;
                            work.Cell(i + 5, 7).Value = item_2.offer_rate;
                            work.Cell(i + 5, 8).Value = item_2.offer_budget;
                            work.Cell(i + 5, 9).Value = item_2.year1_rate;
                            work.Cell(i + 5, 10).Value = item_2.year1_budget;
                            work.Cell(i + 5, 11).Value = item_2.year2_rate;
                            work.Cell(i + 5, 12).Value = item_2.year2_budget;
                            work.Cell(i + 5, 13).Value = item_2.year3_rate;
                            work.Cell(i + 5, 14).Value = item_2.year3_budget;
                            work.Range(work.Cell(i + 5, 15), work.Cell(i + 5, 19)).Merge().Value = item_2.remark;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 4))
                                .Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 4))
                                .Style.Border.TopBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Range(work.Cell(i + 5, 15), work.Cell(i + 5, 19)).Merge().Style.Border.OutsideBorder =
                                XLBorderStyleValues.Thin;

                            // Font, wrap and vertical centering cover A to S in nested rows, the
                            // full width of the smaller table, whereas main rows stop at Q.
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19))
                                .Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19)).Style.Alignment.WrapText = true;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19))
                                .Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            // Same display as the main table: counts as whole numbers with
                            // separators and an empty cell for zero, budgets with four decimals.
                            work.Range(work.Cell(i + 5, 5), work.Cell(i + 5, 14)).Style.NumberFormat.SetFormat("#,#");
                            // Here the loop stops at 14 because the nested table has five
                            // rate/budget pairs. F, H, J, L and N take four decimals, and E, G, I,
                            // K and M keep #,#. For example, year3_budget 2.5 in N shows as
                            // 2.5000.
                            for (int col = 6; col <= 14; col += 2) work.Cell(i + 5, col).Style.NumberFormat.SetFormat("#,#0.0000");
                            // A:D are centered together, but only B holds text, so the caption
                            // shows centered within B.
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 4))
                                .Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 5, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            // As with main rows, i advances once per written nested row. Every
                            // placement keeps the +5 offset, so each nested row is written five
                            // rows below the counter's value at that moment.
                            i++;
                        }

                        // Nested topic_type 2 is a group row. item_2.type goes into A, B:D stay
                        // empty, and A:D are framed only on top and bottom. The font is bold 16
                        // point, like the total row.
                        if (item_2.topic_type == 2)
                        {
                            work.Cell(i + 5, 1).Value = item_2.type;
                            work.Cell(i + 5, 5).Value = item_2.request_rate;
                            work.Cell(i + 5, 6).Value = item_2.request_budget;
                            work.Cell(i + 5, 7).Value = item_2.offer_rate;
                            work.Cell(i + 5, 8).Value = item_2.offer_budget;
                            work.Cell(i + 5, 9).Value = item_2.year1_rate;
                            work.Cell(i + 5, 10).Value = item_2.year1_budget;
                            work.Cell(i + 5, 11).Value = item_2.year2_rate;
                            work.Cell(i + 5, 12).Value = item_2.year2_budget;
                            work.Cell(i + 5, 13).Value = item_2.year3_rate;
                            work.Cell(i + 5, 14).Value = item_2.year3_budget;
                            work.Range(work.Cell(i + 5, 15), work.Cell(i + 5, 19)).Merge().Value = item_2.remark;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 4))
                                .Style.Border.TopBorder = XLBorderStyleValues.Thin;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 4))
                                .Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Range(work.Cell(i + 5, 15), work.Cell(i + 5, 19)).Merge().Style.Border.OutsideBorder =
                                XLBorderStyleValues.Thin;

                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19)).Style.Font.FontName = "TH SarabunPSK";
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19))
                                .Style.Font.SetBold().Font.FontSize = 16;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19)).Style.Alignment.WrapText = true;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19))
                                .Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 5, 5), work.Cell(i + 5, 14)).Style.NumberFormat.SetFormat("#,#");
                            for (int col = 6; col <= 14; col += 2) work.Cell(i + 5, col).Style.NumberFormat.SetFormat("#,#0.0000");
                            work.Cell(i + 5, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            work.Cell(i + 5, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            work.Cell(i + 5, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            i++;
                        }

                        // Nested topic_type 3 is a detail line. A is left empty and item_2.list is
                        // merged over B:D, so detail lines read as indented under the text that
                        // group rows put in A. Unlike types 1 and 2, every cell from A to N gets a
                        // full frame.
                        if (item_2.topic_type == 3)
                        {
                            work.Range(work.Cell(i + 5, 2), work.Cell(i + 5, 4))
                                .Merge()
                                .Value = item_2.list;
                            work.Cell(i + 5, 5).Value = item_2.request_rate;
                            work.Cell(i + 5, 6).Value = item_2.request_budget;
                            work.Cell(i + 5, 7).Value = item_2.offer_rate;
                            work.Cell(i + 5, 8).Value = item_2.offer_budget;
                            work.Cell(i + 5, 9).Value = item_2.year1_rate;
                            work.Cell(i + 5, 10).Value = item_2.year1_budget;
                            work.Cell(i + 5, 11).Value = item_2.year2_rate;
                            work.Cell(i + 5, 12).Value = item_2.year2_budget;
                            work.Cell(i + 5, 13).Value = item_2.year3_rate;
                            work.Cell(i + 5, 14).Value = item_2.year3_budget;
                            work.Range(work.Cell(i + 5, 15), work.Cell(i + 5, 19)).Merge().Value = item_2.remark;
                            work.Cell(i + 5, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Cell(i + 5, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            work.Range(work.Cell(i + 5, 15), work.Cell(i + 5, 19)).Merge().Style.Border.OutsideBorder =
                                XLBorderStyleValues.Thin;

                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19)).Style.Font.FontName = "TH SarabunPSK";
                            // The size is set without SetBold, which makes detail lines the only
                            // nested rows in regular weight.
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19)).Style.Font.FontSize = 16;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19)).Style.Alignment.WrapText = true;
                            work.Range(work.Cell(i + 5, 1), work.Cell(i + 5, 19))
                                .Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            work.Range(work.Cell(i + 5, 5), work.Cell(i + 5, 14)).Style.NumberFormat.SetFormat("#,#");
                            for (int col = 6; col <= 14; col += 2) work.Cell(i + 5, col).Style.NumberFormat.SetFormat("#,#0.0000");
                            // Left alignment is set on the B:D merge so the list text starts at
                            // its left edge, just right of the empty A cell.
                            work.Range(work.Cell(i + 5, 2), work.Cell(i + 5, 4))
                                .Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            work.Cell(i + 5, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            work.Cell(i + 5, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            i++;
                        }
                    }
                    // A later top-level item starts on the row below this item's section-2 rows
                    // instead of over its heading block. The last item's rows keep their place
                    // above the remark.
                    if (item.personnel_expense_budget_details_2.Count > 0 && item != personnel.personnel_expense_budget_details[personnel.personnel_expense_budget_details.Count - 1])
                    {
                        // The 5 matches the offset at which nested rows were written. Combined
                        // with the per-row i++, it moves i to just past the last nested row.
                        i += 5;
                    }
                }

                // The remark goes at row i+6. After the example's last item, with nested rows
                // ending on 26, i is 22, so the remark lands on 28 and row 27 is blank. If no item
                // had nested rows and the last main row was 21, i is also 22 and the remark again
                // lands on 28, leaving rows 22 to 27 blank. A null remark adds nothing after the
                // fixed prefix.
                work.Cell(i + 6, 1).Value = "หมายเหตุ : " + personnel.remark;
                work.Cell(i + 6, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                work.Cell(i + 6, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                // Wrap is set across A to S, but the text is only in A and nothing is merged. A
                // long remark therefore wraps within column A's 40-unit width and makes the row
                // taller rather than spreading toward S.
                work.Range(work.Cell(i + 6, 1), work.Cell(i + 6, 19)).Style.Alignment.WrapText = true;
                work.Cell(i + 6, 1).Style.Font.FontName = "TH SarabunPSK";
                work.Cell(i + 6, 1).Style.Font.SetBold().Font.FontSize = 16;
            }

            // The workbook is written into a memory stream and copied out with ToArray before the
            // using block disposes the stream. File keeps only the byte array, so disposing the
            // stream does not affect the response.
            using (MemoryStream stream = new MemoryStream())
            {
                // SaveAs serializes the workbook at this point. A cell change made after this line
                // would not reach the returned bytes.
                wb.SaveAs(stream);
                var content = stream.ToArray();
                // The file name gets a 14-digit stamp of local server time in yyyyMMddHHmmss.
                // Downloads made in different seconds get different names, and two made in the
                // same second get the same name.
                string dt = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The content type is the standard MIME type for .xlsx. Passing a file name makes
                // the response an attachment download with that name rather than content shown
                // inline.
                return File(
                    content,
                    "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                    "personnel_expense_budget" + dt + ".xlsx"
                );
            }
        }
    }
}
