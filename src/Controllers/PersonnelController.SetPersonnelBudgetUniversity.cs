/*
 * Builds a one-sheet Excel budget form from the posted request and returns it as an .xlsx
 * download, placing every cell by address with ClosedXML. A fixed top block is filled from scalar
 * properties of the request: title, ministry and agency, staffing counts, summary amounts,
 * prior-act figures and monthly averages. The three detail lists then produce three stacked
 * tables. One int counter, row_start, is shared by the three list loops, and each loop places its
 * rows at fixed offsets from it. So the value one loop leaves behind decides where the next table
 * starts. No figure is calculated here; every number is copied from the request as sent.
 */
using ClosedXML.Excel;
using FastReport;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.IO;
using System.Linq;
using System.Buffers.Text;
using Microsoft.AspNetCore.Http;
using braberio.Models.Personnel;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        #region Personnel

        /// <summary>
        /// Builds the personnel budget workbook from the posted figures and returns it as an .xlsx
        /// download. Only the sheet "3.เงินเดือน องค์การฯ" is produced. The route value `type` is
        /// not read anywhere in this method.
        /// </summary>
        [SwaggerOperation("ข้อมูลการตั้งงบประมาณค่าใช้จ่ายบุคลากร")]
        [HttpPost]
        [Route("reports/set_personnel_budget_university/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSetPersonUniBudgetReport([FromRoute] string type, [FromBody] set_personnel_budget_university personnel)
        {
            // The workbook lives only in memory. It is serialised into the response at the end of
            // the method and never written to disk.
            var workbook = new XLWorkbook();
            // This is the only worksheet the method adds, so it is also the sheet the file opens
            // on. The name is used as written. ClosedXML rejects sheet names longer than Excel's
            // 31-character limit or names with characters such as / or ?, so any edit to the name
            // has to stay within those rules.
            IXLWorksheet workSheetA = workbook.Worksheets.Add("3.เงินเดือน องค์การฯ");
            // Merge() returns the merged range, so the title lands in A1. A1 is the cell that
            // holds a merged range's value. The range spans A:AD, the full 30 columns used by the
            // detail table further down.
            workSheetA.Range("A1:AD1").Merge().Value = "ข้อมูลการตั้งงบประมาณค่าใช้จ่ายบุคลากร ปีงบประมาณ พ.ศ. " + personnel?.academic_year_name_th;
            // Wrapping is set on A1 because the merged title takes its formatting from its
            // top-left cell.
            workSheetA.Cell("A1").Style.Alignment.WrapText = true;
            // Row 2 repeats the title's A:AD merge. Unlike A1 it gets no wrap setting, so its long
            // text stays on one line inside the merged width. Its font, size, bold and centring
            // all come from the shared A1:AD3 style calls a few statements below.
            workSheetA.Range("A2:AD2").Merge().Value = "สำหรับองค์การมหาชน รัฐวิสาหกิจ หน่วยงานในกำกับ มหาวิทยาลัย มหาวิทยาลัยในกำกับ (มหาวิทยาลัย/มหาวิทยาลัยในกำกับ เฉพาะพนักงานมหาลัย)  และหน่วยงานอื่นของรัฐ";
            // Row 3 is the last merged title row. None of the cell addresses below are computed,
            // so inserting a row anywhere above row 4 would mean rewriting every fixed address
            // that follows.
            workSheetA.Range("A3:AD3").Merge().Value = "(กรณีเงินเลื่อนขั้นไม่ได้อยู่ในงบกลาง และมีการเลื่อนเงินเดือนปีละ 1 ครั้ง)";
            // One style call on A1:AD3 covers all three merged title rows instead of styling each
            // row separately.
            workSheetA.Range("A1:AD3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            // Vertical centring matters most for A1, whose wrapped title can run to several lines.
            // Rows 2 and 3 hold a single line, so centring them only positions that line within
            // the row.
            workSheetA.Range("A1:AD3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // TH SarabunPSK is stored by name only, because an xlsx file does not carry the font
            // itself. A machine without it shows the Thai text in a substitute font. The same name
            // is repeated on every styled cell of the sheet, so changing the typeface means
            // changing every one of those calls.
            workSheetA.Range("A1:AD3").Style.Font.FontName = "TH SarabunPSK";
            // Size 16 is the base size for the whole sheet. Only the Section 1 group heading rows
            // later go larger, to 20 points.
            workSheetA.Range("A1:AD3").Style.Font.FontSize = 16;
            // Bold on the range reaches every cell of the three merges, so the title block is bold
            // whatever the request contains.
            workSheetA.Range("A1:AD3").Style.Font.Bold = true;
            //1
            workSheetA.Cell("A4").Value = "กระทรวง : ";
            // Right alignment pushes the label against the left edge of the value merge in B4:F4,
            // so label and value read as one line across the cell border. Row 5 uses the same
            // pairing: label right, value left.
            workSheetA.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A4").Style.Font.FontSize = 16;
            workSheetA.Cell("A4").Style.Font.Bold = true;
            // The ?. reads let the header block run without a request body. With personnel null,
            // each read yields null instead of throwing, while the fixed labels are still written.
            // The detail tables further down are skipped in that case by an explicit null test.
            // For the title in A1, string concatenation with null leaves just the fixed prefix.
            workSheetA.Range("B4:F4").Merge().Value = personnel?.ministry_name_th;
            workSheetA.Range("B4:F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Range("B4:F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // The font is set only on B4, the top-left cell that the merged range displays, while
            // alignment and the dotted line are applied across B4:F4. If the value ever starts in
            // another column, this cell address has to move with it.
            workSheetA.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("B4").Style.Font.FontSize = 16;
            // A bottom border on the whole range draws one continuous dotted underline from B4 to
            // F4, so the value reads like a filled-in form line. The line is drawn even when the
            // value is null. Every request value in the header block gets the same dotted
            // underline.
            workSheetA.Range("B4:F4").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            // The check-box value is shown in Wingdings, so the character sent by the client is
            // drawn as a symbol glyph rather than a letter. The client must send the Wingdings
            // code for the mark it wants shown.
            workSheetA.Cell("Q4").Value = personnel?.check_box_1;
            // Right alignment places the mark at the right edge of Q4, directly next to the text
            // that starts at the left edge of R4, so mark and note read as a pair.
            workSheetA.Cell("Q4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("Q4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("Q4").Style.Font.FontName = "Wingdings";
            workSheetA.Cell("Q4").Style.Font.FontSize = 16;

            // Second check box, paired with the text in R5. It uses the same Wingdings convention
            // as Q4.
            workSheetA.Cell("Q5").Value = personnel?.check_box_2;
            // The two check-box values are written independently. Nothing in this method stops
            // both, or neither, from carrying a mark; whatever the request sends is shown.
            workSheetA.Cell("Q5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("Q5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("Q5").Style.Font.FontName = "Wingdings";
            workSheetA.Cell("Q5").Style.Font.FontSize = 16;
            // The notes in R4 to R6 sit in column 18. That column is widened to 30 below so the
            // long text has room.
            workSheetA.Cell("R4").Value = "หน่วยงานรับ งปม. 100%  ให้ใช้จ่ายจริงเฉลี่ย 3 เดือน (ต.ค.-ธ.ค.61) ในการคำนวณ";
            // R4 is not wrapped, and its text is longer than column R even at width 30. Excel
            // therefore lets it run on into S4 and beyond while those cells are empty. A value
            // written anywhere to the right on row 4 would cut the text off at that cell.
            workSheetA.Cell("R4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("R4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("R4").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("R4").Style.Font.FontSize = 16;
            workSheetA.Cell("R4").Style.Font.Bold = true;
            // R5 sits beside the second check box in Q5. It has the same left, bold, 16-point
            // style as R4 and runs on into the empty cells to its right in the same way.
            workSheetA.Cell("R5").Value = "หน่วยงานใช้เงินรายได้สมทบ ให้ใช้เงิน งปม. ตาม พ.ร.บ. 62 เฉลี่ยต่อเดือน ในการคำนวณ";
            workSheetA.Cell("R5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("R5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("R5").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("R5").Style.Font.FontSize = 16;
            workSheetA.Cell("R5").Style.Font.Bold = true;
            // R6 has no check box in Q6 and continues the R5 note. Its leading space is part of
            // the cell value, so its text starts slightly to the right of the lines above it.
            workSheetA.Cell("R6").Value = " ทั้งนี้ หากผลเบิกจ่ายจริง ต่ำกว่า พ.ร.บ. 62  ให้ใช้จ่ายจริง ในการคำนวณ";
            workSheetA.Cell("R6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("R6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("R6").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("R6").Style.Font.FontSize = 16;
            workSheetA.Cell("R6").Style.Font.Bold = true;
            //2
            workSheetA.Cell("A5").Value = "หน่วยงาน : ";
            // Row 5 mirrors row 4: a right-aligned bold label in A and a merged, dotted-underlined
            // value in B:F. A style change to one of the two rows has to be repeated on the other
            // to keep the block uniform.
            workSheetA.Cell("A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A5").Style.Font.FontSize = 16;
            workSheetA.Cell("A5").Style.Font.Bold = true;
            // agency_name_th goes into the merge the same way as the ministry name above. With a
            // null request body the ?. read yields null instead of throwing.
            workSheetA.Range("B5:F5").Merge().Value = personnel?.agency_name_th;
            workSheetA.Range("B5:F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Range("B5:F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("B5").Style.Font.FontSize = 16;
            // As on row 4, the underline spans B5 to F5 and is drawn whether or not a value
            // arrived, so an empty agency still shows as a blank form line.
            workSheetA.Range("B5:F5").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            //3
            workSheetA.Cell("A7").Value = "กรอบอัตรากำลัง";
            // Row 6 is left empty as a gap. Row 7 holds the four staffing counts from the request:
            // total_power_rating_frame and the three parts that follow it. Every cell on the row,
            // labels and values alike, is coloured red.
            workSheetA.Cell("A7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            workSheetA.Cell("A7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A7").Style.Font.FontSize = 16;
            workSheetA.Cell("A7").Style.Font.Bold = true;
            // Red plus a single underline marks A7 as the row's caption. A8 below uses the
            // underline without the red, which sets the summary block apart from this row.
            workSheetA.Cell("A7").Style.Font.FontColor = XLColor.Red;
            workSheetA.Cell("A7").Style.Font.Underline = XLFontUnderlineValues.Single;
            workSheetA.Cell("B7").Value = "รวมทั้งสิ้น";
            // B7 is right-aligned so it meets the count in C7. On this row, labels before a value
            // are right-aligned, and the unit labels after a value (D7, I7, M7, Q7) are
            // left-aligned to meet it from the other side.
            workSheetA.Cell("B7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("B7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("B7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("B7").Style.Font.FontSize = 16;
            workSheetA.Cell("B7").Style.Font.Bold = true;
            workSheetA.Cell("B7").Style.Font.FontColor = XLColor.Red;

            // Values from the request are written as given. This sheet computes no totals, so the
            // caller must send figures that agree with each other.
            workSheetA.Cell("C7").Value = personnel?.total_power_rating_frame;
            // C7 is a single cell, not a merge, and has no number format. The count therefore
            // shows in Excel's General format as whatever value the request supplied.
            workSheetA.Cell("C7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("C7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("C7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("C7").Style.Font.FontSize = 16;
            workSheetA.Cell("C7").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            workSheetA.Cell("C7").Style.Font.FontColor = XLColor.Red;

            // D7 is the first of four identical unit labels on this row. Each is placed directly
            // after one of the four counts: C7, H7, L7 and P7.
            workSheetA.Cell("D7").Value = "อัตรา";
            workSheetA.Cell("D7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("D7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("D7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("D7").Style.Font.FontSize = 16;
            workSheetA.Cell("D7").Style.Font.Bold = true;
            workSheetA.Cell("D7").Style.Font.FontColor = XLColor.Red;

            // E7 introduces the three parts of the total in C7. Each part is a two-column merged
            // caption, then one value cell, then a unit label: F:G then H, J:K then L, and N:O
            // then P.
            workSheetA.Cell("E7").Value = "ประกอบด้วย";
            workSheetA.Cell("E7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            workSheetA.Cell("E7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("E7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("E7").Style.Font.FontSize = 16;
            workSheetA.Cell("E7").Style.Font.Bold = true;
            workSheetA.Cell("E7").Style.Font.FontColor = XLColor.Red;

            // The caption is right-aligned inside the F7:G7 merge so its text ends against the
            // value in H7.
            workSheetA.Range("F7:G7").Merge().Value = "(1) อัตราที่มีคนครอง";
            workSheetA.Range("F7:G7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("F7:G7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("F7:G7").Style.Font.FontName = "TH SarabunPSK";
            // SetBold() returns the style object, so the chained .Font.FontSize sets the size on
            // the same range in one statement. The pair has the same effect as setting Bold and
            // FontSize separately, as the single-cell calls do above.
            workSheetA.Range("F7:G7").Style.Font.SetBold().Font.FontSize = 16;
            workSheetA.Range("F7:G7").Style.Font.FontColor = XLColor.Red;

            // H7 holds the first of the three parts. Like C7 it is copied as sent; the sheet does
            // not check that the three parts add up to the total in C7.
            workSheetA.Cell("H7").Value = personnel?.power_rating_frame_occupied_rate;
            workSheetA.Cell("H7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("H7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("H7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("H7").Style.Font.FontSize = 16;
            workSheetA.Cell("H7").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            workSheetA.Cell("H7").Style.Font.FontColor = XLColor.Red;

            // I7 is the unit label for H7, left-aligned so it sits against the number before it.
            workSheetA.Cell("I7").Value = "อัตรา";
            workSheetA.Cell("I7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("I7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("I7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("I7").Style.Font.FontSize = 16;
            workSheetA.Cell("I7").Style.Font.Bold = true;
            workSheetA.Cell("I7").Style.Font.FontColor = XLColor.Red;

            // The second caption keeps the two-column merge and right alignment of F7:G7, so its
            // value lands in L7 at the same relative position.
            workSheetA.Range("J7:K7").Merge().Value = "(2) อัตราว่างมีเงิน";
            workSheetA.Range("J7:K7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("J7:K7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("J7:K7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Range("J7:K7").Style.Font.SetBold().Font.FontSize = 16;
            workSheetA.Range("J7:K7").Style.Font.FontColor = XLColor.Red;

            workSheetA.Cell("L7").Value = personnel?.power_rating_frame_occupied_rate;
            workSheetA.Cell("L7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("L7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("L7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("L7").Style.Font.FontSize = 16;
            workSheetA.Cell("L7").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            workSheetA.Cell("L7").Style.Font.FontColor = XLColor.Red;

            workSheetA.Cell("M7").Value = "อัตรา";
            workSheetA.Cell("M7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("M7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("M7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("M7").Style.Font.FontSize = 16;
            workSheetA.Cell("M7").Style.Font.Bold = true;
            workSheetA.Cell("M7").Style.Font.FontColor = XLColor.Red;

            // The third caption, N7:O7, is followed by its value in P7 and its unit in Q7. Q4 and
            // Q5 above use Wingdings for the check boxes, but Q7 stays in TH SarabunPSK because
            // each cell's font is set separately.
            workSheetA.Range("N7:O7").Merge().Value = "(3) อัตราว่างไม่มีเงิน";
            workSheetA.Range("N7:O7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("N7:O7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("N7:O7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Range("N7:O7").Style.Font.SetBold().Font.FontSize = 16;
            workSheetA.Range("N7:O7").Style.Font.FontColor = XLColor.Red;

            // P7 is the last red value cell on the row. Like H7 it gets a dotted underline and no
            // number format.
            workSheetA.Cell("P7").Value = personnel?.power_rating_frame_no_money;
            workSheetA.Cell("P7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("P7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("P7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("P7").Style.Font.FontSize = 16;
            workSheetA.Cell("P7").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            workSheetA.Cell("P7").Style.Font.FontColor = XLColor.Red;

            workSheetA.Cell("Q7").Value = "อัตรา";
            workSheetA.Cell("Q7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("Q7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("Q7").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("Q7").Style.Font.FontSize = 16;
            workSheetA.Cell("Q7").Style.Font.Bold = true;
            workSheetA.Cell("Q7").Style.Font.FontColor = XLColor.Red;
            //4
            workSheetA.Cell("A8").Value = "สรุป เสนอตั้งงบประมาณ";
            // Row 8 is the first of three summary rows, 8 to 10, which share one layout. Each has
            // a caption in A, a fixed label in D, the rate merge E:F, a unit label in G, a budget
            // label in H, the budget merge I:J and a unit text in K. Only the caption, the request
            // properties and the K text change between the rows.
            workSheetA.Cell("A8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            workSheetA.Cell("A8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A8").Style.Font.FontName = "TH SarabunPSK";
            // A8 is centred in column A, while the captions of rows 9 and 10 are left-aligned, so
            // row 8 stands out as the head of the block.
            workSheetA.Cell("A8").Style.Font.SetBold().Font.FontSize = 16;
            workSheetA.Cell("A8").Style.Font.Underline = XLFontUnderlineValues.Single;
            // D8 is right-aligned so it meets the rate merge that starts in E8.
            workSheetA.Cell("D8").Value = "จำนวน";
            workSheetA.Cell("D8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("D8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("D8").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("D8").Style.Font.FontSize = 16;
            workSheetA.Cell("D8").Style.Font.Bold = true;

            // Summary amounts are placed in two-column merged ranges, E:F for rates and I:J for
            // budgets. The labels on the same row sit in D, G, H and K around them.
            workSheetA.Range("E8:F8").Merge().Value = personnel?.proposal_summary_rate;
            // Alignment and the dotted border are applied to the whole E8:F8 range, so the
            // underline runs under both merged columns and not just E8.
            workSheetA.Range("E8:F8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("E8:F8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("E8:F8").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Range("E8:F8").Style.Font.FontSize = 16;
            workSheetA.Range("E8:F8").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("G8").Value = "อัตรา";
            workSheetA.Cell("G8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("G8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("G8").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("G8").Style.Font.FontSize = 16;
            workSheetA.Cell("G8").Style.Font.Bold = true;
            // H8 is right-aligned against the budget merge in I8, the same pairing that D8 has
            // with E8.
            workSheetA.Cell("H8").Value = "งบประมาณ";
            workSheetA.Cell("H8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("H8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("H8").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("H8").Style.Font.FontSize = 16;
            workSheetA.Cell("H8").Style.Font.Bold = true;

            // The budget merge has no number format, so the figure shows in General format with as
            // many decimals as the value carries. No scaling or rounding happens here, and the
            // value appears exactly as sent.
            workSheetA.Range("I8:J8").Merge().Value = personnel?.proposal_summary_budget;
            workSheetA.Range("I8:J8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("I8:J8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("I8:J8").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Range("I8:J8").Style.Font.FontSize = 16;
            workSheetA.Range("I8:J8").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            // The unit text differs between rows. Row 8 includes extra pay and entitlements, and
            // row 9 excludes extra pay. The numbers passed in must already be in the matching
            // unit.
            workSheetA.Cell("K8").Value = "ล้านบาท (รวมส่วนควบและค่าใช้จ่ายตามสิทธิ)";
            // K8 is left-aligned and not wrapped, so its unit text runs on across L8 and beyond
            // while those cells are empty.
            workSheetA.Cell("K8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("K8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("K8").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("K8").Style.Font.FontSize = 16;
            workSheetA.Cell("K8").Style.Font.Bold = true;
            //5
            workSheetA.Cell("A9").Value = "ส่วนที่ 1  เงินเดือน";
            // Row 9 repeats the row 8 layout, fed by salary_summary_rate and
            // salary_summary_budget. Besides the data, the only differences are the caption,
            // left-aligned here instead of centred, and the unit text in K9.
            workSheetA.Cell("A9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("A9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A9").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A9").Style.Font.FontSize = 16;
            workSheetA.Cell("A9").Style.Font.Bold = true;
            workSheetA.Cell("D9").Value = "จำนวน";
            workSheetA.Cell("D9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("D9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("D9").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("D9").Style.Font.FontSize = 16;
            workSheetA.Cell("D9").Style.Font.Bold = true;

            // E9:F9 is merged, aligned and underlined exactly like E8:F8, so the rates on rows 8
            // to 10 line up in one visual column.
            workSheetA.Range("E9:F9").Merge().Value = personnel?.salary_summary_rate;
            workSheetA.Range("E9:F9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("E9:F9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("E9:F9").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Range("E9:F9").Style.Font.FontSize = 16;
            workSheetA.Range("E9:F9").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("G9").Value = "อัตรา";
            workSheetA.Cell("G9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("G9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("G9").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("G9").Style.Font.FontSize = 16;
            workSheetA.Cell("G9").Style.Font.Bold = true;
            workSheetA.Cell("H9").Value = "งบประมาณ";
            workSheetA.Cell("H9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("H9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("H9").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("H9").Style.Font.FontSize = 16;
            workSheetA.Cell("H9").Style.Font.Bold = true;

            workSheetA.Range("I9:J9").Merge().Value = personnel?.salary_summary_budget;
            workSheetA.Range("I9:J9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("I9:J9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("I9:J9").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Range("I9:J9").Style.Font.FontSize = 16;
            workSheetA.Range("I9:J9").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            // K9 runs on into the empty cells to its right in the same way as K8.
            workSheetA.Cell("K9").Value = "ล้านบาท (ไม่รวมส่วนควบ)";
            workSheetA.Cell("K9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("K9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("K9").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("K9").Style.Font.FontSize = 16;
            workSheetA.Cell("K9").Style.Font.Bold = true;
            //6
            workSheetA.Cell("A10").Value = "ส่วนที่ 1.1 แบบคำนวณเงินเดือน";
            // Row 10 is the third summary row, fed by salary_calculation_summary_rate and
            // salary_calculation_summary_budget. Its unit text in K10 is shorter than those on
            // rows 8 and 9 but is styled the same way.
            workSheetA.Cell("A10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("A10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A10").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A10").Style.Font.FontSize = 16;
            workSheetA.Cell("A10").Style.Font.Bold = true;
            workSheetA.Cell("D10").Value = "จำนวน";
            workSheetA.Cell("D10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("D10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("D10").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("D10").Style.Font.FontSize = 16;
            workSheetA.Cell("D10").Style.Font.Bold = true;

            workSheetA.Range("E10:F10").Merge().Value = personnel?.salary_calculation_summary_rate;
            workSheetA.Range("E10:F10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("E10:F10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("E10:F10").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Range("E10:F10").Style.Font.FontSize = 16;
            workSheetA.Range("E10:F10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("G10").Value = "อัตรา";
            workSheetA.Cell("G10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("G10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("G10").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("G10").Style.Font.FontSize = 16;
            workSheetA.Cell("G10").Style.Font.Bold = true;
            workSheetA.Cell("H10").Value = "งบประมาณ";
            workSheetA.Cell("H10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("H10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("H10").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("H10").Style.Font.FontSize = 16;
            workSheetA.Cell("H10").Style.Font.Bold = true;

            // I10:J10 completes the three budget merges in column I. Like the other two it has no
            // number format, so decimals show as sent.
            workSheetA.Range("I10:J10").Merge().Value = personnel?.salary_calculation_summary_budget;
            workSheetA.Range("I10:J10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Range("I10:J10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Range("I10:J10").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Range("I10:J10").Style.Font.FontSize = 16;
            workSheetA.Range("I10:J10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("K10").Value = "ล้านบาท";
            workSheetA.Cell("K10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("K10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("K10").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("K10").Style.Font.FontSize = 16;
            workSheetA.Cell("K10").Style.Font.Bold = true;
            //7
            workSheetA.Cell("A11").Value = "พรบ.ปี 2564";
            // The row 11 caption is right-aligned against B11, where the first act amount starts.
            // Unlike the summary rows, every cell on rows 11 and 13 is bold, values included.
            workSheetA.Cell("A11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("A11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A11").Style.Font.FontSize = 16;
            workSheetA.Cell("A11").Style.Font.Bold = true;

            // Rows 11 and 13 repeat the same layout for the two prior budget acts: amount in B,
            // amount paid in F, percent in I, remaining in K and percent remaining in N.
            // Percentages are shown as sent and are not worked out here.
            workSheetA.Cell("B11").Value = personnel?.act_old1;
            // B11 is a plain cell, not a merge, so the amount has only column B's width of 12 to
            // display in. It keeps the dotted underline used for every value on these rows.
            workSheetA.Cell("B11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("B11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("B11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("B11").Style.Font.FontSize = 16;
            workSheetA.Cell("B11").Style.Font.Bold = true;
            workSheetA.Cell("B11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("C11").Value = "ลบ.";
            workSheetA.Cell("C11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("C11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("C11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("C11").Style.Font.FontSize = 16;
            workSheetA.Cell("C11").Style.Font.Bold = true;

            // D11 is a left-aligned caption with nothing in E11, so its text runs on into E11
            // before the amount in F11.
            workSheetA.Cell("D11").Value = "(1) เบิกจ่ายปี งปม.64";
            workSheetA.Cell("D11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("D11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("D11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("D11").Style.Font.FontSize = 16;
            workSheetA.Cell("D11").Style.Font.Bold = true;

            // F11 takes disbursement_year_act_old1. On row 13 the same column takes actually_paid,
            // so the two rows are fed by differently named fields even though they share a layout.
            workSheetA.Cell("F11").Value = personnel?.disbursement_year_act_old1;
            workSheetA.Cell("F11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("F11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("F11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("F11").Style.Font.FontSize = 16;
            workSheetA.Cell("F11").Style.Font.Bold = true;
            workSheetA.Cell("F11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("G11").Value = "ลบ.";
            workSheetA.Cell("G11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("G11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("G11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("G11").Style.Font.FontSize = 16;
            workSheetA.Cell("G11").Style.Font.Bold = true;

            // H11 is right-aligned to meet I11, and the percent in I11 is left-aligned. Label and
            // number therefore sit on either side of the cell border and read as one phrase.
            workSheetA.Cell("H11").Value = "คิดเป็นร้อยละ";
            workSheetA.Cell("H11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("H11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("H11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("H11").Style.Font.FontSize = 16;
            workSheetA.Cell("H11").Style.Font.Bold = true;

            // The percent goes in with no number format. A fraction such as 0.85 shows as 0.85,
            // not as 85%, so the request must send the number in the form the sheet should
            // display.
            workSheetA.Cell("I11").Value = personnel?.disbursement_year_act_old1_percent;
            workSheetA.Cell("I11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("I11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("I11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("I11").Style.Font.FontSize = 16;
            workSheetA.Cell("I11").Style.Font.Bold = true;
            workSheetA.Cell("I11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("J11").Value = "คงเหลือ";
            workSheetA.Cell("J11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("J11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("J11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("J11").Style.Font.FontSize = 16;
            workSheetA.Cell("J11").Style.Font.Bold = true;

            // K11 takes remaining_act_old1 as sent. The sheet does not check it against B11 minus
            // F11.
            workSheetA.Cell("K11").Value = personnel?.remaining_act_old1;
            workSheetA.Cell("K11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("K11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("K11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("K11").Style.Font.FontSize = 16;
            workSheetA.Cell("K11").Style.Font.Bold = true;
            workSheetA.Cell("K11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("L11").Value = "ลบ.";
            workSheetA.Cell("L11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("L11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("L11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("L11").Style.Font.FontSize = 16;
            workSheetA.Cell("L11").Style.Font.Bold = true;

            workSheetA.Cell("M11").Value = "คิดเป็นร้อยละ";
            workSheetA.Cell("M11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("M11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("M11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("M11").Style.Font.FontSize = 16;
            workSheetA.Cell("M11").Style.Font.Bold = true;

            // N11 is the last cell written on row 11 and carries the same dotted underline as the
            // other value cells.
            workSheetA.Cell("N11").Value = personnel?.remaining_act_old1_percent;
            workSheetA.Cell("N11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("N11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("N11").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("N11").Style.Font.FontSize = 16;
            workSheetA.Cell("N11").Style.Font.Bold = true;
            workSheetA.Cell("N11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            //8
            workSheetA.Cell("A13").Value = "พรบ.ปี 2565";
            // Row 12 stays empty as a gap. Row 13 repeats the row 11 layout for the second act,
            // with its own request fields.
            workSheetA.Cell("A13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("A13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A13").Style.Font.FontSize = 16;
            workSheetA.Cell("A13").Style.Font.Bold = true;

            workSheetA.Cell("B13").Value = personnel?.act_old2;
            workSheetA.Cell("B13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("B13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("B13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("B13").Style.Font.FontSize = 16;
            workSheetA.Cell("B13").Style.Font.Bold = true;
            workSheetA.Cell("B13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("C13").Value = "ลบ.";
            workSheetA.Cell("C13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("C13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("C13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("C13").Style.Font.FontSize = 16;
            workSheetA.Cell("C13").Style.Font.Bold = true;

            // D13 has a different caption from D11 but behaves the same way: it is left-aligned
            // and runs on into the empty E13 before the amount in F13.
            workSheetA.Cell("D13").Value = "จ่ายจริง -";
            workSheetA.Cell("D13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("D13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("D13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("D13").Style.Font.FontSize = 16;
            workSheetA.Cell("D13").Style.Font.Bold = true;

            // F13 is fed by actually_paid and I13 by actually_paid_percent, not by disbursement
            // fields as on row 11. The remaining amount and its percent in K13 and N13 use the
            // _old2 fields.
            workSheetA.Cell("F13").Value = personnel?.actually_paid;
            workSheetA.Cell("F13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("F13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("F13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("F13").Style.Font.FontSize = 16;
            workSheetA.Cell("F13").Style.Font.Bold = true;
            workSheetA.Cell("F13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("G13").Value = "ลบ.";
            workSheetA.Cell("G13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("G13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("G13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("G13").Style.Font.FontSize = 16;
            workSheetA.Cell("G13").Style.Font.Bold = true;

            workSheetA.Cell("H13").Value = "คิดเป็นร้อยละ";
            workSheetA.Cell("H13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("H13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("H13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("H13").Style.Font.FontSize = 16;
            workSheetA.Cell("H13").Style.Font.Bold = true;

            workSheetA.Cell("I13").Value = personnel?.actually_paid_percent;
            workSheetA.Cell("I13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("I13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("I13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("I13").Style.Font.FontSize = 16;
            workSheetA.Cell("I13").Style.Font.Bold = true;
            workSheetA.Cell("I13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("J13").Value = "คงเหลือ";
            workSheetA.Cell("J13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("J13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("J13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("J13").Style.Font.FontSize = 16;
            workSheetA.Cell("J13").Style.Font.Bold = true;

            workSheetA.Cell("K13").Value = personnel?.remaining_act_old2;
            workSheetA.Cell("K13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("K13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("K13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("K13").Style.Font.FontSize = 16;
            workSheetA.Cell("K13").Style.Font.Bold = true;
            workSheetA.Cell("K13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            workSheetA.Cell("L13").Value = "ลบ.";
            workSheetA.Cell("L13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("L13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("L13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("L13").Style.Font.FontSize = 16;
            workSheetA.Cell("L13").Style.Font.Bold = true;

            workSheetA.Cell("M13").Value = "คิดเป็นร้อยละ";
            workSheetA.Cell("M13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("M13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("M13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("M13").Style.Font.FontSize = 16;
            workSheetA.Cell("M13").Style.Font.Bold = true;

            workSheetA.Cell("N13").Value = personnel?.remaining_act_old2_percent;
            workSheetA.Cell("N13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("N13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("N13").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("N13").Style.Font.FontSize = 16;
            workSheetA.Cell("N13").Style.Font.Bold = true;
            workSheetA.Cell("N13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
            //9
            workSheetA.Cell("A14").Value = "(ไม่รวมส่วนควบ)";
            // Row 14 holds two plain notes, not bold and without borders, placed under the
            // captions in A and D. They qualify the act figures on rows 11 and 13 above them.
            workSheetA.Cell("A14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("A14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A14").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A14").Style.Font.FontSize = 16;

            workSheetA.Cell("D14").Value = "(ไม่รวมส่วนควบ)";
            workSheetA.Cell("D14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("D14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("D14").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("D14").Style.Font.FontSize = 16;
            //10
            workSheetA.Cell("A15").Value = "เฉลี่ยต่อเดือน";
            // Row 15 switches to regular weight. Neither the captions nor the two averages are
            // bold, and the averages have no dotted underline, unlike the act figures above.
            workSheetA.Cell("A15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("A15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("A15").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("A15").Style.Font.FontSize = 16;

            // The two monthly averages arrive precomputed. The averaging rule described in R4 to
            // R6 is applied by the sender, not in this method.
            workSheetA.Cell("B15").Value = personnel?.average_per_month_1;
            workSheetA.Cell("B15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("B15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("B15").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("B15").Style.Font.FontSize = 16;

            workSheetA.Cell("C15").Value = "ลบ.";
            workSheetA.Cell("C15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("C15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("C15").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("C15").Style.Font.FontSize = 16;

            // E15 is right-aligned against F15, so the second average reads label-then-number in
            // the same way as A15 and B15.
            workSheetA.Cell("E15").Value = "เฉลี่ยต่อเดือน";
            workSheetA.Cell("E15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("E15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("E15").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("E15").Style.Font.FontSize = 16;

            // F15 takes average_per_month_2. Like B15 it has no number format, so it shows in
            // General format exactly as sent.
            workSheetA.Cell("F15").Value = personnel?.average_per_month_2;
            workSheetA.Cell("F15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("F15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("F15").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("F15").Style.Font.FontSize = 16;

            workSheetA.Cell("G15").Value = "ลบ.";
            workSheetA.Cell("G15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            workSheetA.Cell("G15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("G15").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("G15").Style.Font.FontSize = 16;
            //11
            workSheetA.Cell("X15").Value = "หน่วย : ล้านบาท (ทศนิยม 4 ตำแหน่ง)";
            // X15 is right-aligned, so its text ends at the right edge of column X and, being
            // unwrapped, runs leftward over the empty cells before it. Section 2 writes a matching
            // unit note in column S of its title row.
            workSheetA.Cell("X15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            workSheetA.Cell("X15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            workSheetA.Cell("X15").Style.Font.FontName = "TH SarabunPSK";
            workSheetA.Cell("X15").Style.Font.SetBold().Font.FontSize = 16;
            //12
            workSheetA.Column(1).Width = 40;
            // Widths are in Excel character units. Column A is set to 40 because every detail
            // table merges A to D for its topic text, giving a text area of 76 units (40 + 3 ×
            // 12).
            workSheetA.Column(2).Width = 12;
            workSheetA.Column(3).Width = 12;
            workSheetA.Column(4).Width = 12;
            workSheetA.Column(5).Width = 12;
            workSheetA.Column(6).Width = 12;
            workSheetA.Column(7).Width = 12;
            workSheetA.Column(8).Width = 12;
            workSheetA.Column(9).Width = 12;
            workSheetA.Column(10).Width = 12;
            workSheetA.Column(11).Width = 12;
            workSheetA.Column(12).Width = 12;
            workSheetA.Column(13).Width = 12;
            workSheetA.Column(14).Width = 12;
            workSheetA.Column(15).Width = 12;
            workSheetA.Column(16).Width = 12;
            workSheetA.Column(17).Width = 12;
            // Column R (18) is widened to 30 for the notes in R4 to R6. The same column also holds
            // the offer total rate on every Section 1 detail row, lies inside the Section 2 remark
            // merge and forms half of the Section 3 comparison merge, so all of those cells get
            // the extra width too.
            workSheetA.Column(18).Width = 30;
            workSheetA.Column(19).Width = 12;
            workSheetA.Column(20).Width = 12;
            workSheetA.Column(21).Width = 12;
            workSheetA.Column(22).Width = 12;
            workSheetA.Column(23).Width = 12;
            workSheetA.Column(24).Width = 12;
            workSheetA.Column(25).Width = 12;
            workSheetA.Column(26).Width = 12;
            workSheetA.Column(27).Width = 12;
            workSheetA.Column(28).Width = 12;
            workSheetA.Column(29).Width = 12;
            // Column AD (30) ends the Section 1 remark merge Z:AD. Widening it to 30 gives that
            // merge 78 units (4 × 12 + 30), room for a wrapped remark.
            workSheetA.Column(30).Width = 30;

            // The detail rows start at row 20 because the column headings take rows 16 to 19.
            // Every later section is placed by offsets from this counter, so it must only move
            // forward.
            int row_start = 20;

            // The whole table, including its headings, is written only when a request body was
            // bound.
            if (personnel != null)
            {
                //17
                workSheetA.Range("A16:D19").Merge().Value = "รายการ";
                // The A16:D19 merge spans four columns and all four heading rows, matching the A:D
                // topic merge that every detail row uses below.
                workSheetA.Range("A16:D19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("A16:D19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("A16:D19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("A16:D19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Range("A16:D19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                // OutsideBorder on a merged range outlines the merged block as a whole; the hidden
                // inner cells get no lines of their own.
                workSheetA.Range("A16:D19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                //21
                workSheetA.Range("E16:I16").Merge().Value = "งปม. 2565";
                workSheetA.Range("E16:I16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("E16:I16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("E16:I16").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("E16:I16").Style.Font.SetBold().Font.FontSize = 16;
                //22
                workSheetA.Range("E16:I16").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Range("E16:I16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // E17:F17 and E18:F18 are separate one-row merges stacked above the single-cell
                // captions in E19 and F19. In the same rows, G17, G18 and G19 are unmerged single
                // cells.
                workSheetA.Range("E17:F17").Merge().Value = "พ.ร.บ.";
                workSheetA.Range("E17:F17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("E17:F17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("E17:F17").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("E17:F17").Style.Font.SetBold().Font.FontSize = 16;
                workSheetA.Range("E17:F17").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Range("E17:F17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Range("E18:F18").Merge().Value = "งบประมาณ";
                workSheetA.Range("E18:F18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("E18:F18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("E18:F18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("E18:F18").Style.Font.SetBold().Font.FontSize = 16;
                workSheetA.Range("E18:F18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Range("E18:F18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Row 19 holds the bottom caption for each data column. Every caption from E19 to
                // Y19 is a single cell with its own outline, so the heading grid lines up
                // one-to-one with value columns 5 to 25 of the detail rows.
                workSheetA.Cell("E19").Value = "อัตรา";
                workSheetA.Cell("E19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("E19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("E19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("E19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("E19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Cell("E19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // F19 sets its border before its fill, the reverse of E19. The two style
                // properties are independent, so the order makes no difference to the result.
                workSheetA.Cell("F19").Value = "งบประมาณ";
                workSheetA.Cell("F19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("F19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("F19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("F19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("F19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("F19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                // G17 to G19 label the single outside-money column in three stacked cells instead
                // of one merge. Each has its own outline, so this column shows inner lines that
                // its merged neighbours do not.
                workSheetA.Cell("G17").Value = "เงินนอกงบประมาณ";
                workSheetA.Cell("G17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("G17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("G17").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("G17").Style.Font.SetBold().Font.FontSize = 16;
                workSheetA.Cell("G17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("G17").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Cell("G18").Value = "รายได้สมทบ";
                workSheetA.Cell("G18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("G18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("G18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("G18").Style.Font.SetBold().Font.FontSize = 16;
                workSheetA.Cell("G18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("G18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Cell("G19").Value = "งบประมาณ";
                workSheetA.Cell("G19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("G19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("G19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("G19").Style.Font.SetBold().Font.FontSize = 16;
                workSheetA.Cell("G19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("G19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                //16
                workSheetA.Range("H17:I18").Merge().Value = "รวมทั้งสิ้น";
                // H17:I18 is a two-by-two merge heading both total columns, with the rate and
                // budget captions under it in H19 and I19.
                workSheetA.Range("H17:I18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("H17:I18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("H17:I18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("H17:I18").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Range("H17:I18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Range("H17:I18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                workSheetA.Cell("H19").Value = "อัตรา";
                workSheetA.Cell("H19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("H19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("H19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("H19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("H19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Cell("H19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                workSheetA.Cell("I19").Value = "งบประมาณ";
                workSheetA.Cell("I19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("I19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("I19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("I19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("I19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("I19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                //18
                workSheetA.Range("J16:S16").Merge().Value = "งปม. 2566 (จ่ายจริง ต.ค.- ธ.ค. 64)";
                // J16:S16 puts the ten request and offer columns, 10 to 19, under one heading.
                // J17:N17 and O17:S17 below split it into two five-column halves.
                workSheetA.Range("J16:S16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("J16:S16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("J16:S16").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("J16:S16").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Range("J16:S16").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("J16:S16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Range("J17:N17").Merge().Value = "คำขอ";
                workSheetA.Range("J17:N17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("J17:N17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("J17:N17").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("J17:N17").Style.Font.SetBold().Font.FontSize = 16;
                workSheetA.Range("J17:N17").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("J17:N17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Range("O17:S17").Merge().Value = "ข้อเสนอ";
                workSheetA.Range("O17:S17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("O17:S17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("O17:S17").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("O17:S17").Style.Font.SetBold().Font.FontSize = 16;
                //08
                workSheetA.Range("O17:S17").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("O17:S17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                //19
                workSheetA.Range("J18:K18").Merge().Value = "งบประมาณ";
                // Each five-column half splits again on row 18: a two-column merge for the budget
                // pair, one single cell for the income column, and a two-column merge for the
                // totals. That gives J:K, L and M:N on the request side, and O:P, Q and R:S on the
                // offer side.
                workSheetA.Range("J18:K18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("J18:K18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("J18:K18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("J18:K18").Style.Font.SetBold().Font.FontSize = 16;
                //09
                workSheetA.Range("J18:K18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("J18:K18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Range("M18:N18").Merge().Value = "รวมทั้งสิ้น";
                workSheetA.Range("M18:N18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("M18:N18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("M18:N18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("M18:N18").Style.Font.SetBold().Font.FontSize = 16;
                //19
                workSheetA.Range("M18:N18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("M18:N18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // L18 and Q18 are single cells because each heads one column, 12 or 17, that holds
                // only a budget with no rate beside it. L19 and Q19 below therefore carry one
                // caption each.
                workSheetA.Cell("L18").Value = "รายได้สมทบ";
                workSheetA.Cell("L18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("L18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("L18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("L18").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("L18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("L18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Cell("L19").Value = "งบประมาณ";
                workSheetA.Cell("L19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("L19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("L19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("L19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("L19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("L19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                workSheetA.Cell("O19").Value = "อัตรา";
                workSheetA.Cell("O19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("O19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("O19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("O19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("O19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("O19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                workSheetA.Cell("P19").Value = "งบประมาณ";
                workSheetA.Cell("P19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("P19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("P19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("P19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("P19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("P19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                workSheetA.Cell("R19").Value = "อัตรา";
                workSheetA.Cell("R19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("R19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("R19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("R19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("R19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("R19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                workSheetA.Cell("S19").Value = "งบประมาณ";
                workSheetA.Cell("S19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("S19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("S19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("S19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("S19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("S19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("O18:P18").Merge().Value = "งบประมาณ";
                workSheetA.Range("O18:P18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("O18:P18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("O18:P18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("O18:P18").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Range("O18:P18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("O18:P18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Range("R18:S18").Merge().Value = "รวมทั้งสิ้น";
                workSheetA.Range("R18:S18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("R18:S18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("R18:S18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("R18:S18").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Range("R18:S18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("R18:S18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                workSheetA.Cell("Q18").Value = "รายได้สมทบ";
                workSheetA.Cell("Q18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("Q18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("Q18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("Q18").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("Q18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("Q18").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Cell("Q19").Value = "งบประมาณ";
                workSheetA.Cell("Q19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("Q19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("Q19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("Q19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("Q19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("Q19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                // J19 and K19 sit under the J18:K18 merge, just as O19 and P19 sit under O18:P18.
                // The caption cells are written out of column order, which has no effect because
                // each one is addressed directly.
                workSheetA.Cell("J19").Value = "อัตรา";
                workSheetA.Cell("J19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("J19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("J19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("J19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("J19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("J19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                workSheetA.Cell("K19").Value = "งบประมาณ";
                workSheetA.Cell("K19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("K19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("K19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("K19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("K19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("K19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                workSheetA.Cell("M19").Value = "อัตรา";
                workSheetA.Cell("M19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("M19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("M19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("M19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("M19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("M19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                workSheetA.Cell("N19").Value = "งบประมาณ";
                workSheetA.Cell("N19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("N19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("N19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("N19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("N19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("N19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                //20

                workSheetA.Range("T16:Y16").Merge().Value = "MTEF";
                // T16:Y16 heads the six forward-estimate columns, 20 to 25: three years, each with
                // a rate and a budget. The year labels below are fixed text, so they do not follow
                // academic_year_name_th from the request.
                workSheetA.Range("T16:Y16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("T16:Y16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("T16:Y16").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("T16:Y16").Style.Font.SetBold().Font.FontSize = 16;

                //15
                workSheetA.Range("T16:Y16").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Range("T16:Y16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                //24
                workSheetA.Range("T17:U18").Merge().Value = "2567";
                // Each year label is a two-by-two merge over rows 17 and 18, which leaves row 19
                // free for the rate and budget captions beneath it.
                workSheetA.Range("T17:U18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("T17:U18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("T17:U18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("T17:U18").Style.Font.SetBold().Font.FontSize = 16;
                //19
                workSheetA.Range("T17:U18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Range("T17:U18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Range("V17:W18").Merge().Value = "2568";
                workSheetA.Range("V17:W18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("V17:W18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("V17:W18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("V17:W18").Style.Font.SetBold().Font.FontSize = 16;
                //19
                workSheetA.Range("V17:W18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Range("V17:W18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Range("X17:Y18").Merge().Value = "2569";
                workSheetA.Range("X17:Y18").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("X17:Y18").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("X17:Y18").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("X17:Y18").Style.Font.SetBold().Font.FontSize = 16;
                //19
                workSheetA.Range("X17:Y18").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                workSheetA.Range("X17:Y18").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // T19 to Y19 alternate rate and budget captions. They match mtef_1_rate,
                // mtef_1_budget and so on in columns 20 to 25 of each type 2 and type 3 row.
                workSheetA.Cell("T19").Value = "อัตรา";
                workSheetA.Cell("T19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("T19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("T19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("T19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("T19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("T19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                workSheetA.Cell("U19").Value = "งบประมาณ";
                workSheetA.Cell("U19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("U19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("U19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("U19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("U19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("U19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                workSheetA.Cell("V19").Value = "อัตรา";
                workSheetA.Cell("V19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("V19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("V19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("V19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("V19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("V19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                workSheetA.Cell("W19").Value = "งบประมาณ";
                workSheetA.Cell("W19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("W19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("W19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("W19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("W19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("W19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                workSheetA.Cell("X19").Value = "อัตรา";
                workSheetA.Cell("X19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("X19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("X19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("X19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("X19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("X19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                workSheetA.Cell("Y19").Value = "งบประมาณ";
                workSheetA.Cell("Y19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Cell("Y19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Cell("Y19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Cell("Y19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Cell("Y19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                workSheetA.Cell("Y19").Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                // The remark heading spans Z to AD, matching the five-column remark merge (columns
                // 26 to 30) on each detail row.
                workSheetA.Range("Z16:AD19").Merge().Value = "คำชี้แจง";
                // The remark heading merges four rows and five columns. Wrap is not set on it, so
                // the heading text stays on one line, centred inside the merge.
                workSheetA.Range("Z16:AD19").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                workSheetA.Range("Z16:AD19").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                workSheetA.Range("Z16:AD19").Style.Font.FontName = "TH SarabunPSK";
                workSheetA.Range("Z16:AD19").Style.Font.SetBold().Font.FontSize = 16;
                //15
                workSheetA.Range("Z16:AD19").Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                workSheetA.Range("Z16:AD19").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Section 1 rows are written in the order given. Only topic_type 1, 2 and 3
                // produce a row. Any other value writes nothing and leaves row_start unchanged, so
                // the next item takes that row.
                foreach (t_set_personnel_budget_university_detail obj in personnel.set_personnel_budget_university_details)
                {
                    // Type 1 is a group heading. It has text only, in a larger bold 20-point font,
                    // and carries no numbers.
                    if (obj.topic_type == 1)
                    {
                        // Each row gets a separate border per cell because columns 1 to 4 are
                        // merged only for the topic text. The later borders keep the grid lines
                        // drawn on the individual cells.
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 4)).Merge().Value = obj.topic;
                        // personnel.set_personnel_budget_university_details must not be null. A
                        // foreach over a null list throws NullReferenceException, which ends the
                        // request before any file is returned. An empty list writes no rows and
                        // leaves row_start at 20.
                        workSheetA.Cell(row_start, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Columns 5 to 25 stay empty on a heading row, but each still gets a thin
                        // outline, so the table grid runs unbroken through group headings.
                        workSheetA.Cell(row_start, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //15
                        workSheetA.Cell(row_start, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 22).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 23).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 24).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 25).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // The remark columns 26 to 30 are merged even on heading rows, so the
                        // right edge of the grid matches the data rows.
                        workSheetA.Range(workSheetA.Cell(row_start, 26), workSheetA.Cell(row_start, 30)).Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                        // These range calls cover the whole row from A to AD at once. Because a
                        // merge shows its first cell, they reach both the topic merge and the
                        // remark merge without naming them separately.
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Font.FontName = "TH SarabunPSK";
                        // A group heading row is the only row on the sheet set to 20 points. Every
                        // other row, including the detail lines that follow, uses 16.
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Font.SetBold().Font.FontSize = 20;
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // Only column A gets a horizontal alignment on heading rows; the empty
                        // cells keep the default alignment.
                        workSheetA.Cell(row_start, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // row_start moves down one row for each item written. After the loop it
                        // equals 20 plus the number of items whose topic_type was 1, 2 or 3. For
                        // example, 3 headings and 12 lines leave it at 35.
                        row_start++;
                    }
                    // Type 2 is a bold line with figures. Columns 5 to 25 follow the heading
                    // order: current act, request, offer, then the three MTEF years with a rate
                    // and a budget each.
                    if (obj.topic_type == 2)
                    {
                        // The topic text goes into the A:D merge, and the 21 figures follow one
                        // per column, without merging, in the same order as the row 19 captions.
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 4)).Merge().Value = obj.topic;
                        // act_rate and act_budget go to E and F under the act's rate and budget
                        // captions. money_outside fills G, the single outside-money column.
                        workSheetA.Cell(row_start, 5).Value = obj.act_rate;
                        workSheetA.Cell(row_start, 6).Value = obj.act_budget;
                        workSheetA.Cell(row_start, 7).Value = obj.money_outside;
                        workSheetA.Cell(row_start, 8).Value = obj.total_rate;
                        workSheetA.Cell(row_start, 9).Value = obj.total_budget;

                        // Columns 10 to 14 are the request block and 15 to 19 the offer block.
                        // Each runs rate, budget, income budget, total rate, total budget, as the
                        // captions on rows 18 and 19 show.
                        workSheetA.Cell(row_start, 10).Value = obj.request_budget_rate;
                        workSheetA.Cell(row_start, 11).Value = obj.request_budget_budget;
                        workSheetA.Cell(row_start, 12).Value = obj.request_contribution_income_budget;
                        workSheetA.Cell(row_start, 13).Value = obj.request_total_rate;
                        workSheetA.Cell(row_start, 14).Value = obj.request_total_budget;
                        workSheetA.Cell(row_start, 15).Value = obj.offer_budget_rate;

                        workSheetA.Cell(row_start, 16).Value = obj.offer_budget_budget;
                        workSheetA.Cell(row_start, 17).Value = obj.offer_contribution_income_budget;
                        workSheetA.Cell(row_start, 18).Value = obj.offer_total_rate;
                        //15
                        workSheetA.Cell(row_start, 19).Value = obj.offer_total_budget;
                        // The three estimate years take mtef_1 to mtef_3, each in rate-then-budget
                        // order, across T to Y.
                        workSheetA.Cell(row_start, 20).Value = obj.mtef_1_rate;
                        workSheetA.Cell(row_start, 21).Value = obj.mtef_1_budget;
                        workSheetA.Cell(row_start, 22).Value = obj.mtef_2_rate;
                        workSheetA.Cell(row_start, 23).Value = obj.mtef_2_budget;
                        workSheetA.Cell(row_start, 24).Value = obj.mtef_3_rate;
                        workSheetA.Cell(row_start, 25).Value = obj.mtef_3_budget;

                        // The remark fills the Z:AD merge. It is wrapped with the rest of the row
                        // and left-aligned further down, so a long note wraps inside the merge.
                        workSheetA.Range(workSheetA.Cell(row_start, 26), workSheetA.Cell(row_start, 30)).Merge().Value = obj.remark;

                        // Type 2 and type 3 rows draw exactly the same cell outlines as a heading
                        // row. Rows of different types can therefore follow each other in any
                        // order without gaps in the grid.
                        workSheetA.Cell(row_start, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //15
                        workSheetA.Cell(row_start, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 22).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 23).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 24).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 25).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Range(workSheetA.Cell(row_start, 26), workSheetA.Cell(row_start, 30)).Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Font.SetBold().Font.FontSize = 16;
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // "#,#0" adds thousands separators and still shows a zero. For example,
                        // 1234567 shows as 1,234,567 and 0 shows as 0.
                        workSheetA.Range(workSheetA.Cell(row_start, 2), workSheetA.Cell(row_start, 25)).Style.NumberFormat.SetFormat("#,#0");
                        // The number format covers columns 2 to 25. Columns 2 to 4 sit inside the
                        // topic merge and hold no value, so only 5 to 25 show its effect. The
                        // format has no decimal places, so 1234.6 displays as 1,235.
                        workSheetA.Cell(row_start, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        workSheetA.Cell(row_start, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        workSheetA.Cell(row_start, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        //15
                        workSheetA.Cell(row_start, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 20).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 21).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 22).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 23).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 24).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 25).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        // The remark merge is left-aligned as a range, which sets every cell in
                        // Z:AD. The figures in 5 to 25 are right-aligned one cell at a time above.
                        workSheetA.Range(workSheetA.Cell(row_start, 26), workSheetA.Cell(row_start, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // The increment comes only after all styling of the row, so every call in
                        // this block refers to the row just written.
                        row_start++;
                    }
                    // Type 3 is a plain, non-bold detail line. It is told apart from type 2 only
                    // by the five leading spaces on its topic and the lack of bold.
                    if (obj.topic_type == 3)
                    {
                        // The five spaces are part of the cell text, not an indent setting, so
                        // they stay with the value when the cell is copied or read back.
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 4)).Merge().Value = "     " + obj.topic;
                        // Type 3 fills the same 21 columns from the same properties as type 2. A
                        // change to the column mapping has to be made in both blocks.
                        workSheetA.Cell(row_start, 5).Value = obj.act_rate;
                        workSheetA.Cell(row_start, 6).Value = obj.act_budget;
                        workSheetA.Cell(row_start, 7).Value = obj.money_outside;
                        workSheetA.Cell(row_start, 8).Value = obj.total_rate;
                        workSheetA.Cell(row_start, 9).Value = obj.total_budget;

                        workSheetA.Cell(row_start, 10).Value = obj.request_budget_rate;
                        workSheetA.Cell(row_start, 11).Value = obj.request_budget_budget;
                        workSheetA.Cell(row_start, 12).Value = obj.request_contribution_income_budget;
                        workSheetA.Cell(row_start, 13).Value = obj.request_total_rate;
                        workSheetA.Cell(row_start, 14).Value = obj.request_total_budget;
                        workSheetA.Cell(row_start, 15).Value = obj.offer_budget_rate;

                        workSheetA.Cell(row_start, 16).Value = obj.offer_budget_budget;
                        workSheetA.Cell(row_start, 17).Value = obj.offer_contribution_income_budget;
                        workSheetA.Cell(row_start, 18).Value = obj.offer_total_rate;
                        //15
                        workSheetA.Cell(row_start, 19).Value = obj.offer_total_budget;
                        workSheetA.Cell(row_start, 20).Value = obj.mtef_1_rate;
                        workSheetA.Cell(row_start, 21).Value = obj.mtef_1_budget;
                        workSheetA.Cell(row_start, 22).Value = obj.mtef_2_rate;
                        workSheetA.Cell(row_start, 23).Value = obj.mtef_2_budget;
                        workSheetA.Cell(row_start, 24).Value = obj.mtef_3_rate;
                        workSheetA.Cell(row_start, 25).Value = obj.mtef_3_budget;

                        // The remark merge is written and styled exactly as for type 2, so remarks
                        // line up down the Z:AD column whatever the row type.
                        workSheetA.Range(workSheetA.Cell(row_start, 26), workSheetA.Cell(row_start, 30)).Merge().Value = obj.remark;

                        workSheetA.Cell(row_start, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //15
                        workSheetA.Cell(row_start, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 22).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 23).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 24).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start, 25).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Range(workSheetA.Cell(row_start, 26), workSheetA.Cell(row_start, 30)).Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Type 3 sets FontSize 16 without SetBold. The row has no bold from
                        // earlier calls, so the detail line shows in regular weight.
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Font.FontSize = 16;
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start, 1), workSheetA.Cell(row_start, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // This is the same "#,#0" format as type 2, so a zero figure shows as 0.
                        // The later sections use "#,#", which leaves a zero blank.
                        workSheetA.Range(workSheetA.Cell(row_start, 2), workSheetA.Cell(row_start, 25)).Style.NumberFormat.SetFormat("#,#0");
                        // Alignment mirrors type 2: A left, columns 2 to 25 right, and the remark
                        // merge left.
                        workSheetA.Cell(row_start, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        workSheetA.Cell(row_start, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        workSheetA.Cell(row_start, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        //15
                        workSheetA.Cell(row_start, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 20).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 21).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 22).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 23).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 24).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start, 25).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Range(workSheetA.Cell(row_start, 26), workSheetA.Cell(row_start, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        row_start++;
                    }
                }
                // Section 2 is laid out relative to the row_start left by section 1. The heading
                // block uses row_start+1 to +4 and items go at row_start+5. For example, if
                // section 1 ends with row_start 23, the title is on row 24, the headings on 25 to
                // 27 and the first item on 28.
                foreach (t_set_personnel_budget_university_detail_2 obj in personnel.set_personnel_budget_university_details_2)
                {
                    // An item flagged is_header draws the Section 2 title and headings at the
                    // current offset. It does not advance row_start by itself. If the same item
                    // also has a topic_type, that row is written as well, on row_start+5 below the
                    // headings.
                    if (obj.is_header == true)
                    {
                        //16
                        workSheetA.Cell(row_start + 1, 1).Value = "ส่วนที่ 2  เงินเพิ่มอื่นที่จ่ายควบกับเงินเดือน";
                        // set_personnel_budget_university_details_2 must not be null either, or
                        // this foreach throws. The title goes in column A of row_start+1 and runs
                        // on to the right while B is empty. row_start itself stays blank, so one
                        // empty row separates this section from the last Section 1 row. If no item
                        // is flagged is_header, the items are written with no title or headings
                        // above them.
                        workSheetA.Cell(row_start + 1, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        workSheetA.Cell(row_start + 1, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 1, 1).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 1, 1).Style.Font.SetBold().Font.FontSize = 16;

                        // Column D holds a fixed label, F holds the total from the request root
                        // and G its unit, all on the title row. E is left empty between the label
                        // and the value.
                        workSheetA.Cell(row_start + 1, 4).Value = "งบประมาณ";
                        workSheetA.Cell(row_start + 1, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 1, 4).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 1, 4).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 1, 4).Style.Font.SetBold().Font.FontSize = 16;

                        // This total comes from the request root, not from the item, so every
                        // header item shows the same figure.
                        workSheetA.Cell(row_start + 1, 6).Value = personnel.additional_money_paid_with_salary;
                        // The total is centred in F, unlike the right-aligned values in the header
                        // block at the top of the sheet, and it has no number format.
                        workSheetA.Cell(row_start + 1, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 1, 6).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 1, 6).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 1, 6).Style.Font.SetBold().Font.FontSize = 16;

                        workSheetA.Cell(row_start + 1, 7).Value = "ล้านบาท";
                        workSheetA.Cell(row_start + 1, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        workSheetA.Cell(row_start + 1, 7).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 1, 7).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 1, 7).Style.Font.SetBold().Font.FontSize = 16;

                        // Column S is the right edge of this section's 19-column table, so right
                        // alignment ends the unit note flush with that edge. Being unwrapped, the
                        // note runs leftward over any empty cells before it.
                        workSheetA.Cell(row_start + 1, 19).Value = "หน่วย : ล้านบาท (ทศนิยม 4 ตำแหน่ง)";
                        workSheetA.Cell(row_start + 1, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 1, 19).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 1, 19).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 1, 19).Style.Font.SetBold().Font.FontSize = 16;

                        //17
                        workSheetA.Cell(row_start + 3, 1).Value = "ประเภท";
                        // Column A is not merged here. The caption sits in the middle heading row
                        // only, and rows +2 and +4 of column A are filled to match, so the three
                        // cells form one shaded block.
                        workSheetA.Cell(row_start + 3, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 3, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 3, 1).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 3, 1).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Cell(row_start + 2, 1).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Cell(row_start + 3, 1).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Cell(row_start + 4, 1).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);

                        // For column A, only the top edge of row +2 and the bottom edge of row +4
                        // are drawn, so the three stacked cells read as a single box with no inner
                        // lines.
                        workSheetA.Cell(row_start + 4, 1).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 2, 1).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                        // The caption sits in column C, the middle of B to D, instead of in a
                        // merge. The darker fill on B to D across all three heading rows makes the
                        // block look like one cell.
                        workSheetA.Cell(row_start + 3, 3).Value = "รายการ";
                        workSheetA.Cell(row_start + 3, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 3, 3).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 3, 3).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 3, 3).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Cell(row_start + 2, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 2, 3).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 2, 4).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                        workSheetA.Cell(row_start + 3, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 3, 3).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 3, 4).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                        workSheetA.Cell(row_start + 4, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 4, 3).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 4, 4).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);

                        workSheetA.Cell(row_start + 4, 3).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 2, 2).Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 2, 3).Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 2, 4).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                        // This table uses only columns 1 to 19. It has no current-act block, so
                        // request and offer start at column 5.
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 5), workSheetA.Cell(row_start + 2, 8)).Merge().Value = "งปม. 2566";
                        // Section 2 has only a request block (5 and 6) and an offer block (7 and
                        // 8), each with just a rate and a budget, under one year heading across E
                        // to H in the lighter fill.
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 5), workSheetA.Cell(row_start + 2, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 5), workSheetA.Cell(row_start + 2, 8)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 5), workSheetA.Cell(row_start + 2, 8)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 5), workSheetA.Cell(row_start + 2, 8)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 5), workSheetA.Cell(row_start + 2, 8)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 5), workSheetA.Cell(row_start + 2, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //18
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 5), workSheetA.Cell(row_start + 3, 6)).Merge().Value = "คำขอ";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 5), workSheetA.Cell(row_start + 3, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 5), workSheetA.Cell(row_start + 3, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 5), workSheetA.Cell(row_start + 3, 6)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 5), workSheetA.Cell(row_start + 3, 6)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 5), workSheetA.Cell(row_start + 3, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 5), workSheetA.Cell(row_start + 3, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // The offer caption merges 7 and 8 so it sits over its rate and budget
                        // captions on row +4, mirroring the request caption over 5 and 6.
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 7), workSheetA.Cell(row_start + 3, 8)).Merge().Value = "ข้อเสนอ";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 7), workSheetA.Cell(row_start + 3, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 7), workSheetA.Cell(row_start + 3, 8)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 7), workSheetA.Cell(row_start + 3, 8)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 7), workSheetA.Cell(row_start + 3, 8)).Style.Font.SetBold().Font.FontSize = 16;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 7), workSheetA.Cell(row_start + 3, 8)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 7), workSheetA.Cell(row_start + 3, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Row +4 carries the per-column captions: rate in 5, 7, 9, 11 and 13, and
                        // budget in 6, 8, 10, 12 and 14. The number formats on each item row
                        // depend on the same odd and even split.
                        workSheetA.Cell(row_start + 4, 5).Value = "อัตรา";
                        workSheetA.Cell(row_start + 4, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 5).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 5).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 5).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 5).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Cell(row_start + 4, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 6).Value = "งบประมาณ";
                        workSheetA.Cell(row_start + 4, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 6).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 6).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 6).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 6).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Cell(row_start + 4, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 7).Value = "อัตรา";
                        workSheetA.Cell(row_start + 4, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 7).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 7).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 7).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 7).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Cell(row_start + 4, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 8).Value = "งบประมาณ";
                        workSheetA.Cell(row_start + 4, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 8).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 8).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 8).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 8).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Cell(row_start + 4, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        //18
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 9), workSheetA.Cell(row_start + 2, 14)).Merge().Value = "MTEF";
                        // The forward-estimate block covers 9 to 14 in the darker fill. It has the
                        // same fixed year labels as Section 1, set over two-column merges on row
                        // +3.
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 9), workSheetA.Cell(row_start + 2, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 9), workSheetA.Cell(row_start + 2, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 9), workSheetA.Cell(row_start + 2, 14)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 9), workSheetA.Cell(row_start + 2, 14)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 9), workSheetA.Cell(row_start + 2, 14)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 9), workSheetA.Cell(row_start + 2, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 9), workSheetA.Cell(row_start + 3, 10)).Merge().Value = "2567";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 9), workSheetA.Cell(row_start + 3, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 9), workSheetA.Cell(row_start + 3, 10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 9), workSheetA.Cell(row_start + 3, 10)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 9), workSheetA.Cell(row_start + 3, 10)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 9), workSheetA.Cell(row_start + 3, 10)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 9), workSheetA.Cell(row_start + 3, 10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 11), workSheetA.Cell(row_start + 3, 12)).Merge().Value = "2568";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 11), workSheetA.Cell(row_start + 3, 12)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 11), workSheetA.Cell(row_start + 3, 12)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 11), workSheetA.Cell(row_start + 3, 12)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 11), workSheetA.Cell(row_start + 3, 12)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 11), workSheetA.Cell(row_start + 3, 12)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 11), workSheetA.Cell(row_start + 3, 12)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 13), workSheetA.Cell(row_start + 3, 14)).Merge().Value = "2569";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 13), workSheetA.Cell(row_start + 3, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 13), workSheetA.Cell(row_start + 3, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 13), workSheetA.Cell(row_start + 3, 14)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 13), workSheetA.Cell(row_start + 3, 14)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 13), workSheetA.Cell(row_start + 3, 14)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 3, 13), workSheetA.Cell(row_start + 3, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 9).Value = "อัตรา";
                        workSheetA.Cell(row_start + 4, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 9).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 9).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 9).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 9).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 4, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 10).Value = "งบประมาณ";
                        workSheetA.Cell(row_start + 4, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 10).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 10).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 10).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 10).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 4, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 11).Value = "อัตรา";
                        workSheetA.Cell(row_start + 4, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 11).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 11).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 11).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 11).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 4, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 12).Value = "งบประมาณ";
                        workSheetA.Cell(row_start + 4, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 12).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 12).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 12).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 12).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 4, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 13).Value = "อัตรา";
                        workSheetA.Cell(row_start + 4, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 13).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 13).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 13).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 13).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 4, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 4, 14).Value = "งบประมาณ";
                        workSheetA.Cell(row_start + 4, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 4, 14).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 4, 14).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 4, 14).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Cell(row_start + 4, 14).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Cell(row_start + 4, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //18
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 15), workSheetA.Cell(row_start + 4, 19)).Merge().Value = "คำชี้แจง";
                        // The remark heading merges three rows and five columns, 15 to 19,
                        // matching the remark merge on every item row of this section.
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 15), workSheetA.Cell(row_start + 4, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 15), workSheetA.Cell(row_start + 4, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 15), workSheetA.Cell(row_start + 4, 19)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 15), workSheetA.Cell(row_start + 4, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 15), workSheetA.Cell(row_start + 4, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 2, 15), workSheetA.Cell(row_start + 4, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    }
                    // Type 1 in this section is the grand total row. The label is fixed to
                    // "รวมทั้งสิ้น" and the item's topic is ignored.
                    if (obj.topic_type == 1)
                    {
                        //21
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start + 5, 4)).Merge().Value = "รวมทั้งสิ้น";
                        // The total row takes request_rate, request_budget and the rest from the
                        // item, in the same column order as the captions: the request pair, the
                        // offer pair, then the three estimate pairs.
                        workSheetA.Cell(row_start + 5, 5).Value = obj.request_rate;
                        workSheetA.Cell(row_start + 5, 6).Value = obj.request_budget;
                        workSheetA.Cell(row_start + 5, 7).Value = obj.offer_rate;
                        workSheetA.Cell(row_start + 5, 8).Value = obj.offer_budget;
                        workSheetA.Cell(row_start + 5, 9).Value = obj.mtef_rate_1;
                        workSheetA.Cell(row_start + 5, 10).Value = obj.mtef_budget_1;
                        workSheetA.Cell(row_start + 5, 11).Value = obj.mtef_rate_2;
                        workSheetA.Cell(row_start + 5, 12).Value = obj.mtef_budget_2;
                        workSheetA.Cell(row_start + 5, 13).Value = obj.mtef_rate_3;
                        workSheetA.Cell(row_start + 5, 14).Value = obj.mtef_budget_3;
                        // The item's remark fills the 15 to 19 merge and is left-aligned further
                        // down, in its first cell.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 15), workSheetA.Cell(row_start + 5, 19)).Merge().Value = obj.remark;
                        //17
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start + 5, 4)).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start + 5, 4)).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                        // The label merge gets only top and bottom edges, while each value cell
                        // and the remark merge get a full outline.
                        workSheetA.Cell(row_start + 5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 15), workSheetA.Cell(row_start + 5, 19)).Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // This range runs from row_start+5 back up to row_start. ClosedXML
                        // normalises the corners, so the font and wrap settings also reach the
                        // five rows above the item, including the heading block.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Font.FontName = "TH SarabunPSK";
                        // As a worked example, with row_start 30 the item is on row 35 and this
                        // range covers rows 30 to 35, columns A to S. Bold therefore also reaches
                        // the title row and heading block when the first item is written.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // "#,#" adds thousands separators but leaves a zero value blank. For
                        // example, 0 shows as an empty cell and 2500 shows as 2,500. The budgets
                        // in F, H, J, L and N then take the four decimals of the unit note.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 5), workSheetA.Cell(row_start + 5, 14)).Style.NumberFormat.SetFormat("#,#");
                        // The loop visits columns 6, 8, 10, 12 and 14 and replaces the "#,#" just
                        // set on them, so budgets show four decimals. For example, 2.5 shows as
                        // 2.5000, 1234.56789 as 1,234.5679, and a zero budget as 0.0000 instead of
                        // a blank. The rates in 5, 7, 9, 11 and 13 keep "#,#".
                        for (int col = 6; col <= 14; col += 2) workSheetA.Cell(row_start + 5, col).Style.NumberFormat.SetFormat("#,#0.0000");
                        // The total's label is centred across A:D, while type 2 items left-align
                        // theirs. Apart from the label text, that is the only visible difference
                        // between the two row kinds.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start + 5, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 5, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        // Only column 15 is aligned for the remark, because as the first cell of
                        // the 15 to 19 merge it is the one that displays.
                        workSheetA.Cell(row_start + 5, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // row_start moves down one row per written item, so the next item lands
                        // directly below, again at row_start+5.
                        row_start++;
                    }
                    if (obj.topic_type == 2)
                    {
                        // Type 2 writes the item's own topic into the A:D merge and uses the same
                        // figure columns, borders and formats as the total row.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start + 5, 4)).Merge().Value = obj.topic;
                        workSheetA.Cell(row_start + 5, 5).Value = obj.request_rate;
                        workSheetA.Cell(row_start + 5, 6).Value = obj.request_budget;
                        workSheetA.Cell(row_start + 5, 7).Value = obj.offer_rate;
                        workSheetA.Cell(row_start + 5, 8).Value = obj.offer_budget;
                        workSheetA.Cell(row_start + 5, 9).Value = obj.mtef_rate_1;
                        workSheetA.Cell(row_start + 5, 10).Value = obj.mtef_budget_1;
                        workSheetA.Cell(row_start + 5, 11).Value = obj.mtef_rate_2;
                        workSheetA.Cell(row_start + 5, 12).Value = obj.mtef_budget_2;
                        workSheetA.Cell(row_start + 5, 13).Value = obj.mtef_rate_3;
                        workSheetA.Cell(row_start + 5, 14).Value = obj.mtef_budget_3;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 15), workSheetA.Cell(row_start + 5, 19)).Merge().Value = obj.remark;
                        //17
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start + 5, 4)).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start + 5, 4)).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 15), workSheetA.Cell(row_start + 5, 19)).Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 5), workSheetA.Cell(row_start + 5, 14)).Style.NumberFormat.SetFormat("#,#");
                        for (int col = 6; col <= 14; col += 2) workSheetA.Cell(row_start + 5, col).Style.NumberFormat.SetFormat("#,#0.0000");
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start + 5, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        workSheetA.Cell(row_start + 5, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        row_start++;
                    }
                    // Type 3 leaves column 1 unmerged and empty and puts the topic in columns 2 to
                    // 4. This indents the item under its group, and column 1 gets its own border.
                    if (obj.topic_type == 3)
                    {
                        // Because column A lies outside the merge, its outline comes from its own
                        // single-cell call below. The visible topic starts one column to the right
                        // of a type 2 label.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 2), workSheetA.Cell(row_start + 5, 4)).Merge().Value = obj.topic;
                        // The figures go to the same columns, 5 to 14, as for type 1 and type 2,
                        // so all three row kinds line up under the same captions.
                        workSheetA.Cell(row_start + 5, 5).Value = obj.request_rate;
                        workSheetA.Cell(row_start + 5, 6).Value = obj.request_budget;
                        workSheetA.Cell(row_start + 5, 7).Value = obj.offer_rate;
                        workSheetA.Cell(row_start + 5, 8).Value = obj.offer_budget;
                        workSheetA.Cell(row_start + 5, 9).Value = obj.mtef_rate_1;
                        workSheetA.Cell(row_start + 5, 10).Value = obj.mtef_budget_1;
                        workSheetA.Cell(row_start + 5, 11).Value = obj.mtef_rate_2;
                        workSheetA.Cell(row_start + 5, 12).Value = obj.mtef_budget_2;
                        workSheetA.Cell(row_start + 5, 13).Value = obj.mtef_rate_3;
                        workSheetA.Cell(row_start + 5, 14).Value = obj.mtef_budget_3;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 15), workSheetA.Cell(row_start + 5, 19)).Merge().Value = obj.remark;
                        //17
                        workSheetA.Cell(row_start + 5, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // Column A gets its own full outline above; the B:D merge gets only top
                        // and bottom edges here.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 2), workSheetA.Cell(row_start + 5, 4)).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 2), workSheetA.Cell(row_start + 5, 4)).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                        workSheetA.Cell(row_start + 5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Cell(row_start + 5, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 15), workSheetA.Cell(row_start + 5, 19)).Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Font.FontName = "TH SarabunPSK";
                        // Like the Section 1 detail lines, type 3 sets only FontSize. Its range
                        // also reaches the five rows above, but because it sets no bold, any bold
                        // that earlier items gave those rows stays in place.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Font.FontSize = 16;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 2), workSheetA.Cell(row_start + 5, 4)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 5), workSheetA.Cell(row_start + 5, 14)).Style.NumberFormat.SetFormat("#,#");
                        for (int col = 6; col <= 14; col += 2) workSheetA.Cell(row_start + 5, col).Style.NumberFormat.SetFormat("#,#0.0000");
                        // The topic is left-aligned within B:D. Column A stays empty and gets no
                        // alignment.
                        workSheetA.Range(workSheetA.Cell(row_start + 5, 2), workSheetA.Cell(row_start + 5, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        workSheetA.Cell(row_start + 5, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 5, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        row_start++;
                    }
                }
                // Section 3 continues from the row_start left by section 2. The note goes at +6,
                // the headings at +8 to +10 and items from +11. It starts at least six rows below
                // the last Section 2 row it is measured from.
                foreach (t_set_personnel_budget_university_detail_3 obj in personnel.set_personnel_budget_university_details_3)
                {
                    // is_header is compared with true, which compiles for both bool and bool?.
                    // With a nullable flag, null counts the same as false and no header is drawn.
                    // Without any flagged item the items still appear, but with no headings above
                    // them.
                    if (obj.is_header == true)
                    {
                        //31
                        workSheetA.Cell(row_start + 6, 1).Value = "หมายเหตุ : ";
                        // set_personnel_budget_university_details_3 must not be null, as with the
                        // other two lists. The caption at +6 is a short label only, and the row at
                        // +7 stays empty before the headings start at +8.
                        workSheetA.Cell(row_start + 6, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        workSheetA.Cell(row_start + 6, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Cell(row_start + 6, 1).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Cell(row_start + 6, 1).Style.Font.FontSize = 16;
                        //32
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 1), workSheetA.Cell(row_start + 10, 4)).Merge().Value = "รายการ";
                        // The A:D caption spans all three heading rows, the same width as the
                        // topic merge on every item row, and uses the darker fill.
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 1), workSheetA.Cell(row_start + 10, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 1), workSheetA.Cell(row_start + 10, 4)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 1), workSheetA.Cell(row_start + 10, 4)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 1), workSheetA.Cell(row_start + 10, 4)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 1), workSheetA.Cell(row_start + 10, 4)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 1), workSheetA.Cell(row_start + 10, 4)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //19
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 5), workSheetA.Cell(row_start + 8, 10)).Merge().Value = "แผนการใช้จ่ายประจำปี 2565";
                        // The first year block covers columns 5 to 10 and the second covers 11 to
                        // 16. Each splits on row +9 into three two-column captions and on row +10
                        // into numbered column references, so every figure below sits in a
                        // two-column merge.
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 5), workSheetA.Cell(row_start + 8, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 5), workSheetA.Cell(row_start + 8, 10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 5), workSheetA.Cell(row_start + 8, 10)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 5), workSheetA.Cell(row_start + 8, 10)).Style.Font.SetBold().Font.FontSize = 16;
                        //09
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 5), workSheetA.Cell(row_start + 8, 10)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 5), workSheetA.Cell(row_start + 8, 10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 5), workSheetA.Cell(row_start + 9, 6)).Merge().Value = "งปม 2565(ทั้งหน่วยงาน)";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 5), workSheetA.Cell(row_start + 9, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 5), workSheetA.Cell(row_start + 9, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 5), workSheetA.Cell(row_start + 9, 6)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 5), workSheetA.Cell(row_start + 9, 6)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 5), workSheetA.Cell(row_start + 9, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 5), workSheetA.Cell(row_start + 9, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 7), workSheetA.Cell(row_start + 9, 8)).Merge().Value = "แผนบุคลากรภาครัฐ";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 7), workSheetA.Cell(row_start + 9, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 7), workSheetA.Cell(row_start + 9, 8)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 7), workSheetA.Cell(row_start + 9, 8)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 7), workSheetA.Cell(row_start + 9, 8)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 7), workSheetA.Cell(row_start + 9, 8)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 7), workSheetA.Cell(row_start + 9, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 9), workSheetA.Cell(row_start + 9, 10)).Merge().Value = "ร้อยละ";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 9), workSheetA.Cell(row_start + 9, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 9), workSheetA.Cell(row_start + 9, 10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 9), workSheetA.Cell(row_start + 9, 10)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 9), workSheetA.Cell(row_start + 9, 10)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 9), workSheetA.Cell(row_start + 9, 10)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 9), workSheetA.Cell(row_start + 9, 10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // Row +10 numbers the columns (1) to (6) so that the formula captions can
                        // refer to them. Columns (3) and (6) hold the percentages.
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 5), workSheetA.Cell(row_start + 10, 6)).Merge().Value = "'(1)";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 5), workSheetA.Cell(row_start + 10, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 5), workSheetA.Cell(row_start + 10, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 5), workSheetA.Cell(row_start + 10, 6)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 5), workSheetA.Cell(row_start + 10, 6)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 5), workSheetA.Cell(row_start + 10, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 5), workSheetA.Cell(row_start + 10, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 7), workSheetA.Cell(row_start + 10, 8)).Merge().Value = "'(2)";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 7), workSheetA.Cell(row_start + 10, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 7), workSheetA.Cell(row_start + 10, 8)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 7), workSheetA.Cell(row_start + 10, 8)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 7), workSheetA.Cell(row_start + 10, 8)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 7), workSheetA.Cell(row_start + 10, 8)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 7), workSheetA.Cell(row_start + 10, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // The column heading documents the rule the sender follows: percent =
                        // (2)/(1)*100. For example, 300 of 1,000 gives 30. The percentage is taken
                        // from the request, not computed here.
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 9), workSheetA.Cell(row_start + 10, 10)).Merge().Value = "'(3) = (2)/(1)*100";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 9), workSheetA.Cell(row_start + 10, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 9), workSheetA.Cell(row_start + 10, 10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 9), workSheetA.Cell(row_start + 10, 10)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 9), workSheetA.Cell(row_start + 10, 10)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 9), workSheetA.Cell(row_start + 10, 10)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 9), workSheetA.Cell(row_start + 10, 10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        //33
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 11), workSheetA.Cell(row_start + 8, 16)).Merge().Value = "แผนการใช้จ่ายประจำปี 2566";
                        // The second year's block repeats the first one in the darker fill, so the
                        // two years alternate shades across the header.
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 11), workSheetA.Cell(row_start + 8, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 11), workSheetA.Cell(row_start + 8, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 11), workSheetA.Cell(row_start + 8, 16)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 11), workSheetA.Cell(row_start + 8, 16)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 11), workSheetA.Cell(row_start + 8, 16)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 11), workSheetA.Cell(row_start + 8, 16)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //21
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 11), workSheetA.Cell(row_start + 9, 12)).Merge().Value = "งปม 2566(ทั้งหน่วยงาน)";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 11), workSheetA.Cell(row_start + 9, 12)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 11), workSheetA.Cell(row_start + 9, 12)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 11), workSheetA.Cell(row_start + 9, 12)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 11), workSheetA.Cell(row_start + 9, 12)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 11), workSheetA.Cell(row_start + 9, 12)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 11), workSheetA.Cell(row_start + 9, 12)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 13), workSheetA.Cell(row_start + 9, 14)).Merge().Value = "แผนบุคลากรภาครัฐ";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 13), workSheetA.Cell(row_start + 9, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 13), workSheetA.Cell(row_start + 9, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 13), workSheetA.Cell(row_start + 9, 14)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 13), workSheetA.Cell(row_start + 9, 14)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 13), workSheetA.Cell(row_start + 9, 14)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 13), workSheetA.Cell(row_start + 9, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 15), workSheetA.Cell(row_start + 9, 16)).Merge().Value = "ร้อยละ";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 15), workSheetA.Cell(row_start + 9, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 15), workSheetA.Cell(row_start + 9, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 15), workSheetA.Cell(row_start + 9, 16)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 15), workSheetA.Cell(row_start + 9, 16)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 15), workSheetA.Cell(row_start + 9, 16)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 9, 15), workSheetA.Cell(row_start + 9, 16)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 11), workSheetA.Cell(row_start + 10, 12)).Merge().Value = "'(4)";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 11), workSheetA.Cell(row_start + 10, 12)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 11), workSheetA.Cell(row_start + 10, 12)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 11), workSheetA.Cell(row_start + 10, 12)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 11), workSheetA.Cell(row_start + 10, 12)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 11), workSheetA.Cell(row_start + 10, 12)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 11), workSheetA.Cell(row_start + 10, 12)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 13), workSheetA.Cell(row_start + 10, 14)).Merge().Value = "'(5)";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 13), workSheetA.Cell(row_start + 10, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 13), workSheetA.Cell(row_start + 10, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 13), workSheetA.Cell(row_start + 10, 14)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 13), workSheetA.Cell(row_start + 10, 14)).Style.Font.SetBold().Font.FontSize = 16;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 13), workSheetA.Cell(row_start + 10, 14)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 13), workSheetA.Cell(row_start + 10, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // Same rule for the second year: (6) = (5)/(4)*100.
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 15), workSheetA.Cell(row_start + 10, 16)).Merge().Value = "'(6) = (5)/(4)*100";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 15), workSheetA.Cell(row_start + 10, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 15), workSheetA.Cell(row_start + 10, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 15), workSheetA.Cell(row_start + 10, 16)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 15), workSheetA.Cell(row_start + 10, 16)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 15), workSheetA.Cell(row_start + 10, 16)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        workSheetA.Range(workSheetA.Cell(row_start + 10, 15), workSheetA.Cell(row_start + 10, 16)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //34
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 17), workSheetA.Cell(row_start + 10, 18)).Merge().Value = "เปรียบเทียบสัดส่วนการตั้ง งปม. ปี 2566 (แผนบุคลากรภาครัฐ) กับ แผนการใช้จ่ายเงินประจำปี 2565";
                        // The comparison heading is long text in a merge two columns wide and
                        // three rows deep, 42 units wide because column 18 is 30 (12 + 30). It
                        // fits because wrap is set on the whole header area at the end of this
                        // block.
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 17), workSheetA.Cell(row_start + 10, 18)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 17), workSheetA.Cell(row_start + 10, 18)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 17), workSheetA.Cell(row_start + 10, 18)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 17), workSheetA.Cell(row_start + 10, 18)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 17), workSheetA.Cell(row_start + 10, 18)).Style.Fill.BackgroundColor = XLColor.FromArgb(214, 220, 228);
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 17), workSheetA.Cell(row_start + 10, 18)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //35
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 19), workSheetA.Cell(row_start + 10, 24)).Merge().Value = "คำชี้แจง(ถ้ามี)";
                        // The remark heading spans 19 to 24 and all three heading rows, ending
                        // before the Section 1 remark columns Z:AD.
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 19), workSheetA.Cell(row_start + 10, 24)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 19), workSheetA.Cell(row_start + 10, 24)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 19), workSheetA.Cell(row_start + 10, 24)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 19), workSheetA.Cell(row_start + 10, 24)).Style.Font.SetBold().Font.FontSize = 16;
                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 19), workSheetA.Cell(row_start + 10, 24)).Style.Fill.BackgroundColor = XLColor.FromArgb(172, 185, 202);
                        // The statement after this one sets wrap on columns A to X of all three
                        // heading rows at once, which covers every caption merged above.
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 19), workSheetA.Cell(row_start + 10, 24)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        //15
                        workSheetA.Range(workSheetA.Cell(row_start + 8, 1), workSheetA.Cell(row_start + 10, 24)).Style.Alignment.WrapText = true;
                    }
                    // Type 1 is a line item. Each figure fills a two-column merge so it lines up
                    // under the paired heading cells.
                    if (obj.topic_type == 1)
                    {
                        // Each figure is assigned through Merge().Value, so it lands in the left
                        // cell of its pair: 5, 7, 9, 11, 13, 15 and 17. The styling further down
                        // targets those left cells.
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Merge().Value = obj.topic;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 5), workSheetA.Cell(row_start + 11, 6)).Merge().Value = obj.year_1_annual_spending_plan_all;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 7), workSheetA.Cell(row_start + 11, 8)).Merge().Value = obj.year_1_annual_spending_plan_public_sector;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 9), workSheetA.Cell(row_start + 11, 10)).Merge().Value = obj.year_1_annual_spending_plan_percent;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 11), workSheetA.Cell(row_start + 11, 12)).Merge().Value = obj.year_2_annual_spending_plan_all;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 13), workSheetA.Cell(row_start + 11, 14)).Merge().Value = obj.year_2_annual_spending_plan_public_sector;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 15), workSheetA.Cell(row_start + 11, 16)).Merge().Value = obj.year_2_annual_spending_plan_percent;
                        // compare_proportions goes into the 17 to 18 merge under the comparison
                        // heading, as sent. Nothing here derives it from the two year percentages.
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 17), workSheetA.Cell(row_start + 11, 18)).Merge().Value = obj.compare_proportions;
                        // The remark merge in this section covers six columns, 19 to 24, matching
                        // its heading.
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 19), workSheetA.Cell(row_start + 11, 24)).Merge().Value = obj.remark;
                        //17
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                        // This OutsideBorder repeats the top and bottom edges set just before and
                        // adds the left and right ones, giving the topic merge a full outline like
                        // each figure pair.
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 5), workSheetA.Cell(row_start + 11, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 7), workSheetA.Cell(row_start + 11, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 9), workSheetA.Cell(row_start + 11, 10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 11), workSheetA.Cell(row_start + 11, 12)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 13), workSheetA.Cell(row_start + 11, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 15), workSheetA.Cell(row_start + 11, 16)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 17), workSheetA.Cell(row_start + 11, 18)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //18
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 19), workSheetA.Cell(row_start + 11, 24)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // This range runs from row_start+11 back to row_start, twelve rows, but
                        // only as far as column 19, where the remark merge begins. For example,
                        // with row_start 40 the item is on row 51 and the range covers rows 40 to
                        // 51. As in Section 2, bold reaches every row it covers, including the
                        // note caption and heading block when the first item is written.
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start, 19)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // The number format runs to column 17, so it covers the comparison value
                        // in columns 17 and 18. That value is also shown with "#,#", which hides
                        // zero and rounds away decimals on display.
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 5), workSheetA.Cell(row_start + 11, 17)).Style.NumberFormat.SetFormat("#,#");
                        // The percentage cells 9 and 15 are also inside the "#,#" range, so a
                        // percent of 29.6 shows as 30 and anything below 0.5 shows blank.
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // Only the left cell of each pair is aligned, because that cell holds and
                        // displays the merged value.
                        workSheetA.Cell(row_start + 11, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // After a type 1 item, row_start sits one higher, so the next item lands
                        // on the following row at row_start+11.
                        row_start++;
                    }
                    // Type 2 is the total row, with the label fixed to "รวม". It does not advance
                    // row_start, so a later item in the list is written on the same row.
                    if (obj.topic_type == 2)
                    {
                        // The total uses the same nine merges, borders and formats as a line item.
                        // Its label is centred across A:D instead of left-aligned.
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Merge().Value = "รวม";
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 5), workSheetA.Cell(row_start + 11, 6)).Merge().Value = obj.year_1_annual_spending_plan_all;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 7), workSheetA.Cell(row_start + 11, 8)).Merge().Value = obj.year_1_annual_spending_plan_public_sector;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 9), workSheetA.Cell(row_start + 11, 10)).Merge().Value = obj.year_1_annual_spending_plan_percent;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 11), workSheetA.Cell(row_start + 11, 12)).Merge().Value = obj.year_2_annual_spending_plan_all;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 13), workSheetA.Cell(row_start + 11, 14)).Merge().Value = obj.year_2_annual_spending_plan_public_sector;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 15), workSheetA.Cell(row_start + 11, 16)).Merge().Value = obj.year_2_annual_spending_plan_percent;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 17), workSheetA.Cell(row_start + 11, 18)).Merge().Value = obj.compare_proportions;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 19), workSheetA.Cell(row_start + 11, 24)).Merge().Value = obj.remark;
                        //17
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Style.Border.TopBorder = XLBorderStyleValues.Thin;

                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 5), workSheetA.Cell(row_start + 11, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 7), workSheetA.Cell(row_start + 11, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 9), workSheetA.Cell(row_start + 11, 10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 11), workSheetA.Cell(row_start + 11, 12)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 13), workSheetA.Cell(row_start + 11, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 15), workSheetA.Cell(row_start + 11, 16)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 17), workSheetA.Cell(row_start + 11, 18)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        //18
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 19), workSheetA.Cell(row_start + 11, 24)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start, 19)).Style.Font.FontName = "TH SarabunPSK";
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.WrapText = true;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 5), workSheetA.Cell(row_start + 11, 17)).Style.NumberFormat.SetFormat("#,#");
                        workSheetA.Range(workSheetA.Cell(row_start + 11, 1), workSheetA.Cell(row_start + 11, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        workSheetA.Cell(row_start + 11, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        workSheetA.Cell(row_start + 11, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        // No row_start increment follows, so row_start still holds this total's
                        // offset when the note below is placed.
                        workSheetA.Cell(row_start + 11, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    }
                    //36
                    workSheetA.Cell(row_start + 12, 1).Value = "หมายเหตุ : ตามหลักเกณฑ์ฯ การจัดสรรงบประมาณค่าใช้จ่ายบุคลากรขององค์การมหาชน ให้กำหนดกรอบวงเงินรวมสำหรับค่าใช้จ่ายบุคลากรไว้ไม่เกิน ร้อยละ 30 ของแผนการใช้จ่ายเงินประจำปี (ยกเว้น หน่วยงานที่มีมติ ครม. อนุมัติให้ตั้งเกินร้อยละ 30 ได้)";
                    // The note text is written after every item, flagged header or not, at
                    // row_start+12, one row below where the next item would go. A later item
                    // written on that row replaces the text in column A. For example, if the list
                    // ends with a total at row_start 40, the total is on row 51 and the note stays
                    // on row 52.
                    workSheetA.Cell(row_start + 12, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    // The note is neither wrapped nor merged, so its long text runs on along the
                    // row as far as the cells to its right are empty.
                    workSheetA.Cell(row_start + 12, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    workSheetA.Cell(row_start + 12, 1).Style.Font.FontName = "TH SarabunPSK";
                    workSheetA.Cell(row_start + 12, 1).Style.Font.FontSize = 16;
                }
            }
            // The whole workbook is saved into a buffer and copied out with ToArray before the
            // stream is disposed. The returned bytes do not depend on the stream afterwards.
            using (var stream = new MemoryStream())
            {
                // SaveAs writes the complete package, with every value and style set above, into
                // the stream. Any change to the sheet after this call would not reach the file.
                workbook.SaveAs(stream);
                // ToArray copies the whole buffer whatever the stream position is after saving, so
                // no seek back to the start is needed first.
                var content = stream.ToArray();
                // The file name uses the server's local time to the second. Two requests in the
                // same second get the same file name.
                var date_time = DateTime.Now.ToString("yyyyMMddHHmmss");
                // File with a byte array and a download name returns a FileContentResult, which
                // ASP.NET Core sends with a Content-Disposition attachment header so browsers save
                // it under this name. The content type is the standard one for .xlsx workbooks.
                // The suffix is 14 digits: four for the year, then two each for month, day, hour,
                // minute and second. The format is applied with the current culture, so on a
                // server whose culture uses another calendar the year digits follow that calendar.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "set_personnel_budget_university_" + date_time + ".xlsx");
            }
        }
        #endregion
    }
}
