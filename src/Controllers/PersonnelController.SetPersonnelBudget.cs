/*
 * Builds a one-sheet Excel workbook in memory from the posted budget model and returns it to the
 * client as an .xlsx download. The action first writes a fixed-position summary block (title,
 * ministry, organization, totals and two comparison rows) using null-conditional reads, so a
 * missing body still yields a sheet with blank values. Only when the body is present does it draw
 * the three-row column header and one row per detail item, starting at row 18 and moving down with
 * a running row counter. Each cell's font, size, alignment, border and number format is set one by
 * one, because no shared style object is reused. The finished workbook is saved to a memory
 * stream, and its bytes go out as the response with a timestamped file name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System.IO;
using FastReport;
using braberio.Models;
using Microsoft.AspNetCore.Mvc.ViewFeatures.Buffers;
using Swashbuckle.AspNetCore.Annotations;
using ClosedXML;
using ClosedXML.Excel;
using braberio.Models.Personnel;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        #region Personnel
        /// <summary>
        /// These attributes register the action as a POST under the reports route and put it in the
        /// "reports" API explorer group; the Thai summary text is what the generated API
        /// documentation shows for this operation.
        /// </summary>
        [SwaggerOperation(
             Summary = "ค่าตอบแทนพนักงานราชการ"
         )]
        [HttpPost]
        [Route("reports/set_personnel_budget/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSetPersonBudgetReport([FromRoute] string type, [FromBody] set_personnel_budget personnel)
        {
            // The workbook lives only for this request; nothing is written to disk, and its
            // contents become the response bytes at the end of the method.
            var wb = new XLWorkbook();
            // Excel caps sheet names at 31 characters and forbids some symbols, and ClosedXML
            // enforces this when the sheet is added, so any edit to this literal must keep within
            // those limits.
            var ws = wb.Worksheets.Add("6.1ค่าตอบแทนพนักงานราชการ");

            // The title is merged across A:S, which is 19 columns and the same width as the detail
            // table below. When personnel is null, string concatenation treats the null as empty,
            // so only the fixed text is shown with no year after it.
            ws.Range("A1:S1").Merge().Value = "การตั้งงบประมาณค่าใช้จ่ายบุคลากร ของพนักงานราชการ  ปีงบประมาณ พ.ศ. " + personnel?.academic_year_name_th;
            // Styles for the merged title are set on A1 because a merged range shows the top-left
            // cell's content; wrapping lets a long title break inside the merged width instead of
            // being cut off.
            ws.Cell("A1").Style.Alignment.WrapText = true;
            ws.Range("A1:S1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A1:S1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Every block repeats font name, size and weight on its own cells. A cell not styled
            // this way falls back to the workbook's default font, so new cells need the same three
            // settings to match.
            ws.Cell("A1").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A1").Style.Font.FontSize = 16;
            ws.Cell("A1").Style.Font.Bold = true;

            // Rows 4 and 5 follow one pattern: a bold, right-aligned label in column A and a value
            // merged over B:F whose dotted bottom border draws a fill-in line under the text.
            ws.Cell("A4").Value = "กระทรวง : ";
            ws.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A4").Style.Font.FontSize = 16;
            ws.Cell("A4").Style.Font.Bold = true;

            // The ministry name comes straight from the body; with a null body the merged cell is
            // left without a value but still gets its dotted underline.
            ws.Range("B4:F4").Merge().Value = personnel?.ministry_name_th;
            ws.Range("B4:F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Range("B4:F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("B4").Style.Font.FontSize = 16;
            ws.Range("B4:F4").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            ws.Cell("A5").Value = "หน่วยงาน : ";
            ws.Cell("A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A5").Style.Font.FontSize = 16;
            ws.Cell("A5").Style.Font.Bold = true;

            // The organization value is a fixed literal, not read from the request, so every
            // export shows the same text here whatever the body holds.
            ws.Range("B5:F5").Merge().Value = "สถาบันตัวอย่าง";
            ws.Range("B5:F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Range("B5:F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("B5").Style.Font.FontSize = 16;
            ws.Range("B5:F5").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            // Row 8 is the overall summary line: a bold, underlined label in A, a count label in D
            // with its value merged over E:F, a budget label in H with its value merged over I:J,
            // and unit text in K.
            ws.Cell("A8").Value = "สรุป เสนอตั้งงบประมาณ";
            ws.Cell("A8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("A8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A8").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A8").Style.Font.FontSize = 16;
            ws.Cell("A8").Style.Font.Bold = true;
            ws.Cell("A8").Style.Font.Underline = XLFontUnderlineValues.Single; ;

            ws.Cell("D8").Value = "จำนวน";
            ws.Cell("D8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("D8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("D8").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("D8").Style.Font.FontSize = 16;
            ws.Cell("D8").Style.Font.Bold = true;

            // The count in E8:F8 gets no number format, so it is shown as supplied, unlike the
            // budget in I8:J8, which gets four decimals.
            ws.Range("E8:F8").Merge().Value = personnel?.act_old1;
            ws.Range("E8:F8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Range("E8:F8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("E8:F8").Style.Font.FontName = "TH SarabunPSK";
            ws.Range("E8:F8").Style.Font.FontSize = 16;
            ws.Range("E8:F8").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            ws.Cell("H8").Value = "งบประมาณ";
            ws.Cell("H8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("H8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("H8").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("H8").Style.Font.FontSize = 16;
            ws.Cell("H8").Style.Font.Bold = true;

            ws.Range("I8:J8").Merge().Value = personnel?.act_old2;
            // "#,##0.0000" adds thousands separators and always shows four decimals: 1234.5
            // appears as 1,234.5000 and 0 as 0.0000. Only the display changes; the stored value
            // keeps full precision. The same format is used for every money figure on the sheet.
            ws.Range("I8:J8").Style.NumberFormat.Format = "#,##0.0000";
            ws.Range("I8:J8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Range("I8:J8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("I8:J8").Style.Font.FontName = "TH SarabunPSK";
            ws.Range("I8:J8").Style.Font.FontSize = 16;
            ws.Range("I8:J8").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            // The unit text is left-aligned in K so it reads right after the right-aligned figure
            // that ends at column J.
            ws.Cell("K8").Value = "ล้านบาท (รวมส่วนควบและค่าใช้จ่ายตามสิทธิ)";
            ws.Cell("K8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("K8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("K8").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("K8").Style.Font.FontSize = 16;
            ws.Cell("K8").Style.Font.Bold = true;

            ws.Cell("A9").Value = "ประกอบด้วย";
            ws.Cell("A9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("A9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A9").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A9").Style.Font.FontSize = 16;
            ws.Cell("A9").Style.Font.Bold = true;

            // Row 10 repeats row 8's layout and reads the same two fields, act_old1 and act_old2;
            // only the label merged over A10:C10 and the unit text in K10 differ. The two rows
            // therefore always show identical numbers.
            ws.Range("A10:C10").Merge().Value = "ส่วนที่ 1 แบบคำนวณค่าตอบแทนพนักงานราชการ";
            ws.Range("A10:C10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Range("A10:C10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("A10:C10").Style.Font.FontName = "TH SarabunPSK";
            // SetBold() returns the font object, which lets FontSize be set in the same statement;
            // the resulting style is bold at size 16.
            ws.Range("A10:C10").Style.Font.SetBold().Font.FontSize = 16;
            ws.Range("A10:C10").Style.Font.Underline = XLFontUnderlineValues.Single;

            ws.Cell("D10").Value = "จำนวน";
            ws.Cell("D10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("D10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("D10").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("D10").Style.Font.FontSize = 16;
            ws.Cell("D10").Style.Font.Bold = true;

            ws.Range("E10:F10").Merge().Value = personnel?.act_old1;
            ws.Range("E10:F10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Range("E10:F10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("E10:F10").Style.Font.FontName = "TH SarabunPSK";
            ws.Range("E10:F10").Style.Font.FontSize = 16;
            ws.Range("E10:F10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            ws.Cell("H10").Value = "งบประมาณ";
            ws.Cell("H10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("H10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("H10").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("H10").Style.Font.FontSize = 16;
            ws.Cell("H10").Style.Font.Bold = true;

            ws.Range("I10:J10").Merge().Value = personnel?.act_old2;
            ws.Range("I10:J10").Style.NumberFormat.Format = "#,##0.0000";
            ws.Range("I10:J10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Range("I10:J10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("I10:J10").Style.Font.FontName = "TH SarabunPSK";
            ws.Range("I10:J10").Style.Font.FontSize = 16;
            ws.Range("I10:J10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            ws.Cell("K10").Value = "ล้านบาท (ไม่รวมส่วนควบ)";
            ws.Cell("K10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("K10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("K10").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("K10").Style.Font.FontSize = 16;
            ws.Cell("K10").Style.Font.Bold = true;

            // Rows 12 and 13 share one layout: a year label in A, a budget in B, a unit in C, a
            // label in D, an amount in F, a unit in G, a label in H, a percentage in I, a label in
            // J, a remaining amount in K, a unit in L, a label in M and a percentage in N. Column
            // E is left empty, so D's label text can spill into it.
            ws.Cell("A12").Value = "พรบ.ปี " + personnel?.year1;
            ws.Cell("A12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("A12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A12").Style.Font.FontSize = 16;
            ws.Cell("A12").Style.Font.Bold = true;

            // budget1 is assigned as given; the four-decimal format set next only affects how the
            // cell looks if the value lands in it as a number.
            ws.Cell("B12").Value = personnel?.budget1;
            ws.Cell("B12").Style.NumberFormat.Format = "#,##0.0000";
            ws.Cell("B12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("B12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("B12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("B12").Style.Font.FontSize = 16;
            ws.Cell("B12").Style.Font.Bold = true;

            ws.Cell("C12").Value = "ลบ.";
            ws.Cell("C12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("C12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("C12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("C12").Style.Font.FontSize = 16;
            ws.Cell("C12").Style.Font.Bold = true;

            // The year is appended to the label text; with a null body this becomes only the fixed
            // prefix, as for the other concatenated labels.
            ws.Cell("D12").Value = "เบิกจ่ายปี งปม." + personnel?.year1;
            ws.Cell("D12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("D12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("D12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("D12").Style.Font.FontSize = 16;
            ws.Cell("D12").Style.Font.Bold = true;

            ws.Cell("F12").Value = personnel?.disbursement_year_act_old1;
            ws.Cell("F12").Style.NumberFormat.Format = "#,##0.0000";
            ws.Cell("F12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("F12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("F12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F12").Style.Font.FontSize = 16;
            ws.Cell("F12").Style.Font.Bold = true;

            ws.Cell("G12").Value = "ลบ.";
            ws.Cell("G12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("G12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("G12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("G12").Style.Font.FontSize = 16;
            ws.Cell("G12").Style.Font.Bold = true;

            ws.Cell("H12").Value = "คิดเป็นร้อยละ";
            ws.Cell("H12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("H12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("H12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("H12").Style.Font.FontSize = 16;
            ws.Cell("H12").Style.Font.Bold = true;

            // The percentage cells get no number format and are left-aligned, so the value appears
            // exactly as supplied: 85.5 shows as 85.5, and nothing here multiplies by 100 or
            // appends a percent sign.
            ws.Cell("I12").Value = personnel?.disbursement_year_act_old1_percent;
            ws.Cell("I12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("I12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("I12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("I12").Style.Font.FontSize = 16;
            ws.Cell("I12").Style.Font.Bold = true;

            ws.Cell("J12").Value = "คงเหลือ";
            ws.Cell("J12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("J12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("J12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("J12").Style.Font.FontSize = 16;
            ws.Cell("J12").Style.Font.Bold = true;

            // The remaining amount for year1 uses the same four-decimal format as the other money
            // cells, so it lines up with B12 and F12.
            ws.Cell("K12").Value = personnel?.remaining_act_old1;
            ws.Cell("K12").Style.NumberFormat.Format = "#,##0.0000";
            ws.Cell("K12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("K12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("K12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("K12").Style.Font.FontSize = 16;
            ws.Cell("K12").Style.Font.Bold = true;

            ws.Cell("L12").Value = "ลบ.";
            ws.Cell("L12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("L12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("L12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("L12").Style.Font.FontSize = 16;
            ws.Cell("L12").Style.Font.Bold = true;

            ws.Cell("M12").Value = "คิดเป็นร้อยละ";
            ws.Cell("M12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("M12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("M12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("M12").Style.Font.FontSize = 16;
            ws.Cell("M12").Style.Font.Bold = true;

            ws.Cell("N12").Value = personnel?.remaining_act_old1_percent;
            ws.Cell("N12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("N12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("N12").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("N12").Style.Font.FontSize = 16;
            ws.Cell("N12").Style.Font.Bold = true;

            // Row 13 mirrors row 12 for year2, with the paid-to-date figures and
            // remaining_act_old2 in the slots that row 12 fills from the year1 disbursement.
            ws.Cell("A13").Value = "พรบ.ปี " + personnel?.year2;
            ws.Cell("A13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("A13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A13").Style.Font.FontSize = 16;
            ws.Cell("A13").Style.Font.Bold = true;

            ws.Cell("B13").Value = personnel?.budget2;
            ws.Cell("B13").Style.NumberFormat.Format = "#,##0.0000";
            ws.Cell("B13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("B13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("B13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("B13").Style.Font.FontSize = 16;
            ws.Cell("B13").Style.Font.Bold = true;

            ws.Cell("C13").Value = "ลบ.";
            ws.Cell("C13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("C13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("C13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("C13").Style.Font.FontSize = 16;
            ws.Cell("C13").Style.Font.Bold = true;

            // actually_paid_month is also built into the G15 table header, so the month in this
            // label and the month in the header always come from the same field.
            ws.Cell("D13").Value = "จ่ายจริง " + personnel?.actually_paid_month;
            ws.Cell("D13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("D13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("D13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("D13").Style.Font.FontSize = 16;
            ws.Cell("D13").Style.Font.Bold = true;

            ws.Cell("F13").Value = personnel?.actually_paid;
            ws.Cell("F13").Style.NumberFormat.Format = "#,##0.0000";
            ws.Cell("F13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("F13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("F13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F13").Style.Font.FontSize = 16;
            ws.Cell("F13").Style.Font.Bold = true;

            ws.Cell("G13").Value = "ลบ.";
            ws.Cell("G13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("G13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("G13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("G13").Style.Font.FontSize = 16;
            ws.Cell("G13").Style.Font.Bold = true;

            ws.Cell("H13").Value = "คิดเป็นร้อยละ";
            ws.Cell("H13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("H13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("H13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("H13").Style.Font.FontSize = 16;
            ws.Cell("H13").Style.Font.Bold = true;

            ws.Cell("I13").Value = personnel?.actually_paid_percent;
            ws.Cell("I13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("I13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("I13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("I13").Style.Font.FontSize = 16;
            ws.Cell("I13").Style.Font.Bold = true;

            ws.Cell("J13").Value = "คงเหลือ";
            ws.Cell("J13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("J13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("J13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("J13").Style.Font.FontSize = 16;
            ws.Cell("J13").Style.Font.Bold = true;

            ws.Cell("K13").Value = personnel?.remaining_act_old2;
            ws.Cell("K13").Style.NumberFormat.Format = "#,##0.0000";
            ws.Cell("K13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("K13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("K13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("K13").Style.Font.FontSize = 16;
            ws.Cell("K13").Style.Font.Bold = true;

            ws.Cell("L13").Value = "ลบ.";
            ws.Cell("L13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("L13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("L13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("L13").Style.Font.FontSize = 16;
            ws.Cell("L13").Style.Font.Bold = true;

            ws.Cell("M13").Value = "คิดเป็นร้อยละ";
            ws.Cell("M13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("M13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("M13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("M13").Style.Font.FontSize = 16;
            ws.Cell("M13").Style.Font.Bold = true;

            ws.Cell("N13").Value = personnel?.remaining_act_old2_percent;
            ws.Cell("N13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("N13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("N13").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("N13").Style.Font.FontSize = 16;
            ws.Cell("N13").Style.Font.Bold = true;

            // Row 14 gives figures that exclude salary add-ons, placed under columns B and F of
            // the rows above. Unlike rows 12 and 13, none of its cells are bold.
            ws.Cell("A14").Value = "(ไม่รวมส่วนควบเงินเดือน)";
            ws.Cell("A14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("A14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A14").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A14").Style.Font.FontSize = 16;
            // not_include_salary1 sits in B, under the year1 budget in B12, and
            // not_include_salary2 goes in F; both use the four-decimal format.
            ws.Cell("B14").Value = personnel?.not_include_salary1;
            ws.Cell("B14").Style.NumberFormat.Format = "#,##0.0000";
            ws.Cell("B14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("B14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("B14").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("B14").Style.Font.FontSize = 16;

            ws.Cell("C14").Value = "ลบ.";
            ws.Cell("C14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("C14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("C14").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("C14").Style.Font.FontSize = 16;

            ws.Cell("D14").Value = "(ไม่รวมส่วนควบเงินเดือน)";
            ws.Cell("D14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("D14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("D14").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("D14").Style.Font.FontSize = 16;
            ws.Cell("F14").Value = personnel?.not_include_salary2;
            ws.Cell("F14").Style.NumberFormat.Format = "#,##0.0000";
            ws.Cell("F14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("F14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("F14").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F14").Style.Font.FontSize = 16;

            ws.Cell("G14").Value = "ลบ.";
            ws.Cell("G14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            ws.Cell("G14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("G14").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("G14").Style.Font.FontSize = 16;

            // The unit note sits in S, the last table column, and is right-aligned so its text
            // ends at the table's right edge.
            ws.Cell("S14").Value = "หน่วย : ล้านบาท (ทศนิยม 4 ตำแหน่ง)";
            ws.Cell("S14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("S14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("S14").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("S14").Style.Font.SetBold().Font.FontSize = 16;

            // Widths are in Excel character units. Column A is 30 wide because it starts the A:D
            // topic merge, B through P are 12 each for the figures, and Q is 40 because it starts
            // the Q:S remark merge. R and S keep the default width.
            ws.Column(1).Width = 30;
            ws.Column(2).Width = 12;
            ws.Column(3).Width = 12;
            ws.Column(4).Width = 12;
            ws.Column(5).Width = 12;
            ws.Column(6).Width = 12;
            ws.Column(7).Width = 12;
            ws.Column(8).Width = 12;
            ws.Column(9).Width = 12;
            ws.Column(10).Width = 12;
            ws.Column(11).Width = 12;
            ws.Column(12).Width = 12;
            ws.Column(13).Width = 12;
            ws.Column(14).Width = 12;
            ws.Column(15).Width = 12;
            ws.Column(16).Width = 12;
            ws.Column(17).Width = 40;

            // Row 18 is the first row under the header block in rows 15–17. Each detail row that
            // is written adds one, so three written items fill rows 18, 19 and 20.
            int rowIndex = 18;
            // The table header and detail rows are drawn only for a non-null body; otherwise the
            // sheet has just the top section. Inside this block personnel is read without ?.
            // because it is known to be non-null.
            if (personnel != null)
            {
                // The header grid is A:D for the item label, E:F for the act year, G:J for the
                // request and offer, K:P for three forward years, and Q:S for the explanation.
                // Each two-column pair lines up with a rate/budget pair in the detail rows,
                // columns 5 through 16.
                ws.Range("A15:D17").Merge().Value = "รายการ";
                ws.Range("A15:D17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("A15:D17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("A15:D17").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("A15:D17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("A15:D17").Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Range("A15:D17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                // year_table1 is appended to the label over the E:F pair, which holds act_rate and
                // act_budget in the detail rows.
                ws.Range("E15:F15").Merge().Value = "งปม. " + personnel.year_table1;
                ws.Range("E15:F15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("E15:F15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("E15:F15").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("E15:F15").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("E15:F15").Style.Fill.BackgroundColor = XLColor.LightGreen;
                ws.Range("E15:F15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                // Rows 16 and 17 under E:F split the group into a merged sub-heading and then one
                // label per column, all in the same light green fill.
                ws.Range("E16:F16").Merge().Value = "พ.ร.บ.";
                ws.Range("E16:F16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("E16:F16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("E16:F16").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("E16:F16").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("E16:F16").Style.Fill.BackgroundColor = XLColor.LightGreen;
                ws.Range("E16:F16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                // Row 17 repeats two labels across each pair: the first over the column filled
                // from a *_rate field and the second over the column filled from a *_budget field.
                ws.Cell("E17").Value = "อัตรา";
                ws.Cell("E17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("E17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("E17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("E17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("E17").Style.Fill.BackgroundColor = XLColor.LightGreen;
                ws.Cell("E17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Cell("F17").Value = "งบประมาณ";
                ws.Cell("F17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("F17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("F17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("F17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("F17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("F17").Style.Fill.BackgroundColor = XLColor.LightGreen;


                // The blue group's header joins year_table2 and actually_paid_month into one
                // string; a null part adds nothing to the text.
                ws.Range("G15:J15").Merge().Value = "งปม. " + personnel.year_table2 + "(จ่ายจริง " + personnel.actually_paid_month + ")";
                ws.Range("G15:J15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("G15:J15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("G15:J15").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("G15:J15").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("G15:J15").Style.Fill.BackgroundColor = XLColor.LightBlue;
                ws.Range("G15:J15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                // G:H stands over request_rate and request_budget, and I:J over offer_rate and
                // offer_budget, matching columns 7–10 of each detail row.
                ws.Range("G16:H16").Merge().Value = "คำขอ";
                ws.Range("G16:H16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("G16:H16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("G16:H16").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("G16:H16").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("G16:H16").Style.Fill.BackgroundColor = XLColor.LightBlue;
                ws.Range("G16:H16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("I16:J16").Merge().Value = "ข้อเสนอ";
                ws.Range("I16:J16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("I16:J16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("I16:J16").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("I16:J16").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("I16:J16").Style.Fill.BackgroundColor = XLColor.LightBlue;
                ws.Range("I16:J16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Cell("G17").Value = "อัตรา";
                ws.Cell("G17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("G17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("G17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("G17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("G17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("G17").Style.Fill.BackgroundColor = XLColor.LightBlue;

                ws.Cell("H17").Value = "งบประมาณ";
                ws.Cell("H17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("H17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("H17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("H17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("H17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("H17").Style.Fill.BackgroundColor = XLColor.LightBlue;

                ws.Cell("I17").Value = "อัตรา";
                ws.Cell("I17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("I17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("I17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("I17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("I17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("I17").Style.Fill.BackgroundColor = XLColor.LightBlue;

                ws.Cell("J17").Value = "งบประมาณ";
                ws.Cell("J17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("J17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("J17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("J17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("J17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("J17").Style.Fill.BackgroundColor = XLColor.LightBlue;


                // This literal spans K:P, six columns, covering three yearly rate/budget pairs.
                ws.Range("K15:P15").Merge().Value = "MTEF";
                ws.Range("K15:P15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("K15:P15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("K15:P15").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("K15:P15").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("K15:P15").Style.Fill.BackgroundColor = XLColor.LightYellow;
                ws.Range("K15:P15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                // year_table3, year_table4 and year_table5 head the pairs filled from the year1_,
                // year2_ and year3_ detail fields; the values are assigned to the merged cells
                // without any text added.
                ws.Range("K16:L16").Merge().Value = personnel.year_table3; ;
                ws.Range("K16:L16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("K16:L16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("K16:L16").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("K16:L16").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("K16:L16").Style.Fill.BackgroundColor = XLColor.LightYellow;
                ws.Range("K16:L16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("M16:N16").Merge().Value = personnel.year_table4; ;
                ws.Range("M16:N16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("M16:N16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("M16:N16").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("M16:N16").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("M16:N16").Style.Fill.BackgroundColor = XLColor.LightYellow;
                ws.Range("M16:N16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("O16:P16").Merge().Value = personnel.year_table5; ;
                ws.Range("O16:P16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("O16:P16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("O16:P16").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("O16:P16").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("O16:P16").Style.Fill.BackgroundColor = XLColor.LightYellow;
                ws.Range("O16:P16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Cell("K17").Value = "อัตรา";
                ws.Cell("K17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("K17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("K17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("K17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("K17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("K17").Style.Fill.BackgroundColor = XLColor.LightYellow;
                ws.Cell("L17").Value = "งบประมาณ";
                ws.Cell("L17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("L17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("L17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("L17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("L17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("L17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                ws.Cell("M17").Value = "อัตรา";
                ws.Cell("M17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("M17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("M17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("M17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("M17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("M17").Style.Fill.BackgroundColor = XLColor.LightYellow;
                ws.Cell("N17").Value = "งบประมาณ";
                ws.Cell("N17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("N17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("N17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("N17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("N17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("N17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                ws.Cell("O17").Value = "อัตรา";
                ws.Cell("O17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("O17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("O17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("O17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("O17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("O17").Style.Fill.BackgroundColor = XLColor.LightYellow;
                ws.Cell("P17").Value = "งบประมาณ";
                ws.Cell("P17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("P17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("P17").Style.Font.FontName = "TH SarabunPSK";
                ws.Cell("P17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Cell("P17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("P17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                // The explanation heading is merged over Q15:S17, the same three columns that each
                // detail row merges for its remark.
                ws.Range("Q15:S17").Merge().Value = "คำชี้แจง";
                ws.Range("Q15:S17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("Q15:S17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("Q15:S17").Style.Font.FontName = "TH SarabunPSK";
                ws.Range("Q15:S17").Style.Font.SetBold().Font.FontSize = 16;
                ws.Range("Q15:S17").Style.Fill.BackgroundColor = XLColor.Orange;
                ws.Range("Q15:S17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Items are written in collection order, so the order of
                // set_personnel_budget_details is the order of rows on the sheet. The collection
                // must be non-null when the body is present, because foreach dereferences it.
                foreach (t_set_personnel_budget_detail list in personnel.set_personnel_budget_details)
                {
                    // The two branches write the same values and borders. In this branch columns A
                    // through Q are bold, so the topic text is bold. An item whose is_bold equals
                    // neither true nor false matches no branch, writes nothing and does not
                    // advance rowIndex, so no blank row is left.
                    if (list.is_bold == true)
                    {
                        // The topic is merged over A:D on each row, so only column A's value and
                        // style are visible across those four columns.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 4)).Merge().Value = list.topic;

                        // Columns 5 to 16 take the six rate/budget pairs in header order: act,
                        // request, offer, then year1, year2 and year3.
                        ws.Cell(rowIndex, 5).Value = list.act_rate;
                        ws.Cell(rowIndex, 6).Value = list.act_budget;
                        ws.Cell(rowIndex, 7).Value = list.request_rate;
                        ws.Cell(rowIndex, 8).Value = list.request_budget;
                        ws.Cell(rowIndex, 9).Value = list.offer_rate;
                        ws.Cell(rowIndex, 10).Value = list.offer_budget;
                        ws.Cell(rowIndex, 11).Value = list.year1_rate;
                        ws.Cell(rowIndex, 12).Value = list.year1_budget;
                        ws.Cell(rowIndex, 13).Value = list.year2_rate;
                        ws.Cell(rowIndex, 14).Value = list.year2_budget;
                        ws.Cell(rowIndex, 15).Value = list.year3_rate;
                        ws.Cell(rowIndex, 16).Value = list.year3_budget;
                        // The remark is merged over Q:S (columns 17–19), under the Q15:S17
                        // heading.
                        ws.Range(ws.Cell(rowIndex, 17), ws.Cell(rowIndex, 19)).Merge().Value = list.remark;

                        // Borders are set cell by cell for all 19 columns, including cells hidden
                        // inside the A:D and Q:S merges, so every edge of the row is drawn
                        // whatever cell a merged area takes its outline from.
                        ws.Cell(rowIndex, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Font settings stop at column 17. R and S are inside the remark merge, so
                        // their content is shown with Q's style.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 17)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 17)).Style.Font.SetBold().Font.FontSize = 16;

                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 17)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        // Only the budget columns (even numbers 6 through 16) get four decimals;
                        // the rate columns (odd numbers 5 through 15) keep the general format and
                        // show values as supplied.
                        ws.Cell(rowIndex, 6).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 8).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 10).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 12).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 14).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 16).Style.NumberFormat.Format = "#,##0.0000";

                        // The topic and remark are left-aligned and the figures right-aligned.
                        // Columns 2–4 sit inside the topic merge, so their alignment has no
                        // visible effect.
                        ws.Cell(rowIndex, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        ws.Cell(rowIndex, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // The counter advances only inside a branch, so each written item takes
                        // exactly one row.
                        rowIndex++;
                    }
                    else if (list.is_bold == false)
                    {
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 4)).Merge().Value = list.topic;

                        ws.Cell(rowIndex, 5).Value = list.act_rate;
                        ws.Cell(rowIndex, 6).Value = list.act_budget;
                        ws.Cell(rowIndex, 7).Value = list.request_rate;
                        ws.Cell(rowIndex, 8).Value = list.request_budget;
                        ws.Cell(rowIndex, 9).Value = list.offer_rate;
                        ws.Cell(rowIndex, 10).Value = list.offer_budget;
                        ws.Cell(rowIndex, 11).Value = list.year1_rate;
                        ws.Cell(rowIndex, 12).Value = list.year1_budget;
                        ws.Cell(rowIndex, 13).Value = list.year2_rate;
                        ws.Cell(rowIndex, 14).Value = list.year2_budget;
                        ws.Cell(rowIndex, 15).Value = list.year3_rate;
                        ws.Cell(rowIndex, 16).Value = list.year3_budget;
                        ws.Range(ws.Cell(rowIndex, 17), ws.Cell(rowIndex, 19)).Merge().Value = list.remark;

                        ws.Cell(rowIndex, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(rowIndex, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 17)).Style.Font.FontName = "TH SarabunPSK";
                        // Only column A gets a font size here. The next style step sets bold and
                        // size from column 5 onward, so the topic in A:D stays regular weight
                        // while the figures are bold.
                        ws.Cell(rowIndex, 1).Style.Font.FontSize = 16;
                        ws.Cell(rowIndex, 6).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 8).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 10).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 12).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 14).Style.NumberFormat.Format = "#,##0.0000";
                        ws.Cell(rowIndex, 16).Style.NumberFormat.Format = "#,##0.0000";
                        // The figures and the remark (columns 5–17) are bold even in non-bold
                        // rows, so in this branch bold weight is left off only for the topic.
                        ws.Range(ws.Cell(rowIndex, 5), ws.Cell(rowIndex, 17)).Style.Font.SetBold().Font.FontSize = 16;
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 17)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        ws.Cell(rowIndex, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        ws.Cell(rowIndex, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(rowIndex, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // The counter advances here as in the bold branch, so both kinds of rows
                        // take one row each in the order they arrive.
                        rowIndex++;
                    }
                }
            }

            // The stream is disposed when the using block ends. File receives the array copied
            // from it, not the stream itself, so disposing the stream does not affect the
            // response.
            using (var stream = new MemoryStream())
            {
                // SaveAs writes the whole workbook as an .xlsx package into the stream.
                wb.SaveAs(stream);
                // ToArray copies the full stream contents no matter where its position is, so no
                // rewind is needed before reading.
                var content = stream.ToArray();
                // The timestamp uses server local time to the second, fourteen digits from year
                // down to seconds. Two exports made in the same second get the same file name.
                string now = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                // This is the standard MIME type for .xlsx files. Passing a file name makes the
                // response a download with that name instead of content shown inline.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnel_" + now + ".xlsx");
            }
        }

        #endregion
    }
}
