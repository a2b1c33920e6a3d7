/*
 * Builds an Excel workbook of civil-servant salary and allowance figures from a posted JSON tree
 * and returns it as an .xlsx download. The single action writes a fixed title block and a four-row
 * header (rows 1 to 7, columns A to BG), then walks the request from the top down: one grand-total
 * row from the root object, then for each agency group a group row, its detail and total rows, and
 * an optional two-line picture legend. Every amount is copied as supplied; nothing is summed or
 * multiplied here. The running row index and a sequence number are the only state shared across
 * the nested loops.
 */
using System;
using System.IO;
using System.Linq;
using System.Dynamic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.Personnel;
using ClosedXML.Excel;
using FastReport;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {

        /// <summary>
        /// Swagger metadata puts this POST action in the "reports" document group. The route
        /// segment {type} binds to the type parameter, and the whole report tree arrives as the
        /// JSON body.
        /// </summary>
        [SwaggerOperation(summary: "ข้าราชการ")]
        [Route("reports/personnel_salary_government/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        [HttpPost]
        public IActionResult GetPersonSalaryGovernmentReport([FromRoute] string type, [FromBody] personnel_salary_government_root _personnel)
        {
            // One workbook with a single worksheet; every write below targets sheet1. Nothing is
            // written to disk, and the workbook is serialised to memory only at the end.
            var wb = new XLWorkbook();
            var sheet1 = wb.Worksheets.Add("ข้าราชการ");
            //filter year
            if (_personnel?.year == "2567")
            {
                // Only the exact string "2567" is rewritten to "2566", and the change is made on
                // the bound request object before row 1 reads it, so the title shows the rewritten
                // year. Any other value passes through unchanged, and a null body skips the test
                // because the null-conditional comparison yields false.
                _personnel.year = "2566";
            }
            // Row 1 is the report title merged across A to BF; the request year is appended with
            // string concatenation, so a null year leaves the title ending in a space. The
            // remaining header text in rows 4 to 7 is fixed and does not follow this year.
            sheet1.Range("A1:BF1").Merge().Value = "รายละเอียดเงินเดือนและส่วนควบของข้าราชการพลเรือนในสถาบันอุดมศึกษา ประจำปีงบประมาณ พ.ศ. " + _personnel?.year;
            // Wrapping is set on the anchor cell A1, which is the cell that shows the content of a
            // merged block; alignment and font below are set on the whole range.
            sheet1.Cell("A1").Style.Alignment.WrapText = true;
            sheet1.Range("A1:BF1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Range("A1:BF1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("A1:BF1").Style.Font.FontName = "TH SarabunPSK";
            // SetBold() returns the style object, so the chained .Font.FontSize makes the range
            // bold and 16 point in one statement. The same chain is used for every bold cell in
            // the sheet.
            sheet1.Range("A1:BF1").Style.Font.SetBold().Font.FontSize = 16;
            // Row 2 carries the institution name, merged and styled exactly like the title row.
            sheet1.Range("A2:BF2").Merge().Value = "สถาบันการศึกษาตัวอย่าง";
            sheet1.Cell("A2").Style.Alignment.WrapText = true;
            sheet1.Range("A2:BF2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Range("A2:BF2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("A2:BF2").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Range("A2:BF2").Style.Font.SetBold().Font.FontSize = 16;
            // Row 3 is the unit line (amounts in baht), right aligned and, unlike rows 1 and 2,
            // not bold, so it sits at the right edge above the table.
            sheet1.Range("A3:BF3").Merge().Value = "หน่วย : บาท";
            sheet1.Cell("A3").Style.Alignment.WrapText = true;
            sheet1.Range("A3:BF3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet1.Range("A3:BF3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("A3:BF3").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Range("A3:BF3").Style.Font.FontSize = 16;

            // The table header takes rows 4 to 7. Identity columns A to O merge all four rows,
            // money columns merge rows 4 to 6 or nest groups over rows 4, 5 and 6, and row 7 holds
            // the numbered labels such as "(3)" and "(3)*12". Each block sets its text on the
            // merged range, then styles the anchor cell.
            sheet1.Range("A4:A7").Merge().Value = "ลำดับที่";
            sheet1.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // The border goes on the whole merged range so the outline surrounds the full block,
            // while font and alignment only need the top-left anchor cell, which displays the
            // merged text.
            sheet1.Range("A4:A7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("A4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("B4:B7").Merge().Value = "เลขที่ตำแหน่ง";
            sheet1.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("B4:B7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("B4").Style.Font.SetBold().Font.FontSize = 16;

            // The name header spans C and D because each detail row writes prefix plus first name
            // into column 3 and the last name into column 4.
            sheet1.Range("C4:D7").Merge().Value = "ชื่อ- สกุล";
            sheet1.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("C4:D7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("C4").Style.Font.SetBold().Font.FontSize = 16;

            // Spans E and F to match the detail rows, where column 5 takes the parent agency name
            // and column 6 the area.
            sheet1.Range("E4:F7").Merge().Value = "สังกัด/พื้นที่";
            sheet1.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("E4:F7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("E4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("G4:G7").Merge().Value = "ชื่อตำแหน่ง";
            sheet1.Cell("G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("G4:G7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("G4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("G4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("H4:H7").Merge().Value = "ระดับตำแหน่ง";
            sheet1.Cell("H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("H4:H7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("H4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("H4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("I4:J5").Merge().Value = "ประเภท";
            sheet1.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("I4:J5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("I4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("I4").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("I6:I7").Merge().Value = "วิชาการ";
            sheet1.Cell("I6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("I6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("I6:I7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("I6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("I6").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Cell("I6").Style.Alignment.SetTextRotation(90);

            sheet1.Range("J6:J7").Merge().Value = "สนับสนุน";
            sheet1.Cell("J6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("J6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("J6:J7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("J6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("J6").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Cell("J6").Style.Alignment.SetTextRotation(90);

            sheet1.Range("K4:K7").Merge().Value = "ชื่อตำแหน่งบริหาร";
            sheet1.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("K4:K7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("K4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("L4:L7").Merge().Value = "ชื่อตำแหน่งวิชาการ";
            sheet1.Cell("L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("L4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("L4:L7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("L4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("L4").Style.Font.SetBold().Font.FontSize = 16;

            // Merged over M and N because detail rows put the order number and document date in
            // column 13 and the Thai-formatted effective date in column 14.
            sheet1.Range("M4:N7").Merge().Value = "หนังสือคำสั่ง ก.พ.อ. และวันที่ดำรงตำแหน่งวิชาการ";
            sheet1.Cell("M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("M4:N7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("M4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("M4").Style.Font.SetBold().Font.FontSize = 16;

            // Column O receives each person's retire_year and is centred in detail rows.
            sheet1.Range("O4:O7").Merge().Value = "ปีที่เกษียณอายุราชการ";
            sheet1.Cell("O4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("O4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("O4:O7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("O4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("O4").Style.Font.SetBold().Font.FontSize = 16;

            // From P onward the money headers merge only rows 4 to 6, leaving row 7 free for the
            // numbered labels that define how the columns relate. P16 holds the monthly salary as
            // supplied.
            sheet1.Range("P4:P6").Merge().Value = "เงินเดือน 1 เม.ย. 65";
            sheet1.Cell("P4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("P4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("P4:P6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("P4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("P4").Style.Font.SetBold().Font.FontSize = 16;


            // Q to T are four estimated salary periods, each labelled with a +3% assumption; the
            // text is fixed, and the values in columns 17 to 20 come from the payload, not from
            // any calculation here.
            sheet1.Range("Q4:Q6").Merge().Value = "ประมาณการเงินเดือน 1 ต.ค. 64 - 31 มี.ค. 65 (+3%)";
            sheet1.Cell("Q4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Q4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Q4:Q6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Q4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Q4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("R4:R6").Merge().Value = "ประมาณการเงินเดือน 1 เม.ย. 65 - 30 ก.ย. 65 (+3%)";
            sheet1.Cell("R4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("R4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("R4:R6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("R4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("R4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("S4:S6").Merge().Value = "ประมาณการเงินเดือน 1 ต.ค. 65 - 31 มี.ค. 66 (+3%)";
            sheet1.Cell("S4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("S4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("S4:S6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("S4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("S4").Style.Font.SetBold().Font.FontSize = 16;

            // T and U share one header because T holds the monthly figure labelled (3) and U its
            // annual counterpart labelled (3)*12.
            sheet1.Range("T4:U6").Merge().Value = "ประมาณการเงินเดือน 1 เม.ย. 66 - 30 ก.ย. 66 (+3%)";
            sheet1.Cell("T4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("T4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("T4:U6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("T4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("T4").Style.Font.SetBold().Font.FontSize = 16;

            // V to X describe retirees: V is a single column, while W and X split into a monthly
            // figure (4) and its annual form (4)*12, which is why V6 is set alone and W6:X6 is
            // merged.
            sheet1.Range("V4:X5").Merge().Value = "ผู้เกษียณอายุราชการปี 2565 (1 ต.ค. 2565)";
            sheet1.Cell("V4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("V4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("V4:X5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("V4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("V4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Cell("V6").Value = "ผู้เกษียณ";
            sheet1.Cell("V6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("V6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("V6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("V6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("V6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("W6:X6").Merge().Value = "เงินเดือนต่อเดือน (ณ 1 ต.ค. 65) ประมาณการ 3%";
            sheet1.Cell("W6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("W6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("W6:X6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("W6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("W6").Style.Font.SetBold().Font.FontSize = 16;

            // Column Y is labelled (3)*12 - (4)*12. With U = 1,200,000 and X = 120,000 a caller
            // would send 1,080,000; this code writes whatever salary_minus_retirement_year holds
            // and checks nothing.
            sheet1.Range("Y4:Y6").Merge().Value = "เงินเดือน หัก เงินเดือนผู้เกษียณ ต่อปี";
            sheet1.Cell("Y4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Y4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Y4:Y6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Y4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Y4").Style.Font.SetBold().Font.FontSize = 16;

            // Z to AH form the personnel-budget component: two groups in row 5 (Z:AC and AD:AG),
            // each split in row 6 into a position allowance pair and a monthly compensation pair,
            // each pair being monthly plus ×12, followed by the total column AH.
            sheet1.Range("Z4:AH4").Merge().Value = "ส่วนควบงบบุคลากร";
            sheet1.Cell("Z4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Z4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Z4:AH4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Z4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Z4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("Z5:AC5").Merge().Value = "เงินประจำตำแหน่งวิชาการ";
            sheet1.Cell("Z5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Z5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Z5:AC5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Z5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Z5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AD5:AG5").Merge().Value = "เงินประจำตำแหน่งประเภทวิชาชีพเฉพาะ เชียวชาญเฉพาะ";
            sheet1.Cell("AD5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AD5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AD5:AG5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AD5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AD5").Style.Font.SetBold().Font.FontSize = 16;

            // Each row 6 pair covers two columns, the left holding the monthly amount and the
            // right the annual amount, matching the (n) and (n)*12 labels written into row 7.
            sheet1.Range("Z6:AA6").Merge().Value = "เงินประจำตำแหน่ง";
            sheet1.Cell("Z6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Z6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Z6:AA6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Z6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Z6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AB6:AC6").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            sheet1.Cell("AB6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AB6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AB6:AC6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AB6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AB6").Style.Font.SetBold().Font.FontSize = 16;


            sheet1.Range("AD6:AE6").Merge().Value = "เงินประจำตำแหน่ง";
            sheet1.Cell("AD6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AD6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AD6:AE6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AD6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AD6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AF6:AG6").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            sheet1.Cell("AF6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AF6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AF6:AG6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AF6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AF6").Style.Font.SetBold().Font.FontSize = 16;

            // AH merges rows 5 and 6 under the group header and receives the total field, labelled
            // in row 7 as the sum of items (5) to (8).
            sheet1.Range("AH5:AH6").Merge().Value = "รวม";
            sheet1.Cell("AH5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AH5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AH5:AH6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AH5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AH5").Style.Font.SetBold().Font.FontSize = 16;

            // AI to BE form the operations component, the widest group: two executive-position
            // groups, house rent, several allowance columns, an "other" pair and its own total in
            // BE.
            sheet1.Range("AI4:BE4").Merge().Value = "ส่วนควบงบดำเนินงาน";
            sheet1.Cell("AI4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AI4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AI4:BE4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AI4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AI4").Style.Font.SetBold().Font.FontSize = 16;

            // AI:AL and AM:AP repeat the same four-column shape as the personnel component:
            // allowance monthly and ×12, then compensation monthly and ×12.
            sheet1.Range("AI5:AL5").Merge().Value = "เงินประจำตำแหน่งบริหารที่มีวาระ";
            sheet1.Cell("AI5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AI5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AI5:AL5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AI5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AI5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AI6:AJ6").Merge().Value = "เงินประจำตำแหน่ง";
            sheet1.Cell("AI6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AI6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AI6:AJ6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AI6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AI6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AK6:AL6").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            sheet1.Cell("AK6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AK6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AK6:AL6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AK6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AK6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AM5:AP5").Merge().Value = "เงินประจำตำแหน่งบริหารไม่มีวาระ";
            sheet1.Cell("AM5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AM5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AM5:AP5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AM5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AM5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AM6:AN6").Merge().Value = "เงินประจำตำแหน่ง";
            sheet1.Cell("AM6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AM6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AM6:AN6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AM6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AM6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AO6:AP6").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            sheet1.Cell("AO6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AO6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AO6:AP6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AO6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AO6").Style.Font.SetBold().Font.FontSize = 16;

            // House rent is a single column AQ labelled (14) with no annual counterpart, so the
            // monthly and annual pattern breaks here.
            sheet1.Range("AQ5:AQ6").Merge().Value = "ค่าเช่าบ้าน";
            sheet1.Cell("AQ5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AQ5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AQ5:AQ6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AQ5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AQ5").Style.Font.SetBold().Font.FontSize = 16;

            // AR:AS is a monthly and ×12 pair, labelled (15) and (15)*12 in row 7.
            sheet1.Range("AR5:AS6").Merge().Value = "ค่าตอบแทนเหมาจ่ายแทนการจัดหารถประจำตำแหน่ง";
            sheet1.Cell("AR5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AR5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AR5:AS6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AR5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AR5").Style.Font.SetBold().Font.FontSize = 16;

            // This header spans three columns AT to AV; only AU and AV get row 7 labels, (16) and
            // (16)*12, while AT receives special_compensation_with_full_salary with no label under
            // it.
            sheet1.Range("AT5:AV6").Merge().Value = "ค่าตอบแทนพิเศษที่ได้รับเงินเดือนเต็มขั้น";
            sheet1.Cell("AT5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AT5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AT5:AV6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AT5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AT5").Style.Font.SetBold().Font.FontSize = 16;

            // AW to BB are six single columns labelled (17) to (22), filled from compensation_1 to
            // compensation_6 in that order.
            sheet1.Range("AW5:AW6").Merge().Value = "ค่าตอบแทนกำลังคนด้านสาธารณสุข";
            sheet1.Cell("AW5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AW5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AW5:AW6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AW5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AW5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AX5:AX6").Merge().Value = "ค่าตอบแทนแพทย์ ทันตกรรม เภสัชที่ไม่ทำเวชปฎิบัติ";
            sheet1.Cell("AX5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AX5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AX5:AX6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AX5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AX5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AY5:AY6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับผู้ปฏิบัติงานในเขตพื้นที่พิเศษภาคใต้";
            sheet1.Cell("AY5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AY5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AY5:AY6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AY5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AY5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AZ5:AZ6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับการปฏิบัติงานประจำสำนักงานในพื้นที่พิเศษ (สปพ.)";
            sheet1.Cell("AZ5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AZ5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AZ5:AZ6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AZ5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AZ5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("BA5:BA6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับการสู้รบ (พสร.)";
            sheet1.Cell("BA5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BA5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("BA5:BA6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BA5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BA5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("BB5:BB6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับครูการศึกษาพิเศษ";
            sheet1.Cell("BB5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BB5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("BB5:BB6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BB5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BB5").Style.Font.SetBold().Font.FontSize = 16;

            // The "other" group splits into BC for a text description and BD for its amount; only
            // BD is numbered (23), and BC is the one money-area column that holds text.
            sheet1.Range("BC5:BD5").Merge().Value = "อื่น ๆ";
            sheet1.Cell("BC5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BC5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("BC5:BD5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BC5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BC5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Cell("BC6").Value = "ระบุรายการ";
            sheet1.Cell("BC6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BC6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("BC6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BC6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BC6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Cell("BD6").Value = "จำนวนเงิน";
            sheet1.Cell("BD6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BD6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("BD6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BD6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BD6").Style.Font.SetBold().Font.FontSize = 16;

            // BE is the operations total, labelled in row 7 as the sum of items (10) to (23).
            sheet1.Range("BE5:BE6").Merge().Value = "รวม";
            sheet1.Cell("BE5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BE5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("BE5:BE6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BE5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BE5").Style.Font.SetBold().Font.FontSize = 16;

            // BF is the overall monthly total, labelled (25) = (3) + (9) + (24), that is the
            // estimated salary, personnel component and operations component; BG is that total
            // ×12.
            sheet1.Range("BF4:BF6").Merge().Value = "รวมเงินเดือนและส่วนควบ";
            sheet1.Cell("BF4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BF4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("BF4:BF6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BF4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BF4").Style.Font.SetBold().Font.FontSize = 16;


            sheet1.Range("BG4:BG6").Merge().Value = "รวมเงินเดือนและส่วนควบ*12เดือน";
            sheet1.Cell("BG4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BG4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("BG4:BG6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BG4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BG4").Style.Font.SetBold().Font.FontSize = 16;

            // Row 7 uses 12 point instead of 16 so the formula labels fit. Columns without a
            // label, such as P, Q, V, AT and BC, are simply not written.
            sheet1.Cell("R7").Value = "(1)";
            sheet1.Cell("R7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("R7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("R7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("R7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("R7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("S7").Value = "(2)";
            sheet1.Cell("S7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("S7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("S7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("S7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("S7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("T7").Value = "(3)";
            sheet1.Cell("T7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("T7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("T7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("T7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("T7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("U7").Value = "(3)*12";
            sheet1.Cell("U7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("U7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("U7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("U7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("U7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("W7").Value = "(4)";
            sheet1.Cell("W7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("W7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("W7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("W7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("W7").Style.Font.SetBold().Font.FontSize = 12;


            sheet1.Cell("X7").Value = "(4)*12";
            sheet1.Cell("X7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("X7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("X7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("X7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("X7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("Y7").Value = "(3)*12 - (4)*12";
            sheet1.Cell("Y7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Y7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("Y7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Y7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Y7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("Z7").Value = "(5)";
            sheet1.Cell("Z7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Z7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("Z7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Z7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Z7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AA7").Value = "(5)*12";
            sheet1.Cell("AA7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AA7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AA7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AA7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AA7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AB7").Value = "(6)";
            sheet1.Cell("AB7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AB7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AB7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AB7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AB7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AC7").Value = "(6)*12";
            sheet1.Cell("AC7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AC7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AC7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AC7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AC7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AD7").Value = "(7)";
            sheet1.Cell("AD7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AD7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AD7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AD7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AD7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AE7").Value = "(7)*12";
            sheet1.Cell("AE7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AE7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AE7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AE7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AE7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AF7").Value = "(8)";
            sheet1.Cell("AF7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AF7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AF7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AF7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AF7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AG7").Value = "(8)*12";
            sheet1.Cell("AG7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AG7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AG7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AG7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AG7").Style.Font.SetBold().Font.FontSize = 12;

            // This label and those in BE7 and BF7 state how totals relate: (9) covers items (5) to
            // (8). They are plain text and never become worksheet formulas.
            sheet1.Cell("AH7").Value = "(9) = (5) ถึง (8)";
            sheet1.Cell("AH7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AH7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AH7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AH7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AH7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AI7").Value = "(10)";
            sheet1.Cell("AI7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AI7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AI7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AI7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AI7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AJ7").Value = "(10)*12";
            sheet1.Cell("AJ7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AJ7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AJ7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AJ7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AJ7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AK7").Value = "(11)";
            sheet1.Cell("AK7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AK7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AK7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AK7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AK7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AL7").Value = "(11)*12";
            sheet1.Cell("AL7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AL7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AL7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AL7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AL7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AM7").Value = "(12)";
            sheet1.Cell("AM7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AM7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AM7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AM7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AM7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AN7").Value = "(12)*12";
            sheet1.Cell("AN7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AN7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AN7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AN7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AN7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AO7").Value = "(13)";
            sheet1.Cell("AO7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AO7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AO7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AO7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AO7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AP7").Value = "(13)*12";
            sheet1.Cell("AP7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AP7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AP7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AP7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AP7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AQ7").Value = "(14)";
            sheet1.Cell("AQ7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AQ7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AQ7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AQ7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AQ7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AR7").Value = "(15)";
            sheet1.Cell("AR7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AR7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AR7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AR7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AR7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AS7").Value = "(15)*12";
            sheet1.Cell("AS7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AS7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AS7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AS7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AS7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AU7").Value = "(16)";
            sheet1.Cell("AU7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AU7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AU7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AU7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AU7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AV7").Value = "(16)*12";
            sheet1.Cell("AV7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AV7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AV7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AV7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AV7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AW7").Value = "(17)";
            sheet1.Cell("AW7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AW7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AW7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AW7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AW7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AX7").Value = "(18)";
            sheet1.Cell("AX7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AX7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AX7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AX7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AX7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AY7").Value = "(19)";
            sheet1.Cell("AY7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AY7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AY7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AY7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AY7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("AZ7").Value = "(20)";
            sheet1.Cell("AZ7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AZ7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("AZ7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AZ7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AZ7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("BA7").Value = "(21)";
            sheet1.Cell("BA7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BA7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("BA7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BA7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BA7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("BB7").Value = "(22)";
            sheet1.Cell("BB7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BB7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("BB7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BB7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BB7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("BD7").Value = "(23)";
            sheet1.Cell("BD7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BD7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("BD7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BD7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BD7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("BE7").Value = "(24) = (10) ถึง (23)";
            sheet1.Cell("BE7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BE7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("BE7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BE7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BE7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("BF7").Value = "(25) = (3) + (9) + (24)";
            sheet1.Cell("BF7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BF7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("BF7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BF7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BF7").Style.Font.SetBold().Font.FontSize = 12;

            sheet1.Cell("BG7").Value = "(25)*12";
            sheet1.Cell("BG7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("BG7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Cell("BG7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("BG7").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("BG7").Style.Font.SetBold().Font.FontSize = 12;

            // Wrapping is switched on for the whole header block so long Thai headers break inside
            // their fixed column widths instead of spilling over neighbours.
            sheet1.Range("A4:BG7").Style.Alignment.WrapText = true;

            // Rows 4 to 6 are raised to 45 points to hold the wrapped header text; row 7 keeps its
            // default height since its labels are short.
            sheet1.Row(4).Height = 45;
            sheet1.Row(5).Height = 45;
            sheet1.Row(6).Height = 45;

            sheet1.Column(1).Width = 10;
            sheet1.Column(2).Width = 10;
            sheet1.Column(3).Width = 30;
            sheet1.Column(4).Width = 30;
            sheet1.Column(5).Width = 30;
            sheet1.Column(6).Width = 30;
            sheet1.Column(7).Width = 30;
            sheet1.Column(8).Width = 30;
            sheet1.Column(9).Width = 10;
            sheet1.Column(10).Width = 10;
            sheet1.Column(11).Width = 30;
            sheet1.Column(12).Width = 30;
            sheet1.Column(13).Width = 30;
            sheet1.Column(14).Width = 15;
            sheet1.Column(15).Width = 15;
            sheet1.Column(16).Width = 15;
            sheet1.Column(17).Width = 15;
            sheet1.Column(18).Width = 15;
            sheet1.Column(19).Width = 15;
            sheet1.Column(20).Width = 15;
            sheet1.Column(21).Width = 15;
            sheet1.Column(22).Width = 15;
            sheet1.Column(23).Width = 15;
            sheet1.Column(24).Width = 15;
            sheet1.Column(25).Width = 15;
            sheet1.Column(26).Width = 15;
            sheet1.Column(27).Width = 15;
            sheet1.Column(28).Width = 15;
            sheet1.Column(29).Width = 15;
            sheet1.Column(30).Width = 15;
            sheet1.Column(31).Width = 15;
            sheet1.Column(32).Width = 15;
            sheet1.Column(33).Width = 15;
            sheet1.Column(34).Width = 15;
            sheet1.Column(35).Width = 15;
            sheet1.Column(36).Width = 15;
            sheet1.Column(37).Width = 15;
            sheet1.Column(38).Width = 15;
            sheet1.Column(39).Width = 15;
            sheet1.Column(40).Width = 15;
            sheet1.Column(41).Width = 15;
            sheet1.Column(42).Width = 15;
            sheet1.Column(43).Width = 15;
            sheet1.Column(44).Width = 15;
            sheet1.Column(45).Width = 15;
            sheet1.Column(46).Width = 15;
            sheet1.Column(47).Width = 15;
            sheet1.Column(48).Width = 15;
            sheet1.Column(49).Width = 15;
            sheet1.Column(50).Width = 15;
            sheet1.Column(51).Width = 15;
            sheet1.Column(52).Width = 15;
            sheet1.Column(53).Width = 15;
            sheet1.Column(54).Width = 15;
            sheet1.Column(55).Width = 15;
            sheet1.Column(56).Width = 15;
            sheet1.Column(57).Width = 15;
            sheet1.Column(58).Width = 15;
            sheet1.Column(59).Width = 15;

            // row is the next free sheet row and advances after every written row; id is the
            // visible sequence number for detail rows only. Both persist across all groups, so
            // numbering runs on through the whole report.
            int row = 8;
            int id = 1;

            // Without a body nothing below row 7 is written, and the header-only workbook is still
            // returned.
            if (_personnel != null)
            {
                // Row 8 is the grand-total row taken from the root object; its label is merged
                // over columns C to E.
                sheet1.Range(sheet1.Cell(row, 3), sheet1.Cell(row, 5)).Merge().Value = "รวมงบประมาณทั้งสิ้น";
                // Columns 16 to 59 use one fixed field-to-column mapping, repeated for the
                // grand-total, group, detail and total rows. Any change to the header layout must
                // be applied to all four copies or values will land under the wrong header.
                sheet1.Cell(row, 16).Value = _personnel.salary;
                sheet1.Cell(row, 17).Value = _personnel.estimated_salary_3_percent_1;
                sheet1.Cell(row, 18).Value = _personnel.estimated_salary_3_percent_2;
                sheet1.Cell(row, 19).Value = _personnel.estimated_salary_3_percent_3;
                sheet1.Cell(row, 20).Value = _personnel.estimated_salary_3_percent_4;
                sheet1.Cell(row, 21).Value = _personnel.estimated_salary_3_percent_sum;
                sheet1.Cell(row, 22).Value = _personnel.retiree;
                sheet1.Cell(row, 23).Value = _personnel.salary_per_month;
                sheet1.Cell(row, 24).Value = _personnel.salary_per_month_12;
                sheet1.Cell(row, 25).Value = _personnel.salary_minus_retirement_year;
                sheet1.Cell(row, 26).Value = _personnel.position_money;
                sheet1.Cell(row, 27).Value = _personnel.position_money_12;
                sheet1.Cell(row, 28).Value = _personnel.compensation_monthly;
                sheet1.Cell(row, 29).Value = _personnel.compensation_monthly_12;
                sheet1.Cell(row, 30).Value = _personnel.position_money_2;
                sheet1.Cell(row, 31).Value = _personnel.position_money_2_12;
                sheet1.Cell(row, 32).Value = _personnel.compensation_monthly_2;
                sheet1.Cell(row, 33).Value = _personnel.compensation_monthly_2_12;
                sheet1.Cell(row, 34).Value = _personnel.total;

                // Columns 35 to 42 are the two executive-position groups, AI:AL and AM:AP, each as
                // allowance monthly, allowance ×12, compensation monthly, compensation ×12.
                sheet1.Cell(row, 35).Value = _personnel.position_money_3;
                sheet1.Cell(row, 36).Value = _personnel.position_money_3_12;
                sheet1.Cell(row, 37).Value = _personnel.compensation_monthly_3;
                sheet1.Cell(row, 38).Value = _personnel.compensation_monthly_3_12;
                sheet1.Cell(row, 39).Value = _personnel.position_money_4;
                sheet1.Cell(row, 40).Value = _personnel.position_money_4_12;
                sheet1.Cell(row, 41).Value = _personnel.compensation_monthly_4;
                sheet1.Cell(row, 42).Value = _personnel.compensation_monthly_4_12;
                sheet1.Cell(row, 43).Value = _personnel.house_rent;
                sheet1.Cell(row, 44).Value = _personnel.compensation_paid;
                sheet1.Cell(row, 45).Value = _personnel.compensation_paid_12;
                sheet1.Cell(row, 46).Value = _personnel.special_compensation_with_full_salary;
                sheet1.Cell(row, 47).Value = _personnel.special_compensation;
                sheet1.Cell(row, 48).Value = _personnel.special_compensation_12;
                sheet1.Cell(row, 49).Value = _personnel.compensation_1;
                sheet1.Cell(row, 50).Value = _personnel.compensation_2;
                sheet1.Cell(row, 51).Value = _personnel.compensation_3;
                sheet1.Cell(row, 52).Value = _personnel.compensation_4;
                sheet1.Cell(row, 53).Value = _personnel.compensation_5;
                sheet1.Cell(row, 54).Value = _personnel.compensation_6;
                sheet1.Cell(row, 55).Value = _personnel.other;
                sheet1.Cell(row, 56).Value = _personnel.other_price;
                sheet1.Cell(row, 57).Value = _personnel.total_2;
                sheet1.Cell(row, 58).Value = _personnel.total_including_salary_and_fittings;
                sheet1.Cell(row, 59).Value = _personnel.total_including_salary_and_fittings_12;

                // Left and right borders set through the range style reach each cell, which draws
                // vertical lines between all 59 columns; the outside border adds the top and
                // bottom lines of the row.
                sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Font.FontName = "TH SarabunPSK";
                // The grand-total row is bold, unlike the group rows, and has no fill colour.
                sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Font.SetBold().Font.FontSize = 16;
                sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Alignment.WrapText = true;
                sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                // Columns 1 to 4 are centred so the merged label block starting at C sits centred,
                // text columns are left aligned, and every money column from 16 to 59 is right
                // aligned.
                sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet1.Range(sheet1.Cell(row, 5), sheet1.Cell(row, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                sheet1.Range(sheet1.Cell(row, 9), sheet1.Cell(row, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet1.Range(sheet1.Cell(row, 11), sheet1.Cell(row, 15)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                sheet1.Range(sheet1.Cell(row, 16), sheet1.Cell(row, 59)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                // "#,#" shows thousands separators with no decimals, so 1234567.4 displays as
                // 1,234,567 and a zero shows as an empty cell. Column 55 is left out of the three
                // ranges because it carries the "other" description text.
                sheet1.Range(sheet1.Cell(row, 16), sheet1.Cell(row, 45)).Style.NumberFormat.SetFormat("#,#");
                sheet1.Range(sheet1.Cell(row, 46), sheet1.Cell(row, 54)).Style.NumberFormat.SetFormat("#,#");
                sheet1.Range(sheet1.Cell(row, 56), sheet1.Cell(row, 59)).Style.NumberFormat.SetFormat("#,#");

                // Moves past the grand-total row so the first group row lands on row 9.
                row++;
                // Each element is one agency group. The collection itself must be non-null, since
                // foreach over a null reference throws; an empty collection simply leaves row 8 as
                // the last data row.
                foreach (var person in _personnel.personnel_salary_government)
                {

                    // The group row shows the agency category name merged over C to E and the
                    // group's own totals in the usual columns, with the same mapping as row 8.
                    sheet1.Range(sheet1.Cell(row, 3), sheet1.Cell(row, 5)).Merge().Value = person.agency_category_name;
                    sheet1.Cell(row, 16).Value = person.salary;
                    sheet1.Cell(row, 17).Value = person.estimated_salary_3_percent_1;
                    sheet1.Cell(row, 18).Value = person.estimated_salary_3_percent_2;
                    sheet1.Cell(row, 19).Value = person.estimated_salary_3_percent_3;
                    sheet1.Cell(row, 20).Value = person.estimated_salary_3_percent_4;
                    sheet1.Cell(row, 21).Value = person.estimated_salary_3_percent_sum;
                    sheet1.Cell(row, 22).Value = person.retiree;
                    sheet1.Cell(row, 23).Value = person.salary_per_month;
                    sheet1.Cell(row, 24).Value = person.salary_per_month_12;
                    sheet1.Cell(row, 25).Value = person.salary_minus_retirement_year;
                    sheet1.Cell(row, 26).Value = person.position_money;
                    sheet1.Cell(row, 27).Value = person.position_money_12;
                    sheet1.Cell(row, 28).Value = person.compensation_monthly;
                    sheet1.Cell(row, 29).Value = person.compensation_monthly_12;
                    sheet1.Cell(row, 30).Value = person.position_money_2;
                    sheet1.Cell(row, 31).Value = person.position_money_2_12;
                    sheet1.Cell(row, 32).Value = person.compensation_monthly_2;
                    sheet1.Cell(row, 33).Value = person.compensation_monthly_2_12;
                    sheet1.Cell(row, 34).Value = person.total;
                    sheet1.Cell(row, 35).Value = person.position_money_3;
                    sheet1.Cell(row, 36).Value = person.position_money_3_12;
                    sheet1.Cell(row, 37).Value = person.compensation_monthly_3;
                    sheet1.Cell(row, 38).Value = person.compensation_monthly_3_12;
                    sheet1.Cell(row, 39).Value = person.position_money_4;
                    sheet1.Cell(row, 40).Value = person.position_money_4_12;
                    sheet1.Cell(row, 41).Value = person.compensation_monthly_4;
                    sheet1.Cell(row, 42).Value = person.compensation_monthly_4_12;
                    sheet1.Cell(row, 43).Value = person.house_rent;
                    sheet1.Cell(row, 44).Value = person.compensation_paid;
                    sheet1.Cell(row, 45).Value = person.compensation_paid_12;
                    sheet1.Cell(row, 46).Value = person.special_compensation_with_full_salary;
                    sheet1.Cell(row, 47).Value = person.special_compensation;
                    sheet1.Cell(row, 48).Value = person.special_compensation_12;
                    sheet1.Cell(row, 49).Value = person.compensation_1;
                    sheet1.Cell(row, 50).Value = person.compensation_2;
                    sheet1.Cell(row, 51).Value = person.compensation_3;
                    sheet1.Cell(row, 52).Value = person.compensation_4;
                    sheet1.Cell(row, 53).Value = person.compensation_5;
                    sheet1.Cell(row, 54).Value = person.compensation_6;
                    sheet1.Cell(row, 55).Value = person.other;
                    sheet1.Cell(row, 56).Value = person.other_price;
                    sheet1.Cell(row, 57).Value = person.total_2;
                    sheet1.Cell(row, 58).Value = person.total_including_salary_and_fittings;
                    sheet1.Cell(row, 59).Value = person.total_including_salary_and_fittings_12;

                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    // Group rows are filled light yellow and, unlike row 8, not bold, which
                    // separates them from both the grand total and the person rows.
                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Fill.BackgroundColor = XLColor.LightYellow;
                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Font.FontName = "TH SarabunPSK";
                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Font.FontSize = 16;
                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Alignment.WrapText = true;
                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    // Here columns 1 to 8 are all left aligned, while the grand-total row centres
                    // 1 to 4, because group rows hold a category name rather than a centred label.
                    sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    sheet1.Range(sheet1.Cell(row, 9), sheet1.Cell(row, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    sheet1.Range(sheet1.Cell(row, 11), sheet1.Cell(row, 15)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    sheet1.Range(sheet1.Cell(row, 16), sheet1.Cell(row, 59)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                    sheet1.Range(sheet1.Cell(row, 16), sheet1.Cell(row, 45)).Style.NumberFormat.SetFormat("#,#");
                    sheet1.Range(sheet1.Cell(row, 46), sheet1.Cell(row, 54)).Style.NumberFormat.SetFormat("#,#");
                    sheet1.Range(sheet1.Cell(row, 56), sheet1.Cell(row, 59)).Style.NumberFormat.SetFormat("#,#");
                    // Advances past the group row so the group's detail rows start directly under
                    // it.
                    row++;
                    // Detail entries mix person rows and total rows in one list; the list order
                    // decides where each subtotal appears, as this loop only writes rows in
                    // sequence.
                    foreach (var p in person.personnel_salary_deltails)
                    {
                        // A th-TH culture is created per entry and used only for the effective
                        // date in column 14.
                        var cltr = new System.Globalization.CultureInfo("th-TH");
                        // An entry whose first_name_th is exactly the Thai word for "total" is
                        // written as a subtotal row; every other value, including null, is treated
                        // as a person.
                        if (p.first_name_th != "รวม")
                        {

                            // Only person rows take a number, and id is never reset, so if the
                            // first group has three people the second group's first person is
                            // numbered 4.
                            sheet1.Cell(row, 1).Value = id;
                            id++;
                            sheet1.Cell(row, 2).Value = p.manpower;
                            // Prefix and first name are joined with no space, and a null in either
                            // part becomes an empty string, so a missing prefix leaves just the
                            // first name.
                            sheet1.Cell(row, 3).Value = p.prefix + p.first_name_th;
                            sheet1.Cell(row, 4).Value = p.last_name_th;
                            sheet1.Cell(row, 5).Value = p.parent_agency_name;
                            sheet1.Cell(row, 6).Value = p.area;
                            sheet1.Cell(row, 7).Value = p.position;
                            sheet1.Cell(row, 8).Value = p.position_level;
                            // A true flag writes "/" and a false flag writes an empty string; any
                            // other value, such as a null nullable flag, leaves the cell
                            // unwritten.
                            if (p.is_academic_line == true) { sheet1.Cell(row, 9).Value = "/"; } if (p.is_academic_line == false) { sheet1.Cell(row, 9).Value = ""; }
                            if (p.is_support_line == true) { sheet1.Cell(row, 10).Value = "/"; } if (p.is_support_line == false) { sheet1.Cell(row, 10).Value = ""; }
                            sheet1.Cell(row, 11).Value = p.management_position_name;
                            sheet1.Cell(row, 12).Value = p.position_name;
                            // Order number and document date are joined with one space using
                            // default string conversion and no culture, so two nulls leave a
                            // single space in the cell.
                            sheet1.Cell(row, 13).Value = p.assign_no + " " + p.assign_document_date;
                            // Formats the effective date with the th-TH culture: the month comes
                            // out as its full Thai name, and because that culture's default
                            // calendar is the Thai Buddhist one, the year shown is the Gregorian
                            // year plus 543.
                            if (p.assign_effective_date != null) { sheet1.Cell(row, 14).Value = p.assign_effective_date.Value.ToString("dd MMMM yyyy", cltr); }
                            // With no effective date, column 14 is set to null so the cell is left
                            // blank.
                            if (p.assign_effective_date == null) { sheet1.Cell(row, 14).Value = null; }
                            sheet1.Cell(row, 15).Value = p.retire_year;
                            // The money fields follow the same column order as the group and
                            // grand-total rows; the person's fields are written as supplied, with
                            // no rounding beyond the display format.
                            sheet1.Cell(row, 16).Value = p.salary;
                            sheet1.Cell(row, 17).Value = p.estimated_salary_3_percent_1;
                            sheet1.Cell(row, 18).Value = p.estimated_salary_3_percent_2;
                            sheet1.Cell(row, 19).Value = p.estimated_salary_3_percent_3;
                            sheet1.Cell(row, 20).Value = p.estimated_salary_3_percent_4;
                            sheet1.Cell(row, 21).Value = p.estimated_salary_3_percent_sum;
                            sheet1.Cell(row, 22).Value = p.retiree;
                            sheet1.Cell(row, 23).Value = p.salary_per_month;
                            sheet1.Cell(row, 24).Value = p.salary_per_month_12;
                            sheet1.Cell(row, 25).Value = p.salary_minus_retirement_year;
                            sheet1.Cell(row, 26).Value = p.position_money;
                            sheet1.Cell(row, 27).Value = p.position_money_12;
                            sheet1.Cell(row, 28).Value = p.compensation_monthly;
                            sheet1.Cell(row, 29).Value = p.compensation_monthly_12;
                            sheet1.Cell(row, 30).Value = p.position_money_2;
                            sheet1.Cell(row, 31).Value = p.position_money_2_12;
                            sheet1.Cell(row, 32).Value = p.compensation_monthly_2;
                            sheet1.Cell(row, 33).Value = p.compensation_monthly_2_12;
                            sheet1.Cell(row, 34).Value = p.total;
                            sheet1.Cell(row, 35).Value = p.position_money_3;
                            sheet1.Cell(row, 36).Value = p.position_money_3_12;
                            sheet1.Cell(row, 37).Value = p.compensation_monthly_3;
                            sheet1.Cell(row, 38).Value = p.compensation_monthly_3_12;
                            sheet1.Cell(row, 39).Value = p.position_money_4;
                            sheet1.Cell(row, 40).Value = p.position_money_4_12;
                            sheet1.Cell(row, 41).Value = p.compensation_monthly_4;
                            sheet1.Cell(row, 42).Value = p.compensation_monthly_4_12;
                            sheet1.Cell(row, 43).Value = p.house_rent;
                            sheet1.Cell(row, 44).Value = p.compensation_paid;
                            sheet1.Cell(row, 45).Value = p.compensation_paid_12;
                            sheet1.Cell(row, 46).Value = p.special_compensation_with_full_salary;
                            sheet1.Cell(row, 47).Value = p.special_compensation;
                            sheet1.Cell(row, 48).Value = p.special_compensation_12;
                            sheet1.Cell(row, 49).Value = p.compensation_1;
                            sheet1.Cell(row, 50).Value = p.compensation_2;
                            sheet1.Cell(row, 51).Value = p.compensation_3;
                            sheet1.Cell(row, 52).Value = p.compensation_4;
                            sheet1.Cell(row, 53).Value = p.compensation_5;
                            sheet1.Cell(row, 54).Value = p.compensation_6;
                            sheet1.Cell(row, 55).Value = p.other;
                            sheet1.Cell(row, 56).Value = p.other_price;
                            sheet1.Cell(row, 57).Value = p.total_2;
                            sheet1.Cell(row, 58).Value = p.total_including_salary_and_fittings;
                            sheet1.Cell(row, 59).Value = p.total_including_salary_and_fittings_12;

                            // Person rows use the same grid of thin borders but a regular-weight
                            // font and no row fill.
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Font.FontName = "TH SarabunPSK";
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Font.FontSize = 16;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Alignment.WrapText = true;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            // Sequence and position number are centred, names through level left
                            // aligned, the type ticks centred, order details left aligned, and the
                            // retire year in column 15 centred.
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            sheet1.Range(sheet1.Cell(row, 3), sheet1.Cell(row, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            sheet1.Range(sheet1.Cell(row, 9), sheet1.Cell(row, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            sheet1.Range(sheet1.Cell(row, 11), sheet1.Cell(row, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            sheet1.Cell(row, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            sheet1.Range(sheet1.Cell(row, 16), sheet1.Cell(row, 59)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            // Unlike the grand-total and group rows, this format covers all of 16
                            // to 59, column 55 included.
                            sheet1.Range(sheet1.Cell(row, 16), sheet1.Cell(row, 59)).Style.NumberFormat.SetFormat("#,#");
                            // The highlighted cells are annual (×12) columns: U, AA, AC, AJ, AL,
                            // AS, AV and BG in green, AE and AN in yellow, AP in blue. Column X,
                            // also annual, is not highlighted.
                            sheet1.Cell(row, 21).Style.Fill.BackgroundColor = XLColor.LightGreen;
                            sheet1.Cell(row, 27).Style.Fill.BackgroundColor = XLColor.LightGreen;
                            sheet1.Cell(row, 29).Style.Fill.BackgroundColor = XLColor.LightGreen;
                            sheet1.Cell(row, 31).Style.Fill.BackgroundColor = XLColor.LightYellow;
                            sheet1.Cell(row, 36).Style.Fill.BackgroundColor = XLColor.LightGreen;
                            sheet1.Cell(row, 38).Style.Fill.BackgroundColor = XLColor.LightGreen;
                            sheet1.Cell(row, 40).Style.Fill.BackgroundColor = XLColor.LightYellow;
                            sheet1.Cell(row, 42).Style.Fill.BackgroundColor = XLColor.LightBlue;
                            sheet1.Cell(row, 45).Style.Fill.BackgroundColor = XLColor.LightGreen;
                            sheet1.Cell(row, 48).Style.Fill.BackgroundColor = XLColor.LightGreen;
                            sheet1.Cell(row, 59).Style.Fill.BackgroundColor = XLColor.LightGreen;
                            // row advances inside each branch, so every entry of either kind takes
                            // exactly one sheet row.
                            row++;
                        }
                        else if (p.first_name_th == "รวม")
                        {
                            // The total label is merged over columns 1 to 4 and taken from the
                            // entry itself; the amounts follow the same column order as every
                            // other data row.
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 4)).Merge().Value = p.first_name_th;
                            sheet1.Cell(row, 16).Value = p.salary;
                            sheet1.Cell(row, 17).Value = p.estimated_salary_3_percent_1;
                            sheet1.Cell(row, 18).Value = p.estimated_salary_3_percent_2;
                            sheet1.Cell(row, 19).Value = p.estimated_salary_3_percent_3;
                            sheet1.Cell(row, 20).Value = p.estimated_salary_3_percent_4;
                            sheet1.Cell(row, 21).Value = p.estimated_salary_3_percent_sum;
                            sheet1.Cell(row, 22).Value = p.retiree;
                            sheet1.Cell(row, 23).Value = p.salary_per_month;
                            sheet1.Cell(row, 24).Value = p.salary_per_month_12;
                            sheet1.Cell(row, 25).Value = p.salary_minus_retirement_year;
                            sheet1.Cell(row, 26).Value = p.position_money;
                            sheet1.Cell(row, 27).Value = p.position_money_12;
                            sheet1.Cell(row, 28).Value = p.compensation_monthly;
                            sheet1.Cell(row, 29).Value = p.compensation_monthly_12;
                            sheet1.Cell(row, 30).Value = p.position_money_2;
                            sheet1.Cell(row, 31).Value = p.position_money_2_12;
                            sheet1.Cell(row, 32).Value = p.compensation_monthly_2;
                            sheet1.Cell(row, 33).Value = p.compensation_monthly_2_12;
                            sheet1.Cell(row, 34).Value = p.total;
                            sheet1.Cell(row, 35).Value = p.position_money_3;
                            sheet1.Cell(row, 36).Value = p.position_money_3_12;
                            sheet1.Cell(row, 37).Value = p.compensation_monthly_3;
                            sheet1.Cell(row, 38).Value = p.compensation_monthly_3_12;
                            sheet1.Cell(row, 39).Value = p.position_money_4;
                            sheet1.Cell(row, 40).Value = p.position_money_4_12;
                            sheet1.Cell(row, 41).Value = p.compensation_monthly_4;
                            sheet1.Cell(row, 42).Value = p.compensation_monthly_4_12;
                            sheet1.Cell(row, 43).Value = p.house_rent;
                            sheet1.Cell(row, 44).Value = p.compensation_paid;
                            sheet1.Cell(row, 45).Value = p.compensation_paid_12;
                            sheet1.Cell(row, 46).Value = p.special_compensation_with_full_salary;
                            sheet1.Cell(row, 47).Value = p.special_compensation;
                            sheet1.Cell(row, 48).Value = p.special_compensation_12;
                            sheet1.Cell(row, 49).Value = p.compensation_1;
                            sheet1.Cell(row, 50).Value = p.compensation_2;
                            sheet1.Cell(row, 51).Value = p.compensation_3;
                            sheet1.Cell(row, 52).Value = p.compensation_4;
                            sheet1.Cell(row, 53).Value = p.compensation_5;
                            sheet1.Cell(row, 54).Value = p.compensation_6;
                            sheet1.Cell(row, 55).Value = p.other;
                            sheet1.Cell(row, 56).Value = p.other_price;
                            sheet1.Cell(row, 57).Value = p.total_2;
                            sheet1.Cell(row, 58).Value = p.total_including_salary_and_fittings;
                            sheet1.Cell(row, 59).Value = p.total_including_salary_and_fittings_12;



                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                            // A double top border marks where the person rows above end and the
                            // subtotal begins, and the row is bold.
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Border.TopBorder = XLBorderStyleValues.Double;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Font.FontName = "TH SarabunPSK";
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Font.SetBold().Font.FontSize = 16;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 59)).Style.Alignment.WrapText = true;
                            // Only the merged label cells get vertical and horizontal centring
                            // here; the money columns are right aligned and take the same "#,#"
                            // format as the person rows.
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 4)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            sheet1.Range(sheet1.Cell(row, 1), sheet1.Cell(row, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            sheet1.Range(sheet1.Cell(row, 16), sheet1.Cell(row, 59)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            sheet1.Range(sheet1.Cell(row, 16), sheet1.Cell(row, 59)).Style.NumberFormat.SetFormat("#,#");
                            row++;

                        }

                    }

                    // When a group has is_footer set, a two-line legend is drawn below its rows,
                    // each line an image in column B with explanatory text in column C. row is not
                    // advanced, so the legend sits one and two rows below the last written row.
                    if (person.is_footer == true)
                    {

                        // The report path is concatenated directly with the file name, so it must
                        // end with a path separator for the images to be found.
                        var image1 = _setting.report_path + "Picture1.png";

                        // The picture is anchored at column B one row below the last data row and
                        // sized to 72 by 30 pixels.
                        sheet1.AddPicture(image1)
                            .MoveTo(sheet1.Cell(row + 1, 2))
                            .WithSize(72, 30);
                        // The legend text goes into column C beside the first picture, one row
                        // down.
                        sheet1.Cell(row + 1, 3).Value = "= ผู้เกษียณอายุราชการประจำปีงบประมาณ พ.ศ. 2565 (1 ต.ค. 2564)";
                        var image2 = _setting.report_path + "Picture2.png";

                        // The second picture and its text take the row after the first, at row +
                        // 2.
                        sheet1.AddPicture(image2)
                            .MoveTo(sheet1.Cell(row + 2, 2))
                            .WithSize(72, 30);
                        sheet1.Cell(row + 2, 3).Value = "= อัตราที่จะเสนอขอยุบเลิก ในปีงบประมาณ พ.ศ. 2565 และขอรับจัดสรรอัตราทดแทนเป็นพนักงานมหาวิทยาลัย ในปีงบประมาณ พ.ศ. 2566";

                        // Both legend cells get the report font at 16 point, not bold.
                        sheet1.Cell(row + 1, 3).Style.Font.FontName = "TH SarabunPSK";
                        sheet1.Cell(row + 1, 3).Style.Font.FontSize = 16;

                        sheet1.Cell(row + 2, 3).Style.Font.FontName = "TH SarabunPSK";
                        sheet1.Cell(row + 2, 3).Style.Font.FontSize = 16;


                    }
                    // When is_footer is false, column 3 of the next free row is set to an empty
                    // string; a null is_footer does neither branch.
                    if (person.is_footer == false)
                    {

                        sheet1.Cell(row, 3).Value = "";
                    }



                }
            }

            // The workbook is saved into a memory stream and copied to a byte array, so the
            // response body is complete before it is returned.
            using (MemoryStream fs = new MemoryStream())
            {
                wb.SaveAs(fs);
                byte[] bytes = fs.ToArray();

                // The timestamp uses the server's local clock in 14 digits, year through second,
                // and makes successive downloads get distinct file names.
                string date_now = DateTime.Now.ToString("yyyyMMddHHmmss");

                // Sent with the Open XML spreadsheet MIME type and a file name, so the browser
                // treats the response as an .xlsx download.
                return File(bytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnel_government_" + date_now + ".xlsx");

            }
        }
    }
}
