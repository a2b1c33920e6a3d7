/*
 * Builds an Excel budget-calculation report for permanent employees from a posted JSON body and
 * returns it as a downloadable .xlsx file. The one action creates an in-memory ClosedXML workbook
 * with a single sheet and writes a fixed title block plus summary figures into rows 1 to 13. Only
 * when the body is non-null does it go on to draw a three-row column header in rows 14 to 16 and
 * one sheet row per detail item from row 17 down, each laid out according to its topic_type. A
 * local row counter is the only state carried from one detail item to the next. At the end the
 * workbook is serialized to a byte array and sent back under a timestamped file name.
 */
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;
using FastReport;
using Microsoft.AspNetCore.Mvc;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using System.Drawing;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// The summary text appears in the generated Swagger docs, and ApiExplorerSettings puts
        /// this action in the "reports" document group. The full route is a POST to
        /// reports/set_personnel_budget_permanent/ followed by one extra path segment.
        /// </summary>
        [SwaggerOperation(Summary = "การตั้งงบประมาณค่าใช้จ่ายบุคลากร ของลูกจ้างประจำ")]
        [HttpPost]
        [Route("reports/set_personnel_budget_permanent/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSetPersonPermanentReport([FromRoute] string type, [FromBody] set_personnel_budget_permanent personnel)
        {
            // The workbook exists only for this request. The using block disposes it when control
            // leaves, which includes the return statement at the end, so all of its content has to
            // be copied out before that return.
            using (var workbook = new XLWorkbook())
            {
                // Adds the only sheet in the workbook, and every later call writes to this
                // worksheet object. Excel caps sheet names at 31 characters and rejects some
                // characters, so a new name must stay within those limits.
                var worksheet = workbook.Worksheets.Add("4.ค่าจ้างประจำ");

                //header report
                worksheet.Range("A1:S1").Merge().Value = "การตั้งงบประมาณค่าใช้จ่ายบุคลากร ของลูกจ้างประจำ ปีงบประมาณ พ.ศ. " + personnel?.academic_year_name_th;
                // Merge() on the line above returns the merged range, which is why Value could be
                // chained onto it. Each style line here selects A1:S1 again by address, so it must
                // match the merged address exactly or the styling lands on other cells. In C#,
                // concatenating a null string adds nothing, so a null body leaves the title
                // without its year.
                worksheet.Range("A1:S1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                // Vertical centering only shows when the row is taller than its text. No row
                // height is set anywhere in this method, so the row keeps Excel's default height.
                worksheet.Range("A1:S1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                // The same font name is repeated on every styled cell and range in the sheet. Any
                // cell that is left out keeps the workbook's default font, so a new cell needs
                // this line too if it should match the rest.
                worksheet.Range("A1:S1").Style.Font.FontName = "TH SarabunPSK";
                // SetBold() returns the style object, so .Font.FontSize continues the chain on
                // that same style. This one line makes the title both bold and size 16.
                worksheet.Range("A1:S1").Style.Font.SetBold().Font.FontSize = 16;

                // The second title row repeats the merge-and-style pattern over columns A to S.
                // That keeps all three title rows centred across the same 19 columns.
                worksheet.Range("A2:S2").Merge().Value = "กรณี ลูกจ้างประจำเกษียณแล้วยุบ และจ้างพนักงานราชการทดแทน";
                // This alignment and font block is a copy of the one for row 1, with only the
                // address changed.
                worksheet.Range("A2:S2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A2:S2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A2:S2").Style.Font.FontName = "TH SarabunPSK";
                // The size here is 16 as in row 1, so the three title rows look the same.
                worksheet.Range("A2:S2").Style.Font.SetBold().Font.FontSize = 16;

                // This third title row, like the second, is fixed text only. Nothing from the body
                // is put into rows 2 or 3.
                worksheet.Range("A3:S3").Merge().Value = "(กรณีเงินเลื่อนขั้นอยู่ในงบกลาง และมีการเลื่อนเงินเดือนปีละ 2 ครั้ง)";
                worksheet.Range("A3:S3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A3:S3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A3:S3").Style.Font.FontName = "TH SarabunPSK";
                // After this line, rows 1 to 3 are finished and later code does not touch them
                // again.
                worksheet.Range("A3:S3").Style.Font.SetBold().Font.FontSize = 16;
                //กระทรวง
                worksheet.Cell("A4").Value = "กระทรวง : ";
                // The labels in column A are right-aligned so that they sit against the value that
                // starts in column B.
                worksheet.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A4").Style.Font.FontSize = 16;
                // Setting Bold = true has the same effect as the SetBold() call used on the title
                // rows.
                worksheet.Cell("A4").Style.Font.Bold = true;

                // Each value cell merges B through F and gets a dotted bottom border, which draws
                // a fill-in line under whatever text arrives. A null body gives null here through
                // the ?. operator instead of throwing a NullReferenceException.
                worksheet.Range("B4:F4").Merge().Value = personnel?.ministry_name_th;
                // Left alignment makes the value start right after the right-aligned label in A4.
                worksheet.Range("B4:F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Range("B4:F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                // Only the top-left cell B4 gets the font because a merged area shows the content
                // of its top-left cell. The alignment and border lines around this one are set on
                // the whole range instead.
                worksheet.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B4").Style.Font.FontSize = 16;
                // The border is set on the whole merged range, so the dotted line runs under all
                // five columns rather than under B alone.
                worksheet.Range("B4:F4").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;
                //หน่วยงาน
                worksheet.Cell("A5").Value = "หน่วยงาน : ";
                // The agency row repeats the ministry row's layout one row down, with its label in
                // A5 and its value in B5:F5.
                worksheet.Cell("A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A5").Style.Font.FontSize = 16;
                worksheet.Cell("A5").Style.Font.Bold = true;

                // agency_name_th goes into the merged B5:F5 area. This again uses ?. so that a
                // null body does not throw at this read.
                worksheet.Range("B5:F5").Merge().Value = personnel?.agency_name_th;
                worksheet.Range("B5:F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Range("B5:F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B5").Style.Font.FontSize = 16;
                // After this line, rows 6 to 8 stay empty, and the calculation block starts at row
                // 9.
                worksheet.Range("B5:F5").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                //title
                worksheet.Cell("A9").Value = "แบบคำนวณค่าจ้างประจำ";
                // A9 holds the title of the calculation block. Because it is right-aligned in the
                // widened column A, it ends next to column B.
                worksheet.Cell("A9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("A9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A9").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A9").Style.Font.FontSize = 16;
                worksheet.Cell("A9").Style.Font.Bold = true;

                // Row 9 alternates fixed labels with body values: a label in D, the total rate in
                // E:F, a unit label in G, a label in H, the budget in I:J and a unit label in K.
                worksheet.Cell("D9").Value = "จำนวนรวมทั้งสิ้น";
                worksheet.Cell("D9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("D9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("D9").Style.Font.FontName = "TH SarabunPSK";
                // This label is bold through the chained SetBold() call, while G9 and K9 use Bold
                // = true; both end up bold.
                worksheet.Cell("D9").Style.Font.SetBold().Font.FontSize = 16;

                // calculate_regular_wages_rate is written exactly as received. E9:F9 gets no
                // number format, so its value shows with the sheet's default format.
                worksheet.Range("E9:F9").Merge().Value = personnel?.calculate_regular_wages_rate;
                worksheet.Range("E9:F9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Range("E9:F9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("E9").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("E9").Style.Font.SetBold().Font.FontSize = 16;
                // The dotted underline marks E9:F9 as a value field, the same way the ministry and
                // agency values are marked.
                worksheet.Range("E9:F9").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                // G9 is left-aligned so that its label follows straight after the rate value in
                // E:F.
                worksheet.Cell("G9").Value = "อัตรา";
                worksheet.Cell("G9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("G9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("G9").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("G9").Style.Font.FontSize = 16;
                worksheet.Cell("G9").Style.Font.Bold = true;

                // H9 is right-aligned so that its label sits against the budget value that starts
                // in I9.
                worksheet.Cell("H9").Value = "งบประมาณ";
                worksheet.Cell("H9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("H9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("H9").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("H9").Style.Font.SetBold().Font.FontSize = 16;

                // calculate_regular_wages_budget goes into the merged I9:J9 pair. As with E9:F9,
                // only the top-left cell gets the font.
                worksheet.Range("I9:J9").Merge().Value = personnel?.calculate_regular_wages_budget;
                worksheet.Range("I9:J9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Range("I9:J9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("I9").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("I9").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Range("I9:J9").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                // K9 is not merged with anything. In Excel, text that is wider than its cell
                // spills over into empty neighbours to the right, and L9 is empty.
                worksheet.Cell("K9").Value = "ล้านบาท (ไม่รวมส่วนควบ)";
                worksheet.Cell("K9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("K9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("K9").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("K9").Style.Font.FontSize = 16;
                worksheet.Cell("K9").Style.Font.Bold = true;

                worksheet.Cell("A10").Value = "พรบ.ปี 2564";
                worksheet.Cell("A10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("A10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A10").Style.Font.FontSize = 16;
                worksheet.Cell("A10").Style.Font.Bold = true;

                // act_old1 is the row 10 amount in column B. Like every amount cell in rows 10 and
                // 11, it is right-aligned and gets a dotted underline.
                worksheet.Cell("B10").Value = personnel?.act_old1;
                worksheet.Cell("B10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("B10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("B10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B10").Style.Font.FontSize = 16;
                worksheet.Cell("B10").Style.Font.Bold = true;
                worksheet.Cell("B10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                // The unit label in C10 is the same text that is used in G and L of rows 10, 11
                // and 13, so every amount in this block is followed by the same unit.
                worksheet.Cell("C10").Value = "ลบ.";
                worksheet.Cell("C10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("C10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("C10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C10").Style.Font.FontSize = 16;
                worksheet.Cell("C10").Style.Font.Bold = true;

                // D10:E10 is a merged label. Here the font is set on the whole range rather than
                // only on the top-left cell as in B4, and the displayed result is the same.
                worksheet.Range("D10:E10").Merge().Value = "ผลเบิกจ่ายปี งปม.64";
                worksheet.Range("D10:E10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Range("D10:E10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("D10:E10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("D10:E10").Style.Font.FontSize = 16;
                worksheet.Range("D10:E10").Style.Font.Bold = true;

                // disbursement_year_act_old1 goes into F10. Column F holds the second amount of
                // each of rows 10, 11 and 13, so these amounts line up in one column.
                worksheet.Cell("F10").Value = personnel?.disbursement_year_act_old1;
                worksheet.Cell("F10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("F10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("F10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("F10").Style.Font.FontSize = 16;
                worksheet.Cell("F10").Style.Font.Bold = true;
                worksheet.Cell("F10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                worksheet.Cell("G10").Value = "ลบ.";
                worksheet.Cell("G10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("G10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("G10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("G10").Style.Font.FontSize = 16;
                worksheet.Cell("G10").Style.Font.Bold = true;

                // H10 is right-aligned so that it reads straight into the percentage value in I10.
                worksheet.Cell("H10").Value = "คิดเป็นร้อยละ";
                worksheet.Cell("H10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("H10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("H10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("H10").Style.Font.FontSize = 16;
                worksheet.Cell("H10").Style.Font.Bold = true;

                // The percentage is written with no percent number format. For example, a value of
                // 0.85 displays as 0.85, not as 85%, so any scaling must already be done in the
                // value the caller sends.
                worksheet.Cell("I10").Value = personnel?.disbursement_year_act_old1_percent;
                worksheet.Cell("I10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("I10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("I10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("I10").Style.Font.FontSize = 16;
                worksheet.Cell("I10").Style.Font.Bold = true;
                worksheet.Cell("I10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                // J10 introduces the remaining amount. It is right-aligned against K10, following
                // the same label-then-value pattern as H and I.
                worksheet.Cell("J10").Value = "คงเหลือ";
                worksheet.Cell("J10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("J10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("J10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("J10").Style.Font.FontSize = 16;
                worksheet.Cell("J10").Style.Font.Bold = true;

                // remaining_act_old1 goes into K10, and column K has a width of 15 so that the
                // amount has room.
                worksheet.Cell("K10").Value = personnel?.remaining_act_old1;
                worksheet.Cell("K10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("K10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("K10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("K10").Style.Font.FontSize = 16;
                worksheet.Cell("K10").Style.Font.Bold = true;
                worksheet.Cell("K10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                worksheet.Cell("L10").Value = "ลบ.";
                worksheet.Cell("L10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("L10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("L10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("L10").Style.Font.FontSize = 16;
                worksheet.Cell("L10").Style.Font.Bold = true;

                // M10 is left-aligned, unlike H10, so this second percent label starts at the left
                // edge of its cell.
                worksheet.Cell("M10").Value = "คิดเป็นร้อยละ";
                worksheet.Cell("M10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("M10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("M10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("M10").Style.Font.FontSize = 16;
                worksheet.Cell("M10").Style.Font.Bold = true;

                // remaining_act_old1_percent goes into N10. Like I10, it has no percent format.
                worksheet.Cell("N10").Value = personnel?.remaining_act_old1_percent;
                worksheet.Cell("N10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("N10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("N10").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("N10").Style.Font.FontSize = 16;
                worksheet.Cell("N10").Style.Font.Bold = true;
                worksheet.Cell("N10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                // Row 11 uses the same columns as row 10, but its values come from act_old2,
                // actually_paid, actually_paid_percent, remaining_act_old2 and
                // remaining_act_old2_percent. Keeping both rows in the same columns lets a reader
                // compare them up and down.
                worksheet.Cell("A11").Value = "พรบ.ปี 2565";
                worksheet.Cell("A11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("A11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A11").Style.Font.FontSize = 16;
                worksheet.Cell("A11").Style.Font.Bold = true;

                // act_old2 sits directly under act_old1 in column B.
                worksheet.Cell("B11").Value = personnel?.act_old2;
                worksheet.Cell("B11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("B11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("B11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B11").Style.Font.FontSize = 16;
                worksheet.Cell("B11").Style.Font.Bold = true;
                worksheet.Cell("B11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                worksheet.Cell("C11").Value = "ลบ.";
                worksheet.Cell("C11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("C11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("C11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C11").Style.Font.FontSize = 16;
                worksheet.Cell("C11").Style.Font.Bold = true;

                // The D11:E11 label is fixed text, including the period named in it.
                worksheet.Range("D11:E11").Merge().Value = "จ่ายจริง ต.ค.64 - พ.ย.64";
                worksheet.Range("D11:E11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Range("D11:E11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("D11:E11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("D11:E11").Style.Font.FontSize = 16;
                worksheet.Range("D11:E11").Style.Font.Bold = true;

                // actually_paid goes into F11, under the disbursement amount in F10.
                worksheet.Cell("F11").Value = personnel?.actually_paid;
                worksheet.Cell("F11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("F11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("F11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("F11").Style.Font.FontSize = 16;
                worksheet.Cell("F11").Style.Font.Bold = true;
                worksheet.Cell("F11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                worksheet.Cell("G11").Value = "ลบ.";
                worksheet.Cell("G11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("G11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("G11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("G11").Style.Font.FontSize = 16;
                worksheet.Cell("G11").Style.Font.Bold = true;

                worksheet.Cell("H11").Value = "คิดเป็นร้อยละ";
                worksheet.Cell("H11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("H11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("H11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("H11").Style.Font.FontSize = 16;
                worksheet.Cell("H11").Style.Font.Bold = true;

                // actually_paid_percent goes into I11. Like I10, it has no percent format, so a
                // value of 0.4 displays as 0.4.
                worksheet.Cell("I11").Value = personnel?.actually_paid_percent;
                worksheet.Cell("I11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("I11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("I11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("I11").Style.Font.FontSize = 16;
                worksheet.Cell("I11").Style.Font.Bold = true;
                worksheet.Cell("I11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                worksheet.Cell("J11").Value = "คงเหลือ";
                worksheet.Cell("J11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("J11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("J11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("J11").Style.Font.FontSize = 16;
                worksheet.Cell("J11").Style.Font.Bold = true;

                // remaining_act_old2 goes into K11, under K10.
                worksheet.Cell("K11").Value = personnel?.remaining_act_old2;
                worksheet.Cell("K11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("K11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("K11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("K11").Style.Font.FontSize = 16;
                worksheet.Cell("K11").Style.Font.Bold = true;
                worksheet.Cell("K11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                worksheet.Cell("L11").Value = "ลบ.";
                worksheet.Cell("L11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("L11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("L11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("L11").Style.Font.FontSize = 16;
                worksheet.Cell("L11").Style.Font.Bold = true;

                worksheet.Cell("M11").Value = "คิดเป็นร้อยละ";
                worksheet.Cell("M11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("M11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("M11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("M11").Style.Font.FontSize = 16;
                worksheet.Cell("M11").Style.Font.Bold = true;

                // remaining_act_old2_percent goes into N11, which closes row 11.
                worksheet.Cell("N11").Value = personnel?.remaining_act_old2_percent;
                worksheet.Cell("N11").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("N11").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("N11").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("N11").Style.Font.FontSize = 16;
                worksheet.Cell("N11").Style.Font.Bold = true;
                worksheet.Cell("N11").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                // Row 12 holds two notes that are not bold, A12:B12 and D12:E12, placed beneath
                // the amount columns of the rows above. Both are fixed text.
                worksheet.Range("A12:B12").Merge().Value = "(ไม่รวมส่วนควบ)";
                worksheet.Range("A12:B12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Range("A12:B12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A12:B12").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("A12:B12").Style.Font.FontSize = 16;

                worksheet.Range("D12:E12").Merge().Value = "(ไม่รวมส่วนควบ)";
                worksheet.Range("D12:E12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Range("D12:E12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("D12:E12").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("D12:E12").Style.Font.FontSize = 16;

                // Row 13 shows monthly averages in the regular weight, unlike the bold rows 10 and
                // 11. average_per_month1 goes into B and average_per_month2 into F, the same
                // columns as the amounts above them.
                worksheet.Cell("A13").Value = "เฉลี่ยต่อเดือน";
                worksheet.Cell("A13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("A13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A13").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A13").Style.Font.FontSize = 16;

                // average_per_month1 is written as received and is not worked out from act_old1 or
                // act_old2 here.
                worksheet.Cell("B13").Value = personnel?.average_per_month1;
                worksheet.Cell("B13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("B13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("B13").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B13").Style.Font.FontSize = 16;
                worksheet.Cell("B13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                worksheet.Cell("C13").Value = "ลบ.";
                worksheet.Cell("C13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("C13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("C13").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C13").Style.Font.FontSize = 16;

                // E13 is right-aligned so that its label reads into the value in F13.
                worksheet.Cell("E13").Value = "เฉลี่ยต่อเดือน";
                worksheet.Cell("E13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("E13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("E13").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("E13").Style.Font.FontSize = 16;

                // average_per_month2 goes into F13, and like B13 it is not worked out here.
                worksheet.Cell("F13").Value = personnel?.average_per_month2;
                worksheet.Cell("F13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Cell("F13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("F13").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("F13").Style.Font.FontSize = 16;
                worksheet.Cell("F13").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

                // G13 closes the summary block. Nothing else is written before the header grid
                // that starts at row 14.
                worksheet.Cell("G13").Value = "ลบ.";
                worksheet.Cell("G13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("G13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("G13").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("G13").Style.Font.FontSize = 16;


                // Column A is 30 wide for labels and topics, columns B to D keep the default
                // width, columns E to P are 15 wide for numbers, and column Q is 30 wide as the
                // first column of the remarks area. A width applies to the whole column, so it
                // also affects the title rows.
                worksheet.Column(1).Width = 30;
                worksheet.Column(5).Width = 15;
                worksheet.Column(6).Width = 15;
                worksheet.Column(7).Width = 15;
                worksheet.Column(8).Width = 15;
                worksheet.Column(9).Width = 15;
                worksheet.Column(10).Width = 15;
                worksheet.Column(11).Width = 15;
                worksheet.Column(12).Width = 15;
                worksheet.Column(13).Width = 15;
                worksheet.Column(14).Width = 15;
                worksheet.Column(15).Width = 15;
                worksheet.Column(16).Width = 15;
                // Columns R to U, the rest of the remarks area, keep the default width.
                worksheet.Column(17).Width = 30;

                // row is the next free sheet row for detail items. It starts at 17 because the
                // header takes rows 14 to 16, and each item that is handled adds one. If the
                // header moves, this starting value has to move with it.
                int row = 17;

                // The header grid and detail rows are drawn only for a non-null body. With a null
                // body, the file holds just rows 1 to 13, and the cells that come from the body
                // are given null.
                if (personnel != null)
                {
                    //header
                    worksheet.Range("A14:D16").Merge().Value = "รายการ";
                    // A14:D16 merges three rows by four columns into one list header. It matches
                    // the A to D merge that every detail row uses for its topic.
                    worksheet.Range("A14:D16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("A14:D16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("A14:D16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("A14:D16").Style.Font.SetBold().Font.FontSize = 14;
                    // Each column group gets its own fill colour: the list block A:D, E:F, G:J,
                    // K:P and the remarks block Q:U. This colour shows which group a column
                    // belongs to. On a merged range, OutsideBorder draws only around the edge of
                    // the block.
                    worksheet.Range("A14:D16").Style.Fill.BackgroundColor = XLColor.FromArgb(252, 252, 214);
                    worksheet.Range("A14:D16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // The E:F group has a two-level header: the group title in row 14, a subtitle
                    // in row 15, and then a rate and budget pair in row 16. G:J and K:P repeat
                    // this three-level shape.
                    worksheet.Range("E14:F14").Merge().Value = "งปม. 2565";
                    worksheet.Range("E14:F14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("E14:F14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("E14:F14").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("E14:F14").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("E14:F14").Style.Fill.BackgroundColor = XLColor.FromArgb(226, 239, 218);
                    worksheet.Range("E14:F14").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // E15:F15 is the subtitle for the single rate and budget pair of this group.
                    worksheet.Range("E15:F15").Merge().Value = "พ.ร.บ.";
                    worksheet.Range("E15:F15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("E15:F15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("E15:F15").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("E15:F15").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("E15:F15").Style.Fill.BackgroundColor = XLColor.FromArgb(226, 239, 218);
                    worksheet.Range("E15:F15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // E16 heads the rate column, which detail rows fill from act_rate.
                    worksheet.Cell("E16").Value = "อัตรา";
                    worksheet.Cell("E16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("E16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("E16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("E16").Style.Font.SetBold().Font.FontSize = 14;
                    // WrapText lets a heading break onto a second line inside the 15-wide column
                    // instead of spilling over its neighbours.
                    worksheet.Cell("E16").Style.Alignment.WrapText = true;
                    worksheet.Cell("E16").Style.Fill.BackgroundColor = XLColor.FromArgb(226, 239, 218);
                    worksheet.Cell("E16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // F16 heads the budget column, which detail rows fill from act_budget.
                    worksheet.Cell("F16").Value = "งบประมาณ";
                    worksheet.Cell("F16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("F16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("F16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("F16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("F16").Style.Alignment.WrapText = true;
                    worksheet.Cell("F16").Style.Fill.BackgroundColor = XLColor.FromArgb(226, 239, 218);
                    worksheet.Cell("F16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // G:J spans four columns because it holds two rate and budget pairs: G:H is
                    // filled from request_rate and request_budget, and I:J from offer_request_rate
                    // and offer_request_budget.
                    worksheet.Range("G14:J14").Merge().Value = "งปม. 2566 (จ่ายจริง ต.ค.- ธ.ค. 64)";
                    worksheet.Range("G14:J14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("G14:J14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("G14:J14").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("G14:J14").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("G14:J14").Style.Fill.BackgroundColor = XLColor.FromArgb(221, 235, 247);
                    worksheet.Range("G14:J14").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // G15:H15 labels the first pair of this group.
                    worksheet.Range("G15:H15").Merge().Value = "คำขอ";
                    worksheet.Range("G15:H15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("G15:H15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("G15:H15").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("G15:H15").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("G15:H15").Style.Fill.BackgroundColor = XLColor.FromArgb(221, 235, 247);
                    worksheet.Range("G15:H15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // I15:J15 labels the second pair of this group.
                    worksheet.Range("I15:J15").Merge().Value = "ข้อเสนอ";
                    worksheet.Range("I15:J15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("I15:J15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("I15:J15").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("I15:J15").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("I15:J15").Style.Fill.BackgroundColor = XLColor.FromArgb(221, 235, 247);
                    worksheet.Range("I15:J15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // Row 16 headings across G to P alternate between rate and budget, so each
                    // pair reads left to right as rate then budget.
                    worksheet.Cell("G16").Value = "อัตรา";
                    worksheet.Cell("G16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("G16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("G16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("G16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("G16").Style.Alignment.WrapText = true;
                    worksheet.Cell("G16").Style.Fill.BackgroundColor = XLColor.FromArgb(221, 235, 247);
                    worksheet.Cell("G16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("H16").Value = "งบประมาณ";
                    worksheet.Cell("H16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("H16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("H16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("H16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("H16").Style.Alignment.WrapText = true;
                    worksheet.Cell("H16").Style.Fill.BackgroundColor = XLColor.FromArgb(221, 235, 247);
                    worksheet.Cell("H16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("I16").Value = "อัตรา";
                    worksheet.Cell("I16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("I16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("I16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("I16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("I16").Style.Alignment.WrapText = true;
                    worksheet.Cell("I16").Style.Fill.BackgroundColor = XLColor.FromArgb(221, 235, 247);
                    worksheet.Cell("I16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("J16").Value = "งบประมาณ";
                    worksheet.Cell("J16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("J16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("J16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("J16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("J16").Style.Alignment.WrapText = true;
                    worksheet.Cell("J16").Style.Fill.BackgroundColor = XLColor.FromArgb(221, 235, 247);
                    worksheet.Cell("J16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // K14:P14 spans six columns covering three years, each as a rate and budget
                    // pair: K:L comes from the mtef_*_year_1 values, M:N from year_2 and O:P from
                    // year_3. The year labels in row 15 are fixed text.
                    worksheet.Range("K14:P14").Merge().Value = "MTEF";
                    worksheet.Range("K14:P14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("K14:P14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("K14:P14").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("K14:P14").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("K14:P14").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Range("K14:P14").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // K15:L15 labels the first year of the three-year group.
                    worksheet.Range("K15:L15").Merge().Value = "2567";
                    worksheet.Range("K15:L15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("K15:L15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("K15:L15").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("K15:L15").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("K15:L15").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Range("K15:L15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // K16 heads the column for mtef_rate_year_1.
                    worksheet.Cell("K16").Value = "อัตรา";
                    worksheet.Cell("K16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("K16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("K16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("K16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("K16").Style.Alignment.WrapText = true;
                    worksheet.Cell("K16").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Cell("K16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("L16").Value = "งบประมาณ";
                    worksheet.Cell("L16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("L16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("L16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("L16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("L16").Style.Alignment.WrapText = true;
                    worksheet.Cell("L16").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Cell("L16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // M15:N15 labels the second year pair. It has the same fill colour as the
                    // other MTEF cells.
                    worksheet.Range("M15:N15").Merge().Value = "2568";
                    worksheet.Range("M15:N15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("M15:N15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("M15:N15").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("M15:N15").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("M15:N15").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Range("M15:N15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("M16").Value = "อัตรา";
                    worksheet.Cell("M16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("M16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("M16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("M16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("M16").Style.Alignment.WrapText = true;
                    worksheet.Cell("M16").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Cell("M16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("N16").Value = "งบประมาณ";
                    worksheet.Cell("N16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("N16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("N16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("N16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("N16").Style.Alignment.WrapText = true;
                    worksheet.Cell("N16").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Cell("N16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // O15:P15 labels the third year pair, and column P is the last numeric column.
                    worksheet.Range("O15:P15").Merge().Value = "2569";
                    worksheet.Range("O15:P15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("O15:P15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("O15:P15").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("O15:P15").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("O15:P15").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Range("O15:P15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("O16").Value = "อัตรา";
                    worksheet.Cell("O16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("O16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("O16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("O16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("O16").Style.Alignment.WrapText = true;
                    worksheet.Cell("O16").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Cell("O16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // P16 heads the column for mtef_budget_year_3. It is the last cell of row 16
                    // that belongs to a rate or budget pair.
                    worksheet.Cell("P16").Value = "งบประมาณ";
                    worksheet.Cell("P16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("P16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("P16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("P16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Cell("P16").Style.Alignment.WrapText = true;
                    worksheet.Cell("P16").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    worksheet.Cell("P16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // Q14:U16 merges five columns by three rows into the remarks header. Each
                    // detail row merges Q:U, which is columns 17 to 21, to hold its remark text.
                    worksheet.Range("Q14:U16").Merge().Value = "คำชี้แจง";
                    worksheet.Range("Q14:U16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("Q14:U16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("Q14:U16").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("Q14:U16").Style.Font.SetBold().Font.FontSize = 14;
                    worksheet.Range("Q14:U16").Style.Fill.BackgroundColor = XLColor.FromArgb(252, 228, 214);
                    // This is the last header cell. Everything below row 16 is written by the
                    // loop.
                    worksheet.Range("Q14:U16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    //List
                    foreach (var i in personnel.set_personnel_budget_permanent_details)
                    {
                        // The three ifs are separate checks, but topic_type holds a single value,
                        // so at most one branch runs for each item. Any value other than 1, 2 or 3
                        // writes nothing and does not advance row, so it leaves no blank line. For
                        // example, the types [1,2,3,3,9,2] fill rows 17 to 21 and leave row at 22.
                        if (i.topic_type == 1) //topic_type 1 = หัวข้อ   2 = content   3 = children of content
                        {
                            // A type 1 heading writes only its topic into A:D. Columns E to P get
                            // borders but no values.
                            worksheet.Range(
                                worksheet.Cell(row, 1),
                                worksheet.Cell(row, 4)
                            ).Merge().Value = i.topic;
                            // Q:U is merged here with no value, so the remarks area keeps the same
                            // merged shape all the way down the list.
                            worksheet.Range(
                                worksheet.Cell(row, 17),
                                worksheet.Cell(row, 21)
                            ).Merge();
                            worksheet.Range(
                               worksheet.Cell(row, 1),
                               worksheet.Cell(row, 4)
                           ).Style.Font.FontName = "TH SarabunPSK";
                            // Headings are bold at size 16, larger than the size 14 used for type
                            // 2 and type 3 items.
                            worksheet.Range(
                                worksheet.Cell(row, 1),
                                worksheet.Cell(row, 4)
                            ).Style.Font.SetBold().Font.FontSize = 16;
                            // WrapText on the merged topic lets a long heading break onto more
                            // lines within A:D instead of being cut off.
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 4)
                            ).Style.Alignment.WrapText = true;
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 4)
                            ).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            // This range border outlines A through F. The single-cell borders that
                            // follow then draw the inner lines for E to P, so the grid stays
                            // complete even where a cell is empty.
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 6)
                            ).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 4)
                            ).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            // Every number cell gets its own box, so that heading rows show the
                            // same grid as content rows.
                            worksheet.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            // The remarks block is outlined as one merged area, not cell by cell.
                            worksheet.Range(
                              worksheet.Cell(row, 17),
                              worksheet.Cell(row, 21)
                            ).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // Moving row on after the item is drawn stops the next item from
                            // writing over this one.
                            row++;
                        }

                        // Type 2 content rows fill all twelve number cells from E to P in a fixed
                        // order: act, request, offer, then the three MTEF years, each as rate then
                        // budget. This order has to match the headings in rows 15 and 16.
                        if (i.topic_type == 2)
                        {
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 4)
                            ).Merge().Value = i.topic;
                            // The values are written exactly as they come in each detail item,
                            // with no sums or conversions in this method.
                            worksheet.Cell(row, 5).Value = i.act_rate;
                            worksheet.Cell(row, 6).Value = i.act_budget;
                            worksheet.Cell(row, 7).Value = i.request_rate;
                            worksheet.Cell(row, 8).Value = i.request_budget;
                            worksheet.Cell(row, 9).Value = i.offer_request_rate;
                            worksheet.Cell(row, 10).Value = i.offer_request_budget;
                            worksheet.Cell(row, 11).Value = i.mtef_rate_year_1;
                            worksheet.Cell(row, 12).Value = i.mtef_budget_year_1;
                            worksheet.Cell(row, 13).Value = i.mtef_rate_year_2;
                            worksheet.Cell(row, 14).Value = i.mtef_budget_year_2;
                            worksheet.Cell(row, 15).Value = i.mtef_rate_year_3;
                            worksheet.Cell(row, 16).Value = i.mtef_budget_year_3;
                            // The remark goes into the merged Q:U block of the same row, which
                            // matches the remarks header above.
                            worksheet.Range(
                              worksheet.Cell(row, 17),
                              worksheet.Cell(row, 21)
                            ).Merge().Value = i.remark;
                            worksheet.Range(
                               worksheet.Cell(row, 1),
                               worksheet.Cell(row, 4)
                           ).Style.Font.FontName = "TH SarabunPSK";
                            // Content topics are bold at size 14, which puts them between headings
                            // and child rows in weight.
                            worksheet.Range(
                                worksheet.Cell(row, 1),
                                worksheet.Cell(row, 4)
                            ).Style.Font.SetBold().Font.FontSize = 14;
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 4)
                            ).Style.Alignment.WrapText = true;
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 4)
                            ).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            // The format "#,#0" groups thousands with commas and shows no
                            // decimals. For example, 1234567.6 displays as 1,234,568. In this row
                            // it is set on columns E through L.
                            worksheet.Range(
                              worksheet.Cell(row, 5),
                              worksheet.Cell(row, 12)
                            ).Style.NumberFormat.SetFormat("#,#0");
                            worksheet.Range(
                                worksheet.Cell(row, 1),
                                worksheet.Cell(row, 6)
                            ).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Range(
                                worksheet.Cell(row, 1),
                                worksheet.Cell(row, 4)
                            ).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            // Numbers are right-aligned so that their digits line up down each
                            // column. Topics and remarks are left-aligned.
                            worksheet.Range(
                                worksheet.Cell(row, 5),
                                worksheet.Cell(row, 16)
                            ).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Range(
                                worksheet.Cell(row, 17),
                                worksheet.Cell(row, 21)
                            ).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            // These per-cell boxes are the same as the ones in the type 1 branch,
                            // so content rows and heading rows share one grid.
                            worksheet.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Range(
                              worksheet.Cell(row, 17),
                              worksheet.Cell(row, 21)
                            ).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            // This advances row to the next free line, as the type 1 branch does.
                            row++;
                        }

                        // Type 3 child rows use the same twelve-column layout as type 2. The
                        // difference is that the topic is indented with four leading spaces and is
                        // not bold.
                        if (i.topic_type == 3)
                        {
                            // The four spaces are real characters in the cell value, so the indent
                            // is part of the cell text and is kept if the cell is copied or read
                            // by other software.
                            worksheet.Range(
                             worksheet.Cell(row, 1),
                             worksheet.Cell(row, 4)
                           ).Merge().Value = "    " + i.topic;
                            // Each child row fills columns E to P in the same order as type 2
                            // rows, so its figures sit under the matching headings.
                            worksheet.Cell(row, 5).Value = i.act_rate;
                            worksheet.Cell(row, 6).Value = i.act_budget;
                            worksheet.Cell(row, 7).Value = i.request_rate;
                            worksheet.Cell(row, 8).Value = i.request_budget;
                            worksheet.Cell(row, 9).Value = i.offer_request_rate;
                            worksheet.Cell(row, 10).Value = i.offer_request_budget;
                            worksheet.Cell(row, 11).Value = i.mtef_rate_year_1;
                            worksheet.Cell(row, 12).Value = i.mtef_budget_year_1;
                            worksheet.Cell(row, 13).Value = i.mtef_rate_year_2;
                            worksheet.Cell(row, 14).Value = i.mtef_budget_year_2;
                            worksheet.Cell(row, 15).Value = i.mtef_rate_year_3;
                            worksheet.Cell(row, 16).Value = i.mtef_budget_year_3;
                            worksheet.Range(
                              worksheet.Cell(row, 17),
                              worksheet.Cell(row, 21)
                            ).Merge().Value = i.remark;
                            worksheet.Range(
                               worksheet.Cell(row, 1),
                               worksheet.Cell(row, 4)
                           ).Style.Font.FontName = "TH SarabunPSK";
                            // Only the size is set here, with no SetBold, and that is what makes
                            // child rows look lighter than their type 2 parent rows.
                            worksheet.Range(
                                worksheet.Cell(row, 1),
                                worksheet.Cell(row, 4)
                            ).Style.Font.FontSize = 14;
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 4)
                            ).Style.Alignment.WrapText = true;
                            worksheet.Range(
                              worksheet.Cell(row, 1),
                              worksheet.Cell(row, 4)
                            ).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            // Child rows get the same "#,#0" format on E to L as content rows, so
                            // figures shown in one column look alike.
                            worksheet.Range(
                              worksheet.Cell(row, 5),
                              worksheet.Cell(row, 12)
                            ).Style.NumberFormat.SetFormat("#,#0");
                            worksheet.Range(
                                worksheet.Cell(row, 1),
                                worksheet.Cell(row, 6)
                            ).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Range(
                                worksheet.Cell(row, 1),
                                worksheet.Cell(row, 4)
                            ).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            // Right alignment of E to P matches the type 2 branch, keeping the
                            // digits of parent and child rows lined up.
                            worksheet.Range(
                                worksheet.Cell(row, 5),
                                worksheet.Cell(row, 16)
                            ).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Range(
                                worksheet.Cell(row, 17),
                                worksheet.Cell(row, 21)
                            ).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            // The remarks block is outlined as a merged area, the same as in the
                            // other two branches.
                            worksheet.Range(
                              worksheet.Cell(row, 17),
                              worksheet.Cell(row, 21)
                            ).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            // This is the last step for a child item. The loop then moves on to
                            // the next detail in list order.
                            row++;
                        }
                    }
                }

                // Saving into a MemoryStream keeps the file off disk. ToArray copies the buffered
                // bytes, so the response does not depend on the stream after this using block
                // disposes it.
                using (var stream = new MemoryStream())
                {
                    // SaveAs writes the whole workbook in .xlsx format, so any change to a cell
                    // has to happen before this call.
                    workbook.SaveAs(stream);
                    // content holds the complete file, and it is the only thing passed on to the
                    // response.
                    var content = stream.ToArray();

                    // DateTime.Now gives the server's local time. The format "yyyyMMddHHmmss"
                    // turns it into fourteen digits from year down to second, so two requests in
                    // the same second get the same file name.
                    string time = DateTime.Now.ToString("yyyyMMddHHmmss");

                    // Controller.File builds a file result from the bytes, using the standard
                    // .xlsx MIME type and a download name of the form
                    // set_personnel_budget_permanent_ followed by the fourteen digits and .xlsx.
                    return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "set_personnel_budget_permanent_" + time + ".xlsx");

                }
            }
        }
    }
}
