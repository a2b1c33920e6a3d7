/*
 * Builds a one-sheet Excel workbook of temporary employees' wages and wage-linked contributions
 * from the posted request body, and returns it as an .xlsx download. GetTemporaryReport first
 * writes a fixed title block in rows 1–3 and a four-row column header in rows 4–7, spanning
 * columns A to T. It then walks the request's groups, writing one highlighted group row followed
 * by that group's detail rows; a detail whose first name is the Thai word for total becomes a
 * subtotal row. All figures are copied from the request as given and the sheet holds no formulas,
 * so the relations in the row 7 legend hold only if the posted numbers already satisfy them. The
 * finished workbook is serialized to memory and sent back under a timestamped file name.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        // POST {host}/reports/personnel_salary_temporary/{type}
        [SwaggerOperation("ลูกจ้างชั่วคราว")]
        [HttpPost]
        [Route("reports/personnel_salary_temporary/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetTemporaryReport([FromRoute] string type, [FromBody] personnel_salary_temporary_root _personnel)
        {
            // The workbook lives only for this request. Everything below writes into this one
            // worksheet, whose tab name is the Thai for temporary employees, and the workbook is
            // serialized once at the end.
            var workbook = new XLWorkbook();
            var worksheet = workbook.Worksheets.Add("ลูกจ้างชั่วคราว");
            // A year of exactly "2567" is rewritten to "2566" on the request object itself before
            // the title uses it, so a caller posting 2567 gets a sheet titled 2566. Any other
            // value, such as "2568", passes through unchanged, and a null body skips this test.
            if(_personnel != null && _personnel.year == "2567")
            {
                _personnel.year = "2566";
            }

            // The title merges A1:T1 so it spans all twenty report columns. With a null body, the
            // ?. makes the appended year null and the title ends right after the fiscal-year
            // prefix. This is the only place the posted year appears; the date ranges in the
            // header cells below are fixed text and do not follow it.
            worksheet.Range("A1:T1").Merge().Value="รายละเอียดค่าจ้างและส่วนควบของลูกจ้างชั่วคราว ประจำปีงบประมาณ พ.ศ."+_personnel?.year;
            worksheet.Cell("A1").Style.Alignment.WrapText = true;
            worksheet.Range("A1:T1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A1:T1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A1:T1").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Range("A1:T1").Style.Font.SetBold().Font.FontSize = 16;

            // The second title line is styled like the first: a fixed institution name across
            // A2:T2, bold 16 pt and centered.
            worksheet.Range("A2:T2").Merge().Value="สถาบันตัวอย่าง";
            worksheet.Cell("A2").Style.Alignment.WrapText = true;
            worksheet.Range("A2:T2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A2:T2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A2:T2").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Range("A2:T2").Style.Font.SetBold().Font.FontSize = 16;

            // Row 3 states the currency unit (baht). It is right-aligned and not bold, so it sits
            // above the money columns at the right edge of the table.
            worksheet.Range("A3:T3").Merge().Value="หน่วย : บาท";
            worksheet.Cell("A3").Style.Alignment.WrapText = true;
            worksheet.Range("A3:T3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            worksheet.Range("A3:T3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A3:T3").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Range("A3:T3").Style.Font.FontSize = 16;

            // In header rows 4 to 7, each column title is a merged range whose value, font and
            // alignment are set on its top-left cell. The thin outside border is set on the whole
            // range so the box encloses every merged cell. Identifying columns A to F span all
            // four header rows, while money columns span rows 4 to 6 and leave row 7 for a
            // numbering legend.
            worksheet.Range("A4:A7").Merge().Value="ลำดับที่";
            worksheet.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A4:A7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A4").Style.Font.SetBold().Font.FontSize = 16;

            // The name header takes two columns because person rows put the first name in B and
            // the last name in C.
            worksheet.Range("B4:C7").Merge().Value="ชื่อ- สกุล";
            worksheet.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("B4:C7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("B4").Style.Font.SetBold().Font.FontSize = 16;

            worksheet.Range("D4:D7").Merge().Value="ชื่อตำแหน่ง";
            worksheet.Cell("D4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("D4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("D4:D7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("D4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D4").Style.Font.SetBold().Font.FontSize = 16;

            // The affiliation header spans E and F, which person rows fill with the parent agency
            // name and the area.
            worksheet.Range("E4:F7").Merge().Value="สังกัด";
            worksheet.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("E4:F7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E4").Style.Font.SetBold().Font.FontSize = 16;

            // G and H share one header for the wage. Data rows put salary in G and salary_12 in H,
            // and the "*12" legend in H7 marks H as the twelve-month figure. The period in this
            // label is fixed text.
            worksheet.Range("G4:H6").Merge().Value="ค่าจ้าง ณ 1 ต.ค. 64 - 30 ก.ย. 65";
            worksheet.Cell("G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("G4:H6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("G4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("G4").Style.Font.SetBold().Font.FontSize = 16;

            worksheet.Range("I4:I6").Merge().Value="ค่าจ้าง 1 ต.ค. 65 - 30 ก.ย. 66";
            worksheet.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("I4:I6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("I4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("I4").Style.Font.SetBold().Font.FontSize = 16;

            worksheet.Range("J4:J6").Merge().Value="ประมาณการเลื่อนขั้น 1 ขั้น 1 เม.ย. 65 - 30 ก.ย. 65";
            worksheet.Cell("J4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("J4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("J4:J6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("J4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("J4").Style.Font.SetBold().Font.FontSize = 16;


            // K4:S4 groups the operating-budget components: house rent (K, L), social security
            // fund contribution (M, N), compensation fund contribution (O, P), other (Q, R) and
            // their sum (S). In the first three pairs, the left cell holds a monthly amount and
            // the right its twelve-month amount, matching the (n) and (n)*12 legend cells in row
            // 7.
            worksheet.Range("K4:S4").Merge().Value="ส่วนควบงบดำเนินงาน";
            worksheet.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("K4:S4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("K4").Style.Font.SetBold().Font.FontSize = 16;

            worksheet.Range("K5:L6").Merge().Value="ค่าเช่าบ้าน";
            worksheet.Cell("K5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("K5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("K5:L6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("K5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("K5").Style.Font.SetBold().Font.FontSize = 16;

            
            worksheet.Range("M5:N6").Merge().Value="เงินสมทบกองทุนประกันสังคม";
            worksheet.Cell("M5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("M5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("M5:N6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("M5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("M5").Style.Font.SetBold().Font.FontSize = 16;
            

            
            worksheet.Range("O5:P6").Merge().Value="เงินสมทบกองทุนเงินทดแทน";
            worksheet.Cell("O5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("O5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("O5:P6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("O5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("O5").Style.Font.SetBold().Font.FontSize = 16;

            
            // Unlike the other component pairs, "other" is split in row 6 into an item-description
            // cell Q6 and an amount cell R6, so its merge covers row 5 only.
            worksheet.Range("Q5:R5").Merge().Value="อื่น ๆ";
            worksheet.Cell("Q5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("Q5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("Q5:R5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("Q5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("Q5").Style.Font.SetBold().Font.FontSize = 16;

            
            worksheet.Cell("Q6").Value="ระบุรายการ";
            worksheet.Cell("Q6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("Q6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("Q6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("Q6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("Q6").Style.Font.SetBold().Font.FontSize = 16;

            
            worksheet.Cell("R6").Value="จำนวนเงิน";
            worksheet.Cell("R6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("R6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("R6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("R6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("R6").Style.Font.SetBold().Font.FontSize = 16;

            // The component sum S spans rows 5–6, under the K4:S4 band like the pairs beside it.
            worksheet.Range("S5:S6").Merge().Value="รวม";
            worksheet.Cell("S5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("S5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("S5:S6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("S5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("S5").Style.Font.SetBold().Font.FontSize = 16;

            // T, the grand total of wage and components, sits outside the component band, so it
            // spans rows 4–6 like the wage columns.
            worksheet.Range("T4:T6").Merge().Value="รวมค่าจ้างและส่วนควบ";
            worksheet.Cell("T4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("T4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("T4:T6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("T4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("T4").Style.Font.SetBold().Font.FontSize = 16;


            // Row 7 legend cells are 12 pt, smaller than the 16 pt headers above. A bare (n)
            // labels a monthly figure and (n)*12 its annual figure; G7 and Q7 receive no label.
            worksheet.Cell("H7").Value="*12";
            worksheet.Cell("H7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("H7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("H7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("H7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("H7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("I7").Value="(1)";
            worksheet.Cell("I7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("I7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("I7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("I7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("I7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("J7").Value="(1)*12";
            worksheet.Cell("J7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("J7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("J7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("J7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("J7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("K7").Value="(2)";
            worksheet.Cell("K7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("K7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("K7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("K7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("K7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("L7").Value="(2)*12";
            worksheet.Cell("L7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("L7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("L7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("L7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("L7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("M7").Value="(3)";
            worksheet.Cell("M7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("M7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("M7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("M7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("M7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("N7").Value="(3)*12";
            worksheet.Cell("N7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("N7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("N7").Style.Border.BottomBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("N7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("N7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("O7").Value="(4)";
            worksheet.Cell("O7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("O7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("O7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("O7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("O7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("P7").Value="(4)*12";
            worksheet.Cell("P7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("P7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("P7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("P7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("P7").Style.Font.SetBold().Font.FontSize = 12;


            worksheet.Cell("R7").Value="(5)";
            worksheet.Cell("R7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("R7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("R7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("R7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("R7").Style.Font.SetBold().Font.FontSize = 12;

            // These two legend cells describe S as the sum of items (2) to (5) and T as (1) plus
            // (6). They are text only: in data rows, S and T take total2 and total_wage straight
            // from the request.
            worksheet.Cell("S7").Value="(6) = (2) ถึง (5)";
            worksheet.Cell("S7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("S7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("S7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("S7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("S7").Style.Font.SetBold().Font.FontSize = 12;

            worksheet.Cell("T7").Value="(7) = (1) + (6)";
            worksheet.Cell("T7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("T7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("T7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("T7").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("T7").Style.Font.SetBold().Font.FontSize = 12;

            // Wrapping is applied over the whole header block after the individual cells are set.
            // Together with the 40-point heights on rows 4 to 6, it lets long Thai titles break
            // over several lines inside their merged boxes. Row 7 keeps the default height.
            worksheet.Range("A4:T7").Style.Alignment.WrapText = true;
            worksheet.Row(4).Height = 40;
            worksheet.Row(5).Height = 40;
            worksheet.Row(6).Height = 40;

            // Widths are set for columns A to R, while S and T keep the default width. E and F are
            // widest because they hold agency names and area in person rows.
            worksheet.Column(1).Width = 10;
            worksheet.Column(2).Width = 10;
            worksheet.Column(3).Width = 20;
            worksheet.Column(4).Width = 20;
            worksheet.Column(5).Width = 30;
            worksheet.Column(6).Width = 30;
            worksheet.Column(7).Width = 20;
            worksheet.Column(8).Width = 15;
            worksheet.Column(9).Width = 15;
            worksheet.Column(10).Width = 15;
            worksheet.Column(11).Width = 15;
            worksheet.Column(12).Width = 15;
            worksheet.Column(13).Width = 15;
            worksheet.Column(14).Width = 15;
            worksheet.Column(15).Width = 15;
            worksheet.Column(16).Width = 15;
            worksheet.Column(17).Width = 15;
            worksheet.Column(18).Width = 15;

            #region ลูกจ้างชั่วคราว
            // row is the next free sheet row and is advanced after each header, staff or totals row
            // is written.
            int row = 8;
            // index numbers person rows in column A. It starts at 1 and is never reset, so
            // numbering continues across groups: a first group of three staff takes 1–3 and the
            // next group's first person takes 4. Group and subtotal rows do not consume a number.
            int index = 1;
            // With a null body, the report is returned with only its title and header rows.
            if(_personnel != null)
            {
                // Groups are written in the order posted. Each contributes one group row and then
                // its detail rows directly below, with no blank row between groups.
                foreach(var data in _personnel.personnel_salary_temporary)
                {
                    // In a group row, the group's category name fills the merged B:F cell and A is
                    // left empty, since groups are not numbered. Columns 7 to 20 take the
                    // group-level figures in the same order as person rows, so G to T line up
                    // under the same headers.
                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 6)).Merge().Value = data.agency_category_name;
                    // Column numbers map to header letters as 7 = G through 20 = T, so the group's
                    // salary and salary_12 land under the shared G:H wage header.
                    worksheet.Cell(row, 7).Value = data.salary;
                    worksheet.Cell(row, 8).Value = data.salary_12;
                    worksheet.Cell(row, 9).Value = data.salary2;
                    worksheet.Cell(row, 10).Value = data.salary2_12;
                    worksheet.Cell(row, 11).Value = data.house_rent;
                    worksheet.Cell(row, 12).Value = data.house_rent_12;
                    worksheet.Cell(row, 13).Value = data.fund_contribution;
                    worksheet.Cell(row, 14).Value = data.fund_contribution_12;
                    worksheet.Cell(row, 15).Value = data.contribution;
                    worksheet.Cell(row, 16).Value = data.contribution_12;
                    worksheet.Cell(row, 17).Value = data.other;
                    worksheet.Cell(row, 18).Value = data.other_price;
                    worksheet.Cell(row, 19).Value = data.total2;
                    worksheet.Cell(row, 20).Value = data.total_wage;
                    // Each of the twenty cells gets its own thin outside border, so the row forms
                    // a grid matching the header boxes above.
                    worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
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
                    worksheet.Cell(row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    // Group rows are bold 16 pt across A:T, matching the header weight, while
                    // person and subtotal rows use regular 16 pt.
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Font.SetBold().Font.FontSize = 16;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    worksheet.Range(worksheet.Cell(row, 7), worksheet.Cell(row, 20)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                    // The light yellow fill sets group rows apart from the unfilled person and
                    // subtotal rows.
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 230, 153);
                    // Group rows use "#,#", which adds thousands separators but displays a zero as
                    // an empty cell. Person and subtotal rows use "#,#0" and show 0. For example,
                    // 12500 shows as 12,500 in both formats, but 0 shows blank only in group rows.
                    worksheet.Range(worksheet.Cell(row, 7), worksheet.Cell(row, 20)).Style.NumberFormat.SetFormat("#,#");
                    // This later assignment overrides the left alignment set a few lines up, so
                    // the group name ends up centered across B:F; the style applied last wins.
                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    // Step past the group row before writing its details, so the first detail
                    // lands on the next sheet row.
                    row++;
                    // A detail item either describes one person or, when first_name_th is the Thai
                    // word for total, carries a subtotal. The posted order decides where each
                    // subtotal lands, so a total item placed first would print above the people it
                    // covers.
                    foreach(var data2 in data.personnel_salary_temporary_deltail)
                    {
                        // For a person row, the running index goes in A and is incremented only
                        // here.
                        if(data2.first_name_th != "รวม")
                        {
                            worksheet.Cell(row, 1).Value = index;
                            index++;
                            // Name, position, parent agency and area fill B to F one per column,
                            // without the merge used by group rows. This puts first and last names
                            // under the two-column name header.
                            worksheet.Cell(row, 2).Value = data2.first_name_th;
                            worksheet.Cell(row, 3).Value = data2.last_name_th;
                            worksheet.Cell(row, 4).Value = data2.position;
                            worksheet.Cell(row, 5).Value = data2.parent_agency_name;
                            worksheet.Cell(row, 6).Value = data2.area;
                            worksheet.Cell(row, 7).Value = data2.salary;
                            worksheet.Cell(row, 8).Value = data2.salary_12;
                            worksheet.Cell(row, 9).Value = data2.salary2;
                            worksheet.Cell(row, 10).Value = data2.salary2_12;
                            worksheet.Cell(row, 11).Value = data2.house_rent;
                            worksheet.Cell(row, 12).Value = data2.house_rent_12;
                            worksheet.Cell(row, 13).Value = data2.fund_contribution;
                            worksheet.Cell(row, 14).Value = data2.fund_contribution_12;
                            worksheet.Cell(row, 15).Value = data2.contribution;
                            worksheet.Cell(row, 16).Value = data2.contribution_12;
                            worksheet.Cell(row, 17).Value = data2.other;
                            worksheet.Cell(row, 18).Value = data2.other_price;
                            worksheet.Cell(row, 19).Value = data2.total2;
                            worksheet.Cell(row, 20).Value = data2.total_wage;
                            worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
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
                            worksheet.Cell(row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Font.FontSize = 16;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Range(worksheet.Cell(row, 7), worksheet.Cell(row, 20)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            // Zero amounts in person rows still print as 0 under this format.
                            worksheet.Range(worksheet.Cell(row, 7), worksheet.Cell(row, 20)).Style.NumberFormat.SetFormat("#,#0");
                            row++;
                        }
                        // This is a separate if rather than an else, so a detail meets exactly one
                        // of the two branches. This branch advances row but not index.
                        if(data2.first_name_th == "รวม")
                        {
                            // In a subtotal row, the label is merged across A:C, D to F stay
                            // empty, and the item's name and position fields are not written. Its
                            // figures go to the same columns 7 to 20 as person rows and are taken
                            // straight from the item, not summed from the rows above.
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 3)).Merge().Value="รวม";
                            worksheet.Cell(row, 7).Value = data2.salary;
                            worksheet.Cell(row, 8).Value = data2.salary_12;
                            worksheet.Cell(row, 9).Value = data2.salary2;
                            worksheet.Cell(row, 10).Value = data2.salary2_12;
                            worksheet.Cell(row, 11).Value = data2.house_rent;
                            worksheet.Cell(row, 12).Value = data2.house_rent_12;
                            worksheet.Cell(row, 13).Value = data2.fund_contribution;
                            worksheet.Cell(row, 14).Value = data2.fund_contribution_12;
                            worksheet.Cell(row, 15).Value = data2.contribution;
                            worksheet.Cell(row, 16).Value = data2.contribution_12;
                            worksheet.Cell(row, 17).Value = data2.other;
                            worksheet.Cell(row, 18).Value = data2.other_price;
                            worksheet.Cell(row, 19).Value = data2.total2;
                            worksheet.Cell(row, 20).Value = data2.total_wage;
                            worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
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
                            worksheet.Cell(row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Font.FontName = "TH SarabunPSK";
                            // Subtotals share the person-row font, borders and number format. Only
                            // the merged label distinguishes them; there is no bold or fill.
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Font.FontSize = 16;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 20)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Range(worksheet.Cell(row, 7), worksheet.Cell(row, 20)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Range(worksheet.Cell(row, 7), worksheet.Cell(row, 20)).Style.NumberFormat.SetFormat("#,#0");
                            // The subtotal consumes a sheet row like any other, so the next
                            // person, subtotal or group starts directly below it.
                            row++;
                        }
                    }
                }
            }
            #endregion


            // The workbook is saved into an in-memory stream and copied out to a byte array. The
            // response therefore does not depend on the stream, which is disposed when this block
            // ends.
            using (var stream = new MemoryStream())
            {
                workbook.SaveAs(stream);
                byte[] bytes = stream.ToArray();
                // The file name uses the server's local time at second precision as a 14-digit
                // suffix, year first. Two downloads in the same second get identical names.
                var now = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The spreadsheetml MIME type together with the file name makes the response a
                // downloadable .xlsx attachment.
                return File(bytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnel_temporary_" + now + ".xlsx");
            }
        }
    }
}
