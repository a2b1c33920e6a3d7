/*
 * Builds an Excel workbook that lists university-employee wages and their extra payments for one
 * budget year, and returns it as a file download from a POST endpoint. The request body carries
 * grand-total figures, a list of units, and a list of detail rows for each unit. The method writes
 * a seven-row title and heading block over 48 columns. It then writes the grand-total row, and
 * after it each unit row followed by that unit's detail rows. A detail row is either a person row,
 * numbered across the whole sheet, or a subtotal row picked out by an exact first-name value. The
 * finished workbook is saved in memory and sent as an .xlsx file.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using ClosedXML.Excel;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;
using braberio.Models.Personnel;
using System.IO;
using System.Globalization;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// พนักงานมหาวิทยาลัย
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        [SwaggerOperation(Summary = "พนักงานมหาวิทยาลัย")]
        [HttpPost]
        [Route("reports/personnel_salary_university/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonSalaryUniversityReport([FromRoute] string type, [FromBody] personnel_salary_university_root _personnel)
        {
            #region "เรียก ชีต Excel"

            // The workbook exists only in memory for this request and is serialized once, at the
            // very end, after every cell value and style has been set.
            var workbook = new XLWorkbook();

            // A single sheet holds the whole report. Every address below, whether a lettered
            // header range or a numeric (row, column) write, refers to this sheet, where column 1
            // is A, column 17 is Q and column 48 is AV.
            IXLWorksheet sheet1 = workbook.Worksheets.Add("พนักงานมหาวิทยาลัย");


            // When the body is null, the ?. makes the comparison false, so the assignment below
            // never dereferences null. Only the exact string "2567" is replaced; "2566", "2568" or
            // a padded " 2567" pass through unchanged.
            if (_personnel?.year == "2567"){
                // This writes back into the request model itself, so the title below, and any
                // later read of _personnel.year in this method, sees "2566" for such a request.
                _personnel.year = "2566";
            }

            //ชื่อคอลัม
            sheet1.Range("A1:AV1").Merge().Value = "รายละเอียดค่าจ้างและส่วนควบพนักงานมหาวิทยาลัย ประจำปีงบประมาณ พ.ศ. " + _personnel?.year + " (ทดแทดอัตราเดิม/อัตราใหม่)";
            // The merged title spans A1:AV1, the full 48-column width of the table. It is built by
            // string concatenation, so a null body or a null year leaves the year part empty
            // instead of throwing. Wrap is set on A1 because that anchor cell holds the merged
            // value.
            sheet1.Cell("A1").Style.Alignment.WrapText = true;
            sheet1.Range("A1:AV1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Range("A1:AV1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("A1:AV1").Style.Font.FontName = "TH SarabunPSK";
            // SetBold returns the font, which lets FontSize be chained. The whole title range is
            // bold 16 point in TH SarabunPSK, the face that every styled cell in this sheet uses.
            sheet1.Range("A1:AV1").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("A2:AV2").Merge().Value = "สถาบันตัวอย่าง";
            // Row 2 repeats the title styling: a merged line across the full width, centred both
            // ways, bold 16 point.
            sheet1.Cell("A2").Style.Alignment.WrapText = true;
            sheet1.Range("A2:AV2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Range("A2:AV2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("A2:AV2").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Range("A2:AV2").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("A3:AV3").Merge().Value = "หน่วย : บาท";
            sheet1.Cell("A3").Style.Alignment.WrapText = true;
            // Row 3 is the currency-unit line. It is left-aligned and, unlike rows 1 and 2, not
            // bold.
            sheet1.Range("A3:AV3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet1.Range("A3:AV3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("A3:AV3").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Range("A3:AV3").Style.Font.FontSize = 16;

            // Column headings occupy rows 4 to 7. Each block below follows one pattern: merge a
            // range, put the label in its top-left cell, centre that cell both ways, draw a thin
            // border around the whole range, and set the font on the anchor cell. A column with no
            // sub-heading merges all four rows, as A4:A7 does here.
            sheet1.Range("A4:A7").Merge().Value = "ลำดับที่";
            sheet1.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("A4:A7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("A4").Style.Font.SetBold().Font.FontSize = 16;

            // Column B heads the position number. Person rows fill it from manpower; unit,
            // subtotal and grand-total rows leave it blank or cover it with their merged label.
            sheet1.Range("B4:B7").Merge().Value = "เลขที่ตำแหน่ง";
            sheet1.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("B4:B7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("B4").Style.Font.SetBold().Font.FontSize = 16;

            // The name heading covers both C and D. This matches the person rows, which put the
            // first name in column 3 and the last name in column 4, side by side under one label.
            sheet1.Range("C4:D7").Merge().Value = "ชื่อ- สกุล";
            sheet1.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("C4:D7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("C4").Style.Font.SetBold().Font.FontSize = 16;

            // The affiliation heading spans E and F. Person rows put parent_agency_name in column
            // 5 and area in column 6 beneath it.
            sheet1.Range("E4:F7").Merge().Value = "สังกัด";
            sheet1.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("E4:F7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("E4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("G4:G7").Merge().Value = "ตำแหน่ง";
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

            // The left sub-heading, I (column 9), receives the mark for is_academic_line. Its
            // width of 10 is set further down.
            sheet1.Range("I6:I7").Merge().Value = "สาย ก";
            sheet1.Cell("I6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("I6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("I6:I7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("I6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("I6").Style.Font.SetBold().Font.FontSize = 16;

            // The right sub-heading, J (column 10), receives the mark for is_support_line.
            sheet1.Range("J6:J7").Merge().Value = "สาย ข และ ค";
            sheet1.Cell("J6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("J6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("J6:J7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("J6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("J6").Style.Font.SetBold().Font.FontSize = 16;

            // K and L hold the management title and the academic title, written from
            // management_position_name and position_name in person rows.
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

            // M holds one combined text value per person, assign_no_plus_assign_effective_date,
            // written into column 13 as the caller supplies it.
            sheet1.Range("M4:M7").Merge().Value = "หนังสือคำสั่ง ก.พ.อ. และวันที่ดำรงตำแหน่งวิชาการ";
            sheet1.Cell("M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("M4:M7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("M4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("M4").Style.Font.SetBold().Font.FontSize = 16;

            // N and O hold two qualification fields, education_level in column 14 and
            // education_of_manpower in column 15. Both are written only on person rows.
            sheet1.Range("N4:N7").Merge().Value = "คุณวุฒิที่ใช้จ้าง";
            sheet1.Cell("N4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("N4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("N4:N7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("N4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("N4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("O4:O7").Merge().Value = "คุณวุฒิที่ได้รับจากสำนักงบประมาณ";
            sheet1.Cell("O4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("O4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("O4:O7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("O4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("O4").Style.Font.SetBold().Font.FontSize = 16;

            // P to R are single columns for three yearly wage figures. Of these, only person rows
            // write column 16 (P, from salary). The grand-total, unit and subtotal rows begin
            // their numbers at column 17 (Q).
            sheet1.Range("P4:P7").Merge().Value = "ค่าจ้างต.ค. 64 (1 ต.ค. 63 - 30 ก.ย. 64)";
            sheet1.Cell("P4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("P4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("P4:P7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("P4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("P4").Style.Font.SetBold().Font.FontSize = 16;

            // The "+4%" in this label and the next is heading text only. The code copies wages1
            // and wages2 into columns 17 and 18 as given and computes nothing from them.
            sheet1.Range("Q4:Q7").Merge().Value = "ค่าจ้างต.ค. 65 (1 ต.ค. 64 - 30 ก.ย. 65) (+4%)";
            sheet1.Cell("Q4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Q4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Q4:Q7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Q4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Q4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("R4:R7").Merge().Value = "ค่าจ้างต.ค. 66 (1 ต.ค. 65 - 30 ก.ย. 66) (+4%)";
            sheet1.Cell("R4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("R4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("R4:R7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("R4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("R4").Style.Font.SetBold().Font.FontSize = 16;

            // S4:AE4 is a group label over thirteen columns, S through AE (columns 19 to 31). The
            // sub-headings on rows 5 to 7 below fill it.
            sheet1.Range("S4:AE4").Merge().Value = "ค่าจ้างพนักงานมหาวิทยาลัย";
            sheet1.Cell("S4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("S4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("S4:AE4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("S4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("S4").Style.Font.SetBold().Font.FontSize = 16;

            // Data columns 19 to 24 under S to X take wages3, wages4, wages5, total_wages, promote
            // and total_salary, in that order.
            sheet1.Range("S5:S7").Merge().Value = "ค่าจ้างต.ค. 64";
            sheet1.Cell("S5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("S5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("S5:S7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("S5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("S5").Style.Font.SetBold().Font.FontSize = 16;
            // Blue font is set on the whole merged range, not only the anchor cell. The six
            // headings S to X share this colour, which sets them apart from the welfare block that
            // follows.
            sheet1.Range("S5:S7").Style.Font.FontColor = XLColor.Blue;

            sheet1.Range("T5:T7").Merge().Value = "ค่าจ้างพ.ย. 64";
            sheet1.Cell("T5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("T5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("T5:T7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("T5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("T5").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("T5:T7").Style.Font.FontColor = XLColor.Blue;

            sheet1.Range("U5:U7").Merge().Value = "ค่าจ้างธ.ค. 64";
            sheet1.Cell("U5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("U5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("U5:U7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("U5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("U5").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("U5:U7").Style.Font.FontColor = XLColor.Blue;

            sheet1.Range("V5:V7").Merge().Value = "รวมค่าจ้างต.ค.-ธ.ค. 64 (รวมเลื่อนขั้น ณ 1 ต.ค. 64)";
            sheet1.Cell("V5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("V5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("V5:V7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("V5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("V5").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("V5:V7").Style.Font.FontColor = XLColor.Blue;

            sheet1.Range("W5:W7").Merge().Value = "เลื่อนขั้นครั้งที่ 2";
            sheet1.Cell("W5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("W5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("W5:W7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("W5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("W5").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("W5:W7").Style.Font.FontColor = XLColor.Blue;

            sheet1.Range("X5:X7").Merge().Value = "รวมเงินเดือน";
            sheet1.Cell("X5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("X5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("X5:X7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("X5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("X5").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("X5:X7").Style.Font.FontColor = XLColor.Blue;

            // Y5:AD5 is a third heading level inside the S4:AE4 group. The welfare label sits on
            // row 5, and its six items fill rows 6 to 7 from Y to AD (columns 25 to 30).
            sheet1.Range("Y5:AD5").Merge().Value = "สวัสดิการ";
            sheet1.Cell("Y5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Y5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Y5:AD5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Y5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Y5").Style.Font.SetBold().Font.FontSize = 16;

            // Columns 25 to 29 take welfare_benefit1 through welfare_benefit5 in order, and column
            // 30 (AD) takes total_welfare_benefit.
            sheet1.Range("Y6:Y7").Merge().Value = "สมทบกองทุนประกันสังคม";
            sheet1.Cell("Y6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Y6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Y6:Y7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Y6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Y6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("Z6:Z7").Merge().Value = "กองทุนทดแทน";
            sheet1.Cell("Z6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("Z6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("Z6:Z7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("Z6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("Z6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AA6:AA7").Merge().Value = "กองทุนสำรองเลี้ยงชีพ";
            sheet1.Cell("AA6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AA6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AA6:AA7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AA6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AA6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AB6:AB7").Merge().Value = "เงินส่งเสริมคุณภาพชีวิต";
            sheet1.Cell("AB6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AB6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AB6:AB7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AB6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AB6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AC6:AC7").Merge().Value = "ค่าธรรมเนียม";
            sheet1.Cell("AC6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AC6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AC6:AC7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AC6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AC6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AD6:AD7").Merge().Value = "รวมสวัสดิการ";
            sheet1.Cell("AD6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AD6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AD6:AD7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AD6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AD6").Style.Font.SetBold().Font.FontSize = 16;

            // AE is the last column of the S4:AE4 group. It merges rows 5 to 7 because it has no
            // sub-items, and data column 31 writes total_salary_welfare_benefit into it.
            sheet1.Range("AE5:AE7").Merge().Value = "รวมเงินเดือน + สวัสดิการ";
            sheet1.Cell("AE5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AE5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AE5:AE7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AE5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AE5").Style.Font.SetBold().Font.FontSize = 16;

            // AF is column 32, the birth-date column. In unit, person and subtotal rows it is left
            // out of the "#,#" number format, so whatever birth_date holds keeps the cell's
            // default format.
            sheet1.Range("AF4:AF7").Merge().Value = "วันเกิด";
            sheet1.Cell("AF4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AF4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AF4:AF7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AF4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AF4").Style.Font.SetBold().Font.FontSize = 16;

            // AG4:AH5 heads two columns. AG (33) holds retiree and AH (34) holds salary_per_month
            // in every data row.
            sheet1.Range("AG4:AH5").Merge().Value = "ผู้เกษียณอายุราชการปี 2565 (1 ต.ค. 2565)";
            sheet1.Cell("AG4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AG4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AG4:AH5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AG4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AG4").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AG6:AG7").Merge().Value = "ผู้เกษียณ";
            sheet1.Cell("AG6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AG6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AG6:AG7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AG6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AG6").Style.Font.SetBold().Font.FontSize = 16;

            // AH is the first column of the 33 to 39 number-format range used by unit, person and
            // subtotal rows.
            sheet1.Range("AH6:AH7").Merge().Value = "ค่าจ้างต่อเดือน";
            sheet1.Cell("AH6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AH6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AH6:AH7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AH6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AH6").Style.Font.SetBold().Font.FontSize = 16;

            // AI4:AP4 groups eight columns, 35 to 42. Row 5 splits them into two pairs of position
            // money and monthly pay, a car allowance, an "other" item with a name and an amount,
            // and a total.
            sheet1.Range("AI4:AP4").Merge().Value = "ส่วนควบงบดำเนินงาน";
            sheet1.Cell("AI4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AI4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AI4:AP4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AI4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AI4").Style.Font.SetBold().Font.FontSize = 16;

            // AI5:AJ5 and the later AK5:AL5 are two-column groups. Each splits on rows 6 to 7 into
            // position money and monthly remuneration, fed by position_money/monthly_remuneration
            // and position_money_2/monthly_remuneration_2.
            sheet1.Range("AI5:AJ5").Merge().Value = "เงินประจำตำแหน่งบริหารที่มีวาระ";
            sheet1.Cell("AI5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AI5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AI5:AJ5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AI5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AI5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AI6:AI7").Merge().Value = "เงินประจำตำแหน่ง";
            sheet1.Cell("AI6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AI6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AI6:AI7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AI6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AI6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AJ6:AJ7").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            sheet1.Cell("AJ6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AJ6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AJ6:AJ7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AJ6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AJ6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AK5:AL5").Merge().Value = "เงินประจำตำแหน่งบริหารไม่มีวาระ";
            sheet1.Cell("AK5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AK5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AK5:AL5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AK5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AK5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AK6:AK7").Merge().Value = "เงินประจำตำแหน่ง";
            sheet1.Cell("AK6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AK6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AK6:AK7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AK6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AK6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AL6:AL7").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            sheet1.Cell("AL6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AL6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AL6:AL7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AL6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AL6").Style.Font.SetBold().Font.FontSize = 16;
            // Orange fill is added only to some headings: AL6:AL7, AM5:AM7, AN5:AO5 with its two
            // children, and later AS6:AS7. Data rows set no fill, except the light-yellow unit
            // rows.
            sheet1.Range("AL6:AL7").Style.Fill.BackgroundColor = XLColor.Orange;

            // AM (column 39) merges rows 5 to 7 because it has no children. It takes compensation
            // and is the last column of the 33 to 39 number-format range.
            sheet1.Range("AM5:AM7").Merge().Value = "ค่าตอบแทนเหมาจ่ายแทนการจัดหารถประจำตำแหน่ง";
            sheet1.Cell("AM5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AM5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AM5:AM7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AM5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AM5").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("AM5:AM7").Style.Fill.BackgroundColor = XLColor.Orange;
            sheet1.Range("AN5:AO5").Merge().Value = "อื่น ๆ";
            sheet1.Cell("AN5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AN5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AN5:AO5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AN5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AN5").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("AN5:AO5").Style.Fill.BackgroundColor = XLColor.Orange;

            // AN (40) takes the text of other, and AO (41) takes its amount, other_price. In unit,
            // person and subtotal rows, column 40 is left outside the number-format ranges and
            // keeps the default format.
            sheet1.Range("AN6:AN7").Merge().Value = "ระบุรายการ";
            sheet1.Cell("AN6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AN6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AN6:AN7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AN6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AN6").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("AN6:AN7").Style.Fill.BackgroundColor = XLColor.Orange;

            sheet1.Range("AO6:AO7").Merge().Value = "จำนวนเงิน";
            sheet1.Cell("AO6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AO6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AO6:AO7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AO6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AO6").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("AO6:AO7").Style.Fill.BackgroundColor = XLColor.Orange;

            // AP (42) closes the AI group with total. It merges rows 5 to 7 because it has no
            // children.
            sheet1.Range("AP5:AP7").Merge().Value = "รวม";
            sheet1.Cell("AP5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AP5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AP5:AP7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AP5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AP5").Style.Font.SetBold().Font.FontSize = 16;

            // AQ4:AU4 groups columns 43 to 47. These are two pairs fed by
            // position_money_3/monthly_remuneration_3 and position_money_4/monthly_remuneration_4,
            // followed by total2 in AU.
            sheet1.Range("AQ4:AU4").Merge().Value = "ส่วนควบงบเงินอุดหนุน";
            sheet1.Cell("AQ4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AQ4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AQ4:AU4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AQ4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AQ4").Style.Font.SetBold().Font.FontSize = 16;

            // This academic position-money pair mirrors the AI5:AJ5 layout: position money on the
            // left, monthly remuneration on the right.
            sheet1.Range("AQ5:AR5").Merge().Value = "เงินประจำตำแหน่งวิชาการ";
            sheet1.Cell("AQ5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AQ5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AQ5:AR5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AQ5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AQ5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AQ6:AQ7").Merge().Value = "เงินประจำตำแหน่ง";
            sheet1.Cell("AQ6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AQ6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AQ6:AQ7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AQ6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AQ6").Style.Font.SetBold().Font.FontSize = 16;


            sheet1.Range("AR6:AR7").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            sheet1.Cell("AR6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AR6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AR6:AR7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AR6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AR6").Style.Font.SetBold().Font.FontSize = 16;

            // The second pair in this group, AS and AT, receives position_money_4 and
            // monthly_remuneration_4.
            sheet1.Range("AS5:AT5").Merge().Value = "เงินประจำตำแหน่งประเภทวิชาชีพเฉพาะ เชียวชาญเฉพาะ";
            sheet1.Cell("AS5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AS5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AS5:AT5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AS5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AS5").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AS6:AS7").Merge().Value = "เงินประจำตำแหน่ง";
            sheet1.Cell("AS6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AS6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AS6:AS7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AS6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AS6").Style.Font.SetBold().Font.FontSize = 16;
            sheet1.Range("AS6:AS7").Style.Fill.BackgroundColor = XLColor.Orange;

            sheet1.Range("AT6:AT7").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            sheet1.Cell("AT6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AT6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AT6:AT7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AT6").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AT6").Style.Font.SetBold().Font.FontSize = 16;

            sheet1.Range("AU5:AU7").Merge().Value = "รวม";
            sheet1.Cell("AU5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AU5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AU5:AU7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AU5").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AU5").Style.Font.SetBold().Font.FontSize = 16;

            // AV (48) is the last column and takes total_wage. Every per-row range below ends at
            // column 48 to match this heading.
            sheet1.Range("AV4:AV7").Merge().Value = "รวมค่าจ้างและส่วนควบ";
            sheet1.Cell("AV4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet1.Cell("AV4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet1.Range("AV4:AV7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet1.Cell("AV4").Style.Font.FontName = "TH SarabunPSK";
            sheet1.Cell("AV4").Style.Font.SetBold().Font.FontSize = 16;

            // Wrapping over the whole heading block lets long labels fit the fixed widths. Only
            // rows 4 to 6 get an explicit height of 45 points, and row 7 keeps the default height.
            sheet1.Range("A4:AV7").Style.Alignment.WrapText = true;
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

            // aa is the next sheet row to write. It starts at 8 because the header takes rows 4 to
            // 7. It is advanced after the grand-total row, after each unit row, after each
            // person row and after each subtotal row.
            int aa = 8;
            // bb is the running sequence number written to column 1 of person rows. It starts at
            // 1, rises only on person rows and is never reset between units. For example, two
            // units with three people each are numbered 1 to 3 and then 4 to 6.
            int bb = 1;

            // With a null body, the method skips every data row and still returns a workbook that
            // holds only the title and the column headings.
            if (_personnel != null)
            {
                // Row 8 is the grand-total row, filled directly from the root object's own
                // figures. Nothing is summed here, so the numbers are whatever the caller
                // supplied. Its label is merged over columns 3 to 5 (C:E).
                sheet1.Range(sheet1.Cell(aa, 3), sheet1.Cell(aa, 5)).Merge().Value = "รวมทั้งสิ้น";
                sheet1.Cell(aa, 17).Value = _personnel.wages1;
                sheet1.Cell(aa, 18).Value = _personnel.wages2;
                sheet1.Cell(aa, 19).Value = _personnel.wages3;
                sheet1.Cell(aa, 20).Value = _personnel.wages4;
                sheet1.Cell(aa, 21).Value = _personnel.wages5;
                sheet1.Cell(aa, 22).Value = _personnel.total_wages;
                sheet1.Cell(aa, 23).Value = _personnel.promote;
                sheet1.Cell(aa, 24).Value = _personnel.total_salary;
                sheet1.Cell(aa, 25).Value = _personnel.welfare_benefit1;
                sheet1.Cell(aa, 26).Value = _personnel.welfare_benefit2;
                sheet1.Cell(aa, 27).Value = _personnel.welfare_benefit3;
                sheet1.Cell(aa, 28).Value = _personnel.welfare_benefit4;
                sheet1.Cell(aa, 29).Value = _personnel.welfare_benefit5;
                sheet1.Cell(aa, 30).Value = _personnel.total_welfare_benefit;
                sheet1.Cell(aa, 31).Value = _personnel.total_salary_welfare_benefit;
                // Column 32 gets birth_date on this row too. Here it falls inside the "#,#" format
                // that this row applies to all of columns 17 to 48.
                sheet1.Cell(aa, 32).Value = _personnel.birth_date;
                sheet1.Cell(aa, 33).Value = _personnel.retiree;
                sheet1.Cell(aa, 34).Value = _personnel.salary_per_month;
                sheet1.Cell(aa, 35).Value = _personnel.position_money;
                sheet1.Cell(aa, 36).Value = _personnel.monthly_remuneration;
                sheet1.Cell(aa, 37).Value = _personnel.position_money_2;
                sheet1.Cell(aa, 38).Value = _personnel.monthly_remuneration_2;
                sheet1.Cell(aa, 39).Value = _personnel.compensation;
                sheet1.Cell(aa, 40).Value = _personnel.other;
                sheet1.Cell(aa, 41).Value = _personnel.other_price;
                sheet1.Cell(aa, 42).Value = _personnel.total;
                sheet1.Cell(aa, 43).Value = _personnel.position_money_3;
                sheet1.Cell(aa, 44).Value = _personnel.monthly_remuneration_3;
                sheet1.Cell(aa, 45).Value = _personnel.position_money_4;
                sheet1.Cell(aa, 46).Value = _personnel.monthly_remuneration_4;
                sheet1.Cell(aa, 47).Value = _personnel.total2;
                sheet1.Cell(aa, 48).Value = _personnel.total_wage;

                // OutsideBorder draws the frame around the whole row. LeftBorder and RightBorder,
                // set through a range's style, apply to each cell and so draw the vertical lines
                // between cells.
                sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                // The double top line sets the grand-total row apart from the heading block
                // directly above it.
                sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.TopBorder = XLBorderStyleValues.Double;
                sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Font.FontName = "TH SarabunPSK";
                sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Font.SetBold().Font.FontSize = 16;
                sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Alignment.WrapText = true;

                // Columns 1 to 16 are centred and the amount columns 17 to 48 are right-aligned.
                // Person and subtotal rows use the same split.
                sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet1.Range(sheet1.Cell(aa, 17), sheet1.Cell(aa, 48)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                // "#,#" shows thousands separators and no decimals, and a zero value shows as an
                // empty cell. For example, 1234567.4 displays as 1,234,567 and 0 displays nothing.
                // Unlike the later rows, this row formats every column from 17 to 48, including 32
                // and 40.
                sheet1.Range(sheet1.Cell(aa, 17), sheet1.Cell(aa, 48)).Style.NumberFormat.SetFormat("#,#");

                // Moving past the grand-total row makes the first unit row land on row 9.
                aa++;



                // Each unit produces one heading row followed by its detail rows. The list must
                // not be null, because a foreach over null throws NullReferenceException and no
                // file is returned. An empty list leaves the grand-total row as the last row of
                // the sheet.
                foreach (var p1 in _personnel.personnel_salary_university)
                {
                    // The unit name is merged over columns 2 to 6 (B:F), and column 1 is left
                    // empty. Unit rows therefore carry no sequence number and do not advance bb.
                    sheet1.Range(sheet1.Cell(aa, 2), sheet1.Cell(aa, 6)).Merge().Value = p1.agency_category_name;
                    // The unit's amounts go into the same columns, 17 to 48, as the grand total,
                    // copied from the unit object rather than summed from its people.
                    sheet1.Cell(aa, 17).Value = p1.wages1;
                    sheet1.Cell(aa, 18).Value = p1.wages2;


                    sheet1.Cell(aa, 19).Value = p1.wages3;
                    sheet1.Cell(aa, 20).Value = p1.wages4;
                    sheet1.Cell(aa, 21).Value = p1.wages5;
                    sheet1.Cell(aa, 22).Value = p1.total_wages;
                    sheet1.Cell(aa, 23).Value = p1.promote;
                    sheet1.Cell(aa, 24).Value = p1.total_salary;
                    sheet1.Cell(aa, 25).Value = p1.welfare_benefit1;
                    sheet1.Cell(aa, 26).Value = p1.welfare_benefit2;
                    sheet1.Cell(aa, 27).Value = p1.welfare_benefit3;
                    sheet1.Cell(aa, 28).Value = p1.welfare_benefit4;
                    sheet1.Cell(aa, 29).Value = p1.welfare_benefit5;
                    sheet1.Cell(aa, 30).Value = p1.total_welfare_benefit;
                    sheet1.Cell(aa, 31).Value = p1.total_salary_welfare_benefit;
                    // Unit rows still copy birth_date and retiree from the unit object into
                    // columns 32 and 33. This keeps the same positions as person rows, so every
                    // row type shares one column layout.
                    sheet1.Cell(aa, 32).Value = p1.birth_date;
                    sheet1.Cell(aa, 33).Value = p1.retiree;
                    sheet1.Cell(aa, 34).Value = p1.salary_per_month;
                    sheet1.Cell(aa, 35).Value = p1.position_money;
                    sheet1.Cell(aa, 36).Value = p1.monthly_remuneration;
                    sheet1.Cell(aa, 37).Value = p1.position_money_2;
                    sheet1.Cell(aa, 38).Value = p1.monthly_remuneration_2;
                    sheet1.Cell(aa, 39).Value = p1.compensation;
                    sheet1.Cell(aa, 40).Value = p1.other;
                    sheet1.Cell(aa, 41).Value = p1.other_price;
                    sheet1.Cell(aa, 42).Value = p1.total;
                    sheet1.Cell(aa, 43).Value = p1.position_money_3;
                    sheet1.Cell(aa, 44).Value = p1.monthly_remuneration_3;
                    sheet1.Cell(aa, 45).Value = p1.position_money_4;
                    sheet1.Cell(aa, 46).Value = p1.monthly_remuneration_4;
                    sheet1.Cell(aa, 47).Value = p1.total2;
                    sheet1.Cell(aa, 48).Value = p1.total_wage;

                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    // A light-yellow fill on all 48 cells is what visually separates a unit
                    // heading from its people; person rows set no fill.
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Fill.BackgroundColor = XLColor.LightYellow;
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Font.FontName = "TH SarabunPSK";
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Font.SetBold().Font.FontSize = 16;
                    sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Alignment.WrapText = true;

                    // The unit-name block (2 to 6) is left-aligned, while 7 to 16 are centred.
                    // Column 1 gets no horizontal alignment on this row.
                    sheet1.Range(sheet1.Cell(aa, 2), sheet1.Cell(aa, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    sheet1.Range(sheet1.Cell(aa, 7), sheet1.Cell(aa, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    sheet1.Range(sheet1.Cell(aa, 17), sheet1.Cell(aa, 48)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                    // The number format is applied in three pieces, 17–31, 33–39 and 41–48. These
                    // leave out column 32 (birth date) and column 40 (the other-item text). Person
                    // and subtotal rows repeat the same three ranges, so a column added to the
                    // layout must be placed into them by hand.
                    sheet1.Range(sheet1.Cell(aa, 17), sheet1.Cell(aa, 31)).Style.NumberFormat.SetFormat("#,#");
                    sheet1.Range(sheet1.Cell(aa, 33), sheet1.Cell(aa, 39)).Style.NumberFormat.SetFormat("#,#");
                    sheet1.Range(sheet1.Cell(aa, 41), sheet1.Cell(aa, 48)).Style.NumberFormat.SetFormat("#,#");

                    // aa now points at the row where this unit's first detail row will go.
                    aa++;



                    // Detail rows are written in list order. Each one is handled by exactly one of
                    // the two branches below, chosen by the exact value of first_name_th. A null
                    // detail list throws, just as a null unit list does.
                    foreach (var p2 in p1.personnel_salary_university_deltail)
                    {

                        CultureInfo cultureinfo = new CultureInfo("th-TH");
                        // Any first name other than the exact marker text is treated as a person
                        // row, including null or the marker with extra spaces.
                        if (p2.first_name_th != "รวมมีคนครองกับอัตราว่าง")
                        {

                            // The sequence number is written before bb is incremented. The first
                            // person on the sheet therefore shows 1, and bb ends one past the last
                            // number used.
                            sheet1.Cell(aa, 1).Value = bb;
                            bb = bb + 1;
                            // Columns 2 to 8 copy identity and position fields one to one:
                            // manpower under the position-number heading, first and last name in C
                            // and D, parent agency and area in E and F, then position and position
                            // level.
                            sheet1.Cell(aa, 2).Value = p2.manpower;
                            sheet1.Cell(aa, 3).Value = p2.first_name_th;
                            sheet1.Cell(aa, 4).Value = p2.last_name_th;
                            sheet1.Cell(aa, 5).Value = p2.parent_agency_name;
                            sheet1.Cell(aa, 6).Value = p2.area;
                            sheet1.Cell(aa, 7).Value = p2.position;
                            sheet1.Cell(aa, 8).Value = p2.position_level;
                            if (p2.is_academic_line == true)
                            {
                                sheet1.Cell(aa, 9).Value = "/";
                            }
                            if (p2.is_academic_line == false)
                            {
                                sheet1.Cell(aa, 9).Value = "";
                            }
                            if (p2.is_support_line == true)
                            {
                                sheet1.Cell(aa, 10).Value = "/";
                            }
                            if (p2.is_support_line == false)
                            {
                                sheet1.Cell(aa, 10).Value = "";
                            }
                            // Columns 11 to 15 carry the management title, the academic title, the
                            // appointment order with its date, and the two qualification fields.
                            sheet1.Cell(aa, 11).Value = p2.management_position_name;
                            sheet1.Cell(aa, 12).Value = p2.position_name;
                            sheet1.Cell(aa, 13).Value = p2.assign_no_plus_assign_effective_date;
                            sheet1.Cell(aa, 14).Value = p2.education_level;
                            sheet1.Cell(aa, 15).Value = p2.education_of_manpower;
                            // Column 16 lies outside all three number-format ranges below, so
                            // salary appears without the "#,#" separators applied to the other
                            // amounts.
                            sheet1.Cell(aa, 16).Value = p2.salary;
                            // From column 17 on, the writes follow the same column map as the
                            // grand-total and unit rows, so each person's amounts line up under
                            // the totals.
                            sheet1.Cell(aa, 17).Value = p2.wages1;
                            sheet1.Cell(aa, 18).Value = p2.wages2;
                            sheet1.Cell(aa, 19).Value = p2.wages3;
                            sheet1.Cell(aa, 20).Value = p2.wages4;
                            sheet1.Cell(aa, 21).Value = p2.wages5;
                            sheet1.Cell(aa, 22).Value = p2.total_wages;
                            sheet1.Cell(aa, 23).Value = p2.promote;
                            sheet1.Cell(aa, 24).Value = p2.total_salary;
                            sheet1.Cell(aa, 25).Value = p2.welfare_benefit1;
                            sheet1.Cell(aa, 26).Value = p2.welfare_benefit2;
                            sheet1.Cell(aa, 27).Value = p2.welfare_benefit3;
                            sheet1.Cell(aa, 28).Value = p2.welfare_benefit4;
                            sheet1.Cell(aa, 29).Value = p2.welfare_benefit5;
                            sheet1.Cell(aa, 30).Value = p2.total_welfare_benefit;
                            sheet1.Cell(aa, 31).Value = p2.total_salary_welfare_benefit;
                            sheet1.Cell(aa, 32).Value = p2.birth_date;
                            sheet1.Cell(aa, 33).Value = p2.retiree;


                            sheet1.Cell(aa, 34).Value = p2.salary_per_month;
                            sheet1.Cell(aa, 35).Value = p2.position_money;
                            sheet1.Cell(aa, 36).Value = p2.monthly_remuneration;
                            sheet1.Cell(aa, 37).Value = p2.position_money_2;
                            sheet1.Cell(aa, 38).Value = p2.monthly_remuneration_2;
                            sheet1.Cell(aa, 39).Value = p2.compensation;
                            sheet1.Cell(aa, 40).Value = p2.other;
                            sheet1.Cell(aa, 41).Value = p2.other_price;
                            sheet1.Cell(aa, 42).Value = p2.total;
                            sheet1.Cell(aa, 43).Value = p2.position_money_3;
                            sheet1.Cell(aa, 44).Value = p2.monthly_remuneration_3;
                            sheet1.Cell(aa, 45).Value = p2.position_money_4;
                            sheet1.Cell(aa, 46).Value = p2.monthly_remuneration_4;
                            sheet1.Cell(aa, 47).Value = p2.total2;
                            sheet1.Cell(aa, 48).Value = p2.total_wage;



                            // Person rows get the same per-cell borders as the other rows, but no
                            // double top line and no fill.
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Font.FontName = "TH SarabunPSK";
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Font.SetBold().Font.FontSize = 16;
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Alignment.WrapText = true;

                            // On person rows the whole span from 1 to 16 is centred, including
                            // names and affiliation. This differs from the unit row, where B:F is
                            // left-aligned.
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            sheet1.Range(sheet1.Cell(aa, 17), sheet1.Cell(aa, 48)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            sheet1.Range(sheet1.Cell(aa, 17), sheet1.Cell(aa, 31)).Style.NumberFormat.SetFormat("#,#");
                            sheet1.Range(sheet1.Cell(aa, 33), sheet1.Cell(aa, 39)).Style.NumberFormat.SetFormat("#,#");
                            sheet1.Range(sheet1.Cell(aa, 41), sheet1.Cell(aa, 48)).Style.NumberFormat.SetFormat("#,#");

                            // This advance belongs to the person branch only; the subtotal branch
                            // moves aa on by itself.
                            aa++;
                        }



                        // This check is the exact complement of the one above, so each detail
                        // produces exactly one sheet row. The marker text reads as a total of
                        // occupied and vacant positions.
                        if (p2.first_name_th == "รวมมีคนครองกับอัตราว่าง")
                        {
                            // The label is the marker text itself, merged over columns 1 to 4.
                            // Subtotal rows write no sequence number, leave bb unchanged, and
                            // leave columns 5 to 16 empty.
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 4)).Merge().Value = p2.first_name_th;
                            // Amounts are copied from the marker entry as given. The method does
                            // not add up the person rows above it, so any subtotal from the caller
                            // appears exactly as sent.
                            sheet1.Cell(aa, 17).Value = p2.wages1;
                            sheet1.Cell(aa, 18).Value = p2.wages2;
                            sheet1.Cell(aa, 19).Value = p2.wages3;
                            sheet1.Cell(aa, 20).Value = p2.wages4;
                            sheet1.Cell(aa, 21).Value = p2.wages5;
                            sheet1.Cell(aa, 22).Value = p2.total_wages;
                            sheet1.Cell(aa, 23).Value = p2.promote;
                            sheet1.Cell(aa, 24).Value = p2.total_salary;
                            sheet1.Cell(aa, 25).Value = p2.welfare_benefit1;
                            sheet1.Cell(aa, 26).Value = p2.welfare_benefit2;
                            sheet1.Cell(aa, 27).Value = p2.welfare_benefit3;
                            sheet1.Cell(aa, 28).Value = p2.welfare_benefit4;
                            sheet1.Cell(aa, 29).Value = p2.welfare_benefit5;
                            sheet1.Cell(aa, 30).Value = p2.total_welfare_benefit;
                            sheet1.Cell(aa, 31).Value = p2.total_salary_welfare_benefit;
                            // birth_date is written into column 32 here as well, keeping the same
                            // column map as the other row types.
                            sheet1.Cell(aa, 32).Value = p2.birth_date;
                            sheet1.Cell(aa, 33).Value = p2.retiree;
                            sheet1.Cell(aa, 34).Value = p2.salary_per_month;
                            sheet1.Cell(aa, 35).Value = p2.position_money;
                            sheet1.Cell(aa, 36).Value = p2.monthly_remuneration;
                            sheet1.Cell(aa, 37).Value = p2.position_money_2;
                            sheet1.Cell(aa, 38).Value = p2.monthly_remuneration_2;
                            sheet1.Cell(aa, 39).Value = p2.compensation;
                            sheet1.Cell(aa, 40).Value = p2.other;
                            sheet1.Cell(aa, 41).Value = p2.other_price;
                            sheet1.Cell(aa, 42).Value = p2.total;
                            sheet1.Cell(aa, 43).Value = p2.position_money_3;
                            sheet1.Cell(aa, 44).Value = p2.monthly_remuneration_3;
                            sheet1.Cell(aa, 45).Value = p2.position_money_4;
                            sheet1.Cell(aa, 46).Value = p2.monthly_remuneration_4;
                            sheet1.Cell(aa, 47).Value = p2.total2;
                            sheet1.Cell(aa, 48).Value = p2.total_wage;

                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                            // The double top line separates each subtotal from the person rows
                            // above it, matching the grand-total row's style.
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Border.TopBorder = XLBorderStyleValues.Double;
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Font.FontName = "TH SarabunPSK";
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Font.SetBold().Font.FontSize = 16;
                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 48)).Style.Alignment.WrapText = true;

                            sheet1.Range(sheet1.Cell(aa, 1), sheet1.Cell(aa, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            sheet1.Range(sheet1.Cell(aa, 17), sheet1.Cell(aa, 48)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            // The same three number-format ranges as the person rows are used, so
                            // column 32 and column 40 keep the default format on subtotal rows
                            // too.
                            sheet1.Range(sheet1.Cell(aa, 17), sheet1.Cell(aa, 31)).Style.NumberFormat.SetFormat("#,#");
                            sheet1.Range(sheet1.Cell(aa, 33), sheet1.Cell(aa, 39)).Style.NumberFormat.SetFormat("#,#");
                            sheet1.Range(sheet1.Cell(aa, 41), sheet1.Cell(aa, 48)).Style.NumberFormat.SetFormat("#,#");
                            // The next detail row, or the next unit heading, starts on the row
                            // after this subtotal.
                            aa++;
                        }

                    }
                }
            }
            #endregion

            // The stream is disposed when the using block ends. ToArray has already copied its
            // contents into pBytesepo, and that array is what File sends.
            using (MemoryStream pMemoryStream = new MemoryStream())
            {
                // SaveAs writes the whole workbook into the stream in .xlsx format, so all cell
                // values and styles must be set before this call.
                workbook.SaveAs(pMemoryStream);
                byte[] pBytesepo = pMemoryStream.ToArray();
                // The file name gets a 14-digit local timestamp, running from year to second. The
                // format is applied with the current thread culture, so that culture's calendar
                // decides the year digits. Two requests in the same second get the same name.
                string pFileDateNameepo = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The MIME type is the standard one for Office Open XML spreadsheets. The third
                // argument makes ASP.NET Core send a Content-Disposition header, so the browser
                // offers the file under that name.
                return File(pBytesepo, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnel_salary_university_" + pFileDateNameepo + ".xlsx");
            }
        }
    }
}
