/*
 * Builds an Excel workbook in memory from a posted salary summary for government employees and
 * returns it as an .xlsx download. A single action writes three title rows and a four-row header
 * (rows 4 to 7) across columns A to U. When a body is present it then writes a grand-total row,
 * followed, for every category in the body, by a category row and that category's detail rows.
 * Each detail row is either a per-person row or a subtotal row, picked by its first-name text. One
 * counter, startCol, carries the current worksheet row through all of these writes, so the blocks
 * must stay in this order. No amount is calculated here; every figure is copied from the request
 * as given.
 */
using System;
using System.IO;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using ClosedXML.Excel;
using braberio.Models.Personnel;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// Handles a POST whose JSON body is bound to the report model. With a null body the method
        /// still returns a workbook, but it holds only the titles and headers, and the title ends
        /// with no year, because `_personnel?.year` yields null and string concatenation treats
        /// null as empty.
        /// </summary>
        [SwaggerOperation("พนักงานราชการ")]
        [HttpPost]
        [Route("reports/personnel_salary_government_employee/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonSalaryReport([FromRoute] string type, [FromBody] personnel_salary_government_employee_root _personnel)
        {
            // The workbook lives only in memory until it is saved into the stream at the end of
            // the method. It holds exactly one worksheet, and every write below targets `ws`.
            XLWorkbook wb = new XLWorkbook();
            var ws = wb.Worksheets.Add("พนักงานราชการ");
            // This changes the incoming object itself. When year equals the one literal checked
            // here, it is replaced with the other literal before the title line reads it, so the
            // title shows the replaced value. Any other year, and a null body, pass through
            // unchanged.
            if(_personnel != null && _personnel.year == "2567")
            {
                _personnel.year = "2566";
            }
            // The title is merged across A to T and centered over those twenty columns. Column U
            // is also part of the header and data rows but lies outside this span, so the title is
            // not centered over the full table width.
            ws.Range("A1:T1").Merge().Value = "รายละเอียดเงินเดือนและส่วนควบของพนักงานราชการ ประจำปีงบประมาณ พ.ศ. "+ _personnel?.year;
            // Wrapping is set on A1 only. After a merge, A1 is the cell whose content and style
            // the merged block displays, so setting it there is enough.
            ws.Cell("A1").Style.Alignment.WrapText = true;
            ws.Range("A1:T1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A1:T1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("A1:T1").Style.Font.FontName = "TH SarabunPSK";
            ws.Range("A1:T1").Style.Font.SetBold().Font.FontSize = 16;

            // The second title line uses the same merge span and styling as the first line:
            // centered, bold, size 16.
            ws.Range("A2:T2").Merge().Value = "สถาบันตัวอย่าง";
            ws.Cell("A2").Style.Alignment.WrapText = true;
            ws.Range("A2:T2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A2:T2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("A2:T2").Style.Font.FontName = "TH SarabunPSK";
            ws.Range("A2:T2").Style.Font.SetBold().Font.FontSize = 16;

            // The unit line is right-aligned so it sits above the right edge of the A to T block.
            // Unlike the two lines above it, it is not bold.
            ws.Range("A3:T3").Merge().Value = "หน่วย : บาท";
            ws.Cell("A3").Style.Alignment.WrapText = true;
            ws.Range("A3:T3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Range("A3:T3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("A3:T3").Style.Font.FontName = "TH SarabunPSK";
            ws.Range("A3:T3").Style.Font.FontSize = 16;

            // ลำดับที่
            ws.Range("A4:A7").Merge().Value = "ลำดับที่";
            // This pattern repeats for every header block below. Alignment and font are applied to
            // the top-left cell, because that is the cell the merged block displays. The border is
            // applied to the whole range with OutsideBorder, so the merged block gets one frame
            // and no inner lines.
            ws.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("A4:A7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A4").Style.Font.SetBold().Font.FontSize = 16;

            // Like A, this header spans all four header rows (4 to 7), because these columns get
            // no numbered tag in row 7.
            ws.Range("B4:B7").Merge().Value = "เลขที่ตำแหน่ง";
            ws.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("B4:B7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("B4").Style.Font.SetBold().Font.FontSize = 16;

            // The name header covers two columns, C and D. Person rows later write the first name
            // into C and the last name into D, and set their borders so that the two cells read as
            // one box under this header.
            ws.Range("C4:D7").Merge().Value = "ชื่อ- สกุล";
            ws.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("C4:D7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("C4").Style.Font.SetBold().Font.FontSize = 16;

            // Position title header; person rows later fill column 5 from item2.position.
            ws.Range("E4:E7").Merge().Value = "ชื่อตำแหน่ง";
            ws.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("E4:E7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("E4").Style.Font.SetBold().Font.FontSize = 16;

            // The agency/area header covers F and G. Person rows write the parent agency name into
            // column 6 and the area into column 7.
            ws.Range("F4:G7").Merge().Value = "สังกัด/พื้นที่";
            ws.Cell("F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("F4:G7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("F4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F4").Style.Font.SetBold().Font.FontSize = 16;

            ws.Range("H4:H7").Merge().Value = "เงินเดือน ณ 1 ต.ค. 64 - 30 ก.ย. 65";
            ws.Cell("H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("H4:H7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("H4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("H4").Style.Font.SetBold().Font.FontSize = 16;

            ws.Range("I4:I6").Merge().Value = "ประมาณการเงินเดือน 1 ต.ค. 65- 30 ก.ย. 66";
            ws.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("I4:I6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("I4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("I4").Style.Font.SetBold().Font.FontSize = 16;

            // The 4% in this header is label text only. Nothing in this method applies a
            // percentage; column J shows item2.promote as supplied.
            ws.Range("J4:J6").Merge().Value = "เลื่อนขั้น 4% 1 ต.ค. 66- 30 ก.ย. 67";
            ws.Cell("J4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("J4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("J4:J6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("J4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("J4").Style.Font.SetBold().Font.FontSize = 16;

            ws.Range("K4:K6").Merge().Value = "รวม";
            ws.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("K4:K6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("K4").Style.Font.SetBold().Font.FontSize = 16;

            // L is the annualized figure, tagged (3)*12 in row 7. It is filled from the
            // total_salary_12 and salary_12 fields.
            ws.Range("L4:L6").Merge().Value = "เงินเดือน*12";
            ws.Cell("L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("L4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("L4:L6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("L4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("L4").Style.Font.SetBold().Font.FontSize = 16;


            // This block writes the same merge, text and styles to L4:L6 as the block directly
            // above it, so the resulting cells are identical either way.
            ws.Range("L4:L6").Merge().Value = "เงินเดือน*12";
            ws.Cell("L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("L4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("L4:L6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("L4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("L4").Style.Font.SetBold().Font.FontSize = 16;
            //ส่วนควบ
            ws.Range("M4:S4").Merge().Value = "ส่วนควบงบดำเนินงาน";
            // The contribution group heading sits only in row 4, across M to S. Rows 5 and 6
            // beneath it are split into sub-headers, so each sub-header range must start at row 5
            // so as not to overlap this merge.
            ws.Cell("M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("M4:S4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("M4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("M4").Style.Font.SetBold().Font.FontSize = 16;

            // Each fund takes two columns. The left column holds the monthly amount, tagged (4) or
            // (5), and the right column holds that amount times 12. This matches the *_12 fields
            // the data rows write into columns 14 and 16.
            ws.Range("M5:N6").Merge().Value = "เงินสมทบกองทุนประกันสังคม";
            ws.Cell("M5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("M5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("M5:N6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("M5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("M5").Style.Font.SetBold().Font.FontSize = 16;

            ws.Range("O5:P6").Merge().Value = "เงินสมทบกองทุนเงินทดแทน";
            ws.Cell("O5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("O5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("O5:P6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("O5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("O5").Style.Font.SetBold().Font.FontSize = 16;

            // "Others" spans only row 5 across Q and R. Row 6 then splits it into an
            // item-description cell (Q6) and an amount cell (R6). Data rows put another2 under Q
            // and quantity_money under R.
            ws.Range("Q5:R5").Merge().Value = "อื่น ๆ";
            ws.Cell("Q5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("Q5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("Q5:R5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("Q5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("Q5").Style.Font.SetBold().Font.FontSize = 16;

            ws.Cell("Q6").Value = "ระบุรายการ";
            ws.Cell("Q6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("Q6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("Q6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("Q6").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("Q6").Style.Font.SetBold().Font.FontSize = 16;

            ws.Cell("R6").Value = "จำนวนเงิน";
            ws.Cell("R6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("R6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("R6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("R6").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("R6").Style.Font.SetBold().Font.FontSize = 16;


            // S closes the contribution group. Its row-7 tag, (7), describes it as the sum of
            // items (4) through (6).
            ws.Range("S5:S6").Merge().Value = "รวม";
            ws.Cell("S5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("S5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("S5:S6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("S5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("S5").Style.Font.SetBold().Font.FontSize = 16;

            // T and U are outside the M to S group. They span rows 4 to 6 and carry tags (8) and
            // (8)*12 in row 7, tying the salary total to the contribution total.
            ws.Range("T4:T6").Merge().Value = "รวมเงินเดือนและส่วนควบ";
            ws.Cell("T4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("T4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("T4:T6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("T4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("T4").Style.Font.SetBold().Font.FontSize = 16;

            ws.Range("U4:U6").Merge().Value = "รวมเงินเดือนและส่วนควบ*12เดือน";
            ws.Cell("U4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("U4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("U4:U6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("U4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("U4").Style.Font.SetBold().Font.FontSize = 16;


            // Row 7 holds plain text labels, not Excel formulas. They document how the columns
            // relate to one another through the numbered tags, and they use a smaller font size of
            // 12. If the column meanings change, these labels must be edited by hand.
            ws.Cell("I7").Value = "-1";
            ws.Cell("I7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("I7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("I7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("I7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("I7").Style.Font.SetBold().Font.FontSize = 12;

            ws.Cell("J7").Value = "-(2)";
            ws.Cell("J7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("J7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("J7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("J7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("J7").Style.Font.SetBold().Font.FontSize = 12;

            // The sum described by the label is not enforced. For example, if a person row arrives
            // with salary 10,000, promote 400 and total 10,000, the sheet shows exactly those
            // three numbers.
            ws.Cell("K7").Value = "(3) = (1) + (2)";
            ws.Cell("K7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("K7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("K7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("K7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("K7").Style.Font.SetBold().Font.FontSize = 12;

            // Columns L, N, P and U carry "times 12" tags that name the monthly column they
            // multiply.
            ws.Cell("L7").Value = "(3)*12";
            ws.Cell("L7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("L7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("L7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("L7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("L7").Style.Font.SetBold().Font.FontSize = 12;

            ws.Cell("M7").Value = "(4)";
            ws.Cell("M7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("M7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("M7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("M7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("M7").Style.Font.SetBold().Font.FontSize = 12;

            ws.Cell("N7").Value = "(4)*12";
            ws.Cell("N7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("N7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("N7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("N7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("N7").Style.Font.SetBold().Font.FontSize = 12;

            ws.Cell("O7").Value = "(5)";
            ws.Cell("O7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("O7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("O7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("O7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("O7").Style.Font.SetBold().Font.FontSize = 12;

            ws.Cell("P7").Value = "(5)*12";
            ws.Cell("P7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("P7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("P7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("P7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("P7").Style.Font.SetBold().Font.FontSize = 12;

            // Only R, the amount column, gets tag (6). Q holds descriptive text, so it receives no
            // tag.
            ws.Cell("R7").Value = "(6)";
            ws.Cell("R7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("R7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("R7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("R7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("R7").Style.Font.SetBold().Font.FontSize = 12;

            // The Thai word in this label joins (4) and (6) as a range, so (7) covers items (4),
            // (5) and (6).
            ws.Cell("S7").Value = "(7) = (4) ถึง (6)";
            ws.Cell("S7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("S7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("S7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("S7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("S7").Style.Font.SetBold().Font.FontSize = 12;

            ws.Cell("T7").Value = "(8) = (3) + (7)";
            ws.Cell("T7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("T7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("T7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("T7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("T7").Style.Font.SetBold().Font.FontSize = 12;


            ws.Cell("U7").Value = "(8)*12";
            ws.Cell("U7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("U7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("U7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            // Q7 gets a border without a value. This keeps the row-7 grid framed under the
            // item-description column, which has no numbered tag.
            ws.Cell("Q7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("U7").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("U7").Style.Font.SetBold().Font.FontSize = 12;



            // จัด align
            ws.Range("A4:U7").Style.Alignment.WrapText = true;


            // Only header rows 4 to 6 get an explicit height. Row 7 and all data rows keep the
            // default height, and wrap text can still make Excel show them taller.
            ws.Row(4).Height = 25;
            ws.Row(5).Height = 25;
            ws.Row(6).Height = 25;
            // Widths are set for all 21 columns, A through U. Column C is the widest, at 20,
            // because it holds the first name and also the start of the grand-total label merge.
            ws.Column(1).Width = 10;
            ws.Column(2).Width = 10;
            ws.Column(3).Width = 20;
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
            ws.Column(20).Width = 15;
            ws.Column(21).Width = 15;


            // Despite its name, startCol is a row index. It is passed as the first argument to
            // Cell(row, column), and it starts at 8, the first row below the header. count is the
            // running sequence number for person rows and is not reset between categories.
            var startCol = 8;
            var count = 1;
            // Everything from here to the end of the block depends on the body. With a null body,
            // the sheet keeps only rows 1 to 7.
            if (_personnel != null)
            {
                #region รวม
                // Grand-total row. The label is merged across C to E, columns 8 to 21 take the
                // body's top-level totals, and columns 1, 2, 6 and 7 stay empty but framed. The
                // layout that follows, traced for two categories A and B: row 8 is the grand
                // total; row 9 is A's category row; rows 10 and 11 are A's persons, numbered 1 and
                // 2; row 12 is A's subtotal; row 13 is B's category row; row 14 is B's person,
                // numbered 3; row 15 is B's subtotal.
                ws.Range(ws.Cell(startCol, 3), ws.Cell(startCol, 5)).Merge().Value = "รวมงบประมาณทั้งสิ้น";
                // The column-to-field mapping for columns 8 to 21 is the same here, in the
                // category row and in the detail rows. Only the field names change, between
                // total_* at the summary levels and the plain names in detail rows. Any change
                // must keep all four blocks in step.
                ws.Cell(startCol, 8).Value = _personnel.total_salary;
                ws.Cell(startCol, 9).Value = _personnel.total_estimate_salary;
                ws.Cell(startCol, 10).Value = _personnel.total_promote;
                ws.Cell(startCol, 11).Value = _personnel.total;
                ws.Cell(startCol, 12).Value = _personnel.total_salary_12;
                ws.Cell(startCol, 13).Value = _personnel.total_social_security;
                ws.Cell(startCol, 14).Value = _personnel.total_social_security_12;
                ws.Cell(startCol, 15).Value = _personnel.total_social_compensation;
                ws.Cell(startCol, 16).Value = _personnel.total_social_compensation_12;
                ws.Cell(startCol, 17).Value = _personnel.total_another2;
                ws.Cell(startCol, 18).Value = _personnel.total_quantity_money;
                ws.Cell(startCol, 19).Value = _personnel.total2;
                ws.Cell(startCol, 20).Value = _personnel.including_salary_and_fittings;
                ws.Cell(startCol, 21).Value = _personnel.including_salary_and_fittings_12;

                // Borders are set cell by cell instead of with one range-wide OutsideBorder. This
                // way every cell in the row is framed, and the cells merged by the label also get
                // vertical lines between them.
                ws.Cell(startCol, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell(startCol, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The font name is set through column 59, while the size, bold, wrap and alignment
                // settings that follow stop at column 21.
                ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 59)).Style.Font.FontName = "TH SarabunPSK";
                ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Font.SetBold().Font.FontSize = 16;
                ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.WrapText = true;
                ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                // Marking columns 8 to 21 as numeric lets Excel treat these cells as numbers under
                // the "#,#" format. That format shows thousands separators and no decimals; for
                // example, 1234567.5 displays as 1,234,568. A value of exactly 0 displays as an
                // empty cell, because the format has no forced digit.
                ws.Range(ws.Cell(startCol, 8), ws.Cell(startCol, 21)).SetDataType(XLDataType.Number);
                ws.Range(ws.Cell(startCol, 8), ws.Cell(startCol, 21)).Style.NumberFormat.SetFormat("#,#");
                // Incrementing startCol moves the next block to the following row. Every block
                // that writes a row ends with this step, and skipping it would make the next block
                // overwrite the current row.
                startCol++;
                #endregion

                #region รายละเอียด 
                // Categories are written in the order the list gives them. Iterating a null list
                // throws a NullReferenceException, which aborts the request without returning a
                // file. An empty list leaves only the grand-total row under the header.
                foreach (var item1 in _personnel.personnel_salary_government_employee)
                {
                    #region รายระ
                    // The category row puts the category name across B to F and leaves A and G
                    // empty. Its amounts come from the category's own total_* fields, and not from
                    // the detail rows below it.
                    ws.Range(ws.Cell(startCol, 2), ws.Cell(startCol, 6)).Merge().Value = item1.agency_category_name;
                    ws.Cell(startCol, 8).Value = item1.total_salary;
                    ws.Cell(startCol, 9).Value = item1.total_estimate_salary;
                    ws.Cell(startCol, 10).Value = item1.total_promote;
                    ws.Cell(startCol, 11).Value = item1.total;
                    ws.Cell(startCol, 12).Value = item1.total_salary_12;
                    ws.Cell(startCol, 13).Value = item1.total_social_security;
                    ws.Cell(startCol, 14).Value = item1.total_social_security_12;
                    ws.Cell(startCol, 15).Value = item1.total_social_compensation;
                    ws.Cell(startCol, 16).Value = item1.total_social_compensation_12;
                    ws.Cell(startCol, 17).Value = item1.total_another2;
                    ws.Cell(startCol, 18).Value = item1.total_quantity_money;
                    ws.Cell(startCol, 19).Value = item1.total2;
                    ws.Cell(startCol, 20).Value = item1.including_salary_and_fittings;
                    ws.Cell(startCol, 21).Value = item1.including_salary_and_fittings_12;

                    ws.Cell(startCol, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(startCol, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // The light yellow fill is what sets category rows apart from person and
                    // subtotal rows. Unlike the grand-total and subtotal rows, category rows are
                    // not bold.
                    ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Fill.BackgroundColor = XLColor.LightYellow;
                    ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Font.FontName = "TH SarabunPSK";
                    ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Font.FontSize = 16;
                    ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    ws.Range(ws.Cell(startCol, 8), ws.Cell(startCol, 21)).SetDataType(XLDataType.Number);
                    ws.Range(ws.Cell(startCol, 8), ws.Cell(startCol, 21)).Style.NumberFormat.SetFormat("#,#");
                    startCol++;
                    #endregion

                    #region รายระ

                    // Each detail item becomes exactly one row. The two ifs below are
                    // complementary tests on first_name_th, so exactly one of them runs per item.
                    // A null first name is not equal to the literal, so such an item is written as
                    // a person row.
                    foreach (var item2 in item1.personnel_salary_government_employee_deltail)
                    {
                        // A person row is any item whose first name is not exactly the literal,
                        // compared ordinally. A name that merely contains the literal, or has
                        // extra spaces around it, is written as a person.
                        if (item2.first_name_th != "รวม")
                        {
                            // count advances only for person rows, so subtotal rows, category rows
                            // and the grand-total row never use up a sequence number. Numbering
                            // continues across categories: the first person of the second category
                            // follows on from the last person of the first.
                            ws.Cell(startCol, 1).Value = count;
                            count++;
                            ws.Cell(startCol, 2).Value = item2.manpower;
                            ws.Cell(startCol, 3).Value = item2.first_name_th;
                            ws.Cell(startCol, 4).Value = item2.last_name_th;
                            ws.Cell(startCol, 5).Value = item2.position;
                            ws.Cell(startCol, 6).Value = item2.parent_agency_name;
                            ws.Cell(startCol, 7).Value = item2.area;
                            ws.Cell(startCol, 8).Value = item2.salary;
                            ws.Cell(startCol, 9).Value = item2.estimate_salary;
                            ws.Cell(startCol, 10).Value = item2.promote;
                            ws.Cell(startCol, 11).Value = item2.total;
                            ws.Cell(startCol, 12).Value = item2.salary_12;
                            ws.Cell(startCol, 13).Value = item2.social_security;
                            ws.Cell(startCol, 14).Value = item2.social_security_12;
                            ws.Cell(startCol, 15).Value = item2.social_compensation;
                            ws.Cell(startCol, 16).Value = item2.social_compensation_12;
                            ws.Cell(startCol, 17).Value = item2.another2;
                            ws.Cell(startCol, 18).Value = item2.quantity_money;
                            ws.Cell(startCol, 19).Value = item2.total2;
                            ws.Cell(startCol, 20).Value = item2.including_salary_and_fittings;
                            ws.Cell(startCol, 21).Value = item2.including_salary_and_fittings_12;

                            ws.Cell(startCol, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            // The borders on C and D are complementary. C gets a left edge and no
                            // right edge, and D gets a right edge and no left edge. With no line
                            // between them, first name and last name look like one box under the
                            // merged name header. Neither cell gets a top border here.
                            ws.Cell(startCol, 3).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 3).Style.Border.RightBorder = XLBorderStyleValues.None;
                            ws.Cell(startCol, 3).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 4).Style.Border.LeftBorder = XLBorderStyleValues.None;
                            ws.Cell(startCol, 4).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 4).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Font.FontName = "TH SarabunPSK";
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Font.FontSize = 16;
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.WrapText = true;
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                            ws.Range(ws.Cell(startCol, 8), ws.Cell(startCol, 21)).SetDataType(XLDataType.Number);
                            ws.Range(ws.Cell(startCol, 8), ws.Cell(startCol, 21)).Style.NumberFormat.SetFormat("#,#");
                            startCol++;
                        }

                        #region รายระ รวม
                        // A subtotal row reuses the detail item shape. The literal sits in
                        // first_name_th, and the row's amounts are taken from the same fields as a
                        // person row.
                        if (item2.first_name_th == "รวม")
                        {
                            // The label is merged across A to D, so this row has no sequence
                            // number, no position number and no last name. Columns 5 to 7 are
                            // still written from the item and may show text if the subtotal item
                            // carries it.
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 4)).Merge().Value = item2.first_name_th;
                            ws.Cell(startCol, 5).Value = item2.position;
                            ws.Cell(startCol, 6).Value = item2.parent_agency_name;
                            ws.Cell(startCol, 7).Value = item2.area;
                            ws.Cell(startCol, 8).Value = item2.salary;
                            ws.Cell(startCol, 9).Value = item2.estimate_salary;
                            ws.Cell(startCol, 10).Value = item2.promote;
                            ws.Cell(startCol, 11).Value = item2.total;
                            ws.Cell(startCol, 12).Value = item2.salary_12;
                            ws.Cell(startCol, 13).Value = item2.social_security;
                            ws.Cell(startCol, 14).Value = item2.social_security_12;
                            ws.Cell(startCol, 15).Value = item2.social_compensation;
                            ws.Cell(startCol, 16).Value = item2.social_compensation_12;
                            ws.Cell(startCol, 17).Value = item2.another2;
                            ws.Cell(startCol, 18).Value = item2.quantity_money;
                            ws.Cell(startCol, 19).Value = item2.total2;
                            ws.Cell(startCol, 20).Value = item2.including_salary_and_fittings;
                            ws.Cell(startCol, 21).Value = item2.including_salary_and_fittings_12;

                            ws.Cell(startCol, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(startCol, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // The double top border is applied after the thin OutsideBorder cells,
                            // so it replaces their top edge and visually separates the subtotal
                            // from the person rows above it. Bold is set here as well, which
                            // matches the grand-total row.
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Border.TopBorder = XLBorderStyleValues.Double;
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Font.FontName = "TH SarabunPSK";
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Font.SetBold().Font.FontSize = 16;
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.WrapText = true;
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Range(ws.Cell(startCol, 1), ws.Cell(startCol, 21)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                            ws.Range(ws.Cell(startCol, 8), ws.Cell(startCol, 21)).SetDataType(XLDataType.Number);
                            ws.Range(ws.Cell(startCol, 8), ws.Cell(startCol, 21)).Style.NumberFormat.SetFormat("#,#");
                            startCol++;
                        }
                        #endregion
                    }
                    #endregion
                    #region หมายเหตุ
                    // The note goes two rows below the current row, without advancing startCol.
                    // The next category therefore starts writing at startCol, and the note is not
                    // part of the row count.
                    if (item1.is_footer == true)
                    {
                        // The text is written into column A only, with no merge and no wrap. Excel
                        // shows it overflowing to the right across empty neighbouring cells.
                        ws.Cell(startCol + 2, 1).Value = "หมายเหตุ : ในกรณีที่เงินเดือนตุลาคม 2564 ยังไม่เลื่อนขั้นเงินเดือน ให้กรอกเงินเลื่อนขั้น 4% ในช่อง (2)";
                        ws.Cell(startCol + 2, 1).Style.Font.FontName = "TH SarabunPSK";
                        ws.Cell(startCol + 2, 1).Style.Font.FontSize = 16;
                    }
                    #endregion
                    // When is_footer is false, an empty string is written into column A of the
                    // current row. That row is where the next category's row will start.
                    if (item1.is_footer == false)
                    {
                            ws.Cell(startCol, 1).Value = "";
                    }
                }
                #endregion
            }
            // The workbook is saved into a MemoryStream, and ToArray copies its bytes into a new
            // array. The array stays valid after the using block disposes the stream, so content
            // can be passed to File.
            using (var stream = new MemoryStream())
            {
                wb.SaveAs(stream);
                var content = stream.ToArray();
                // The timestamp uses the server's local clock, formatted as 14 digits (year,
                // month, day, hour, minute, second). Two requests in the same second get the same
                // file name.
                string date = DateTime.Now.ToString("yyyyMMddHHmmss");

                // The returned result uses the Office Open XML spreadsheet MIME type. The name
                // given here is offered to the browser as the download file name.
                return File(
                    content,
                    "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                    "personnel_government_employee_" + date + ".xlsx");
            }

           
        }
    }
}
