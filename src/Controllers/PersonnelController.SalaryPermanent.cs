/*
 * Builds a one-sheet Excel workbook of permanent-staff wages and allowances from a POSTed JSON
 * tree and returns it as an .xlsx download. GetPersonSalaryReport first lays out a fixed title
 * block in rows 1–3 and a multi-row column header in rows 4–7. It then writes the request's own
 * grand totals as row 8 and walks each group in personnel_salary_permanent, writing one
 * highlighted group row, the group's detail rows, and, when the group asks for it, a footer note
 * with three images. A single row_count cursor carries the next free sheet row through all of
 * these steps, and index numbers the person rows across every group. All amounts are copied as
 * sent and no figure is computed here; the workbook is saved to memory and returned under a
 * timestamped file name.
 */
using System.Linq;
using System;
using System.Web;
using System.IO;
using braberio.Models;
using System.Runtime.ConstrainedExecution;
using Microsoft.AspNetCore.Mvc;
using FastReport;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using Dapper;
using Swashbuckle.AspNetCore.Annotations;
using ClosedXML.Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using braberio.Models.Personnel;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// POST endpoint whose JSON body binds to personnel_salary_permanent_root. Apart from
        /// exceptions, every call ends in the File result at the bottom. A null body or an empty
        /// group list therefore still yields a workbook, holding the title and header only or the
        /// header plus a totals row.
        /// </summary>
        [SwaggerOperation("ลูกจ้างประจํา")]
        [HttpPost]
        [Route("reports/personnel_salary_permanent/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonSalaryReport([FromRoute] string type, [FromBody] personnel_salary_permanent_root _personnel)
        {
            // The workbook exists only for this request. Its using block disposes it after the
            // bytes have been copied out, which is why the save and the return both happen inside
            // this block.
            using (var book = new XLWorkbook())
            {
                // The sheet name is the same Thai label as the Swagger operation. Every cell
                // address below refers to this one sheet.
                var worksheet = book.Worksheets.Add("ลูกจ้างประจํา");

                // A requested year of 2567 is replaced by 2566 on the bound object itself, before
                // the title reads it, so the title then shows 2566. Any other value, and a null
                // body, pass through unchanged.
                if (_personnel != null && _personnel.year == "2567") {
                    _personnel.year = "2566";
                }

                // Title row: A1 to AA1 (27 columns, the same span as the 27 data columns written
                // later) is merged and the year is appended. With a null body, _personnel?.year is
                // null and string concatenation treats it as empty, so the title ends right after
                // the era abbreviation.
                worksheet.Range("A1" + ":" + "AA" + "1").Merge().Value = "รายละเอียดค่าจ้างและส่วนควบของลูกจ้างประจำ ประจำปีงบประมาณ พ.ศ." + _personnel?.year;
                // Only A1 gets WrapText because a merged range displays its top-left cell. The
                // range-level lines that follow set alignment and font on every cell of the merge.
                worksheet.Cell("A1").Style.Alignment.WrapText = true;
                worksheet.Range("A1" + ":" + "AA" + "1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A1" + ":" + "AA" + "1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A1" + ":" + "AA" + "1").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("A1" + ":" + "AA" + "1").Style.Font.SetBold().Font.FontSize = 16;

                // The second title row holds a fixed institution name and is styled exactly like
                // row 1: merged across A–AA, centred, bold 16-point.
                worksheet.Range("A2" + ":" + "AA" + "2").Merge().Value = "สถาบันตัวอย่าง";
                worksheet.Cell("A2").Style.Alignment.WrapText = true;
                worksheet.Range("A2" + ":" + "AA" + "2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A2" + ":" + "AA" + "2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A2" + ":" + "AA" + "2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("A2" + ":" + "AA" + "2").Style.Font.SetBold().Font.FontSize = 16;

                // The third row is the unit caption. It is right-aligned so that it sits over the
                // last columns, and unlike rows 1 and 2 it is not bold.
                worksheet.Range("A3" + ":" + "AA" + "3").Merge().Value = "หน่วย : บาท";
                worksheet.Cell("A3").Style.Alignment.WrapText = true;
                worksheet.Range("A3" + ":" + "AA" + "3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                worksheet.Range("A3" + ":" + "AA" + "3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A3" + ":" + "AA" + "3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("A3" + ":" + "AA" + "3").Style.Font.FontSize = 16;

                // The header block starts here. Columns A, B, C–D, E and F–G each merge rows 4 to
                // 7 into one tall cell, while the later columns split those rows into group
                // captions, sub-captions and the numbered labels of row 7. In each block the
                // value, alignment and font go on the anchor cell, and the border is drawn around
                // the whole merged range so all four outer edges appear.
                worksheet.Range("A4" + ":" + "A7").Merge().Value = "ลำดับที่";
                worksheet.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("A4" + ":" + "A7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A4").Style.Font.SetBold().Font.FontSize = 16;

                // B heads the column that person rows fill from manpower. Group rows merge B–F for
                // their name, so this column also carries group captions.
                worksheet.Range("B4" + ":" + "B7").Merge().Value = "เลขที่ตำแหน่ง";
                worksheet.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("B4" + ":" + "B7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B4").Style.Font.SetBold().Font.FontSize = 16;

                // The name header spans C and D because person rows put first_name_th in C and
                // last_name_th in D as separate cells.
                worksheet.Range("C4" + ":" + "D7").Merge().Value = "ชื่อ- สกุล";
                worksheet.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("C4" + ":" + "D7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C4").Style.Font.SetBold().Font.FontSize = 16;

                // E is the position column. Its width of 30, set further down, gives room for
                // position text in person rows.
                worksheet.Range("E4" + ":" + "E7").Merge().Value = "ชื่อตำแหน่ง";
                worksheet.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("E4" + ":" + "E7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("E4").Style.Font.SetBold().Font.FontSize = 16;

                // The F–G header covers two data columns: person rows put parent_agency_name in F
                // and area in G.
                worksheet.Range("F4" + ":" + "G7").Merge().Value = "สังกัด/พื้นที่";
                worksheet.Cell("F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("F4" + ":" + "G7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("F4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("F4").Style.Font.SetBold().Font.FontSize = 16;

                // H to M merge only rows 4–6. Row 7 under them holds the bracketed column numbers,
                // from J onward, that the formula captions in M7, P7, S7, Z7 and AA7 refer to. H7
                // and I7 are left without a label.
                worksheet.Range("H4" + ":" + "H6").Merge().Value = "ค่าจ้าง ณ 1 ต.ค. 64 - 30 ก.ย. 64";
                worksheet.Cell("H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("H4" + ":" + "H6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("H4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("H4").Style.Font.SetBold().Font.FontSize = 16;

                worksheet.Range("I4" + ":" + "I6").Merge().Value = "ประมาณการเลื่อนขั้น 1 ขั้น ณ 1 ต.ค. 64 - 30 ก.ย. 65";
                worksheet.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("I4" + ":" + "I6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("I4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("I4").Style.Font.SetBold().Font.FontSize = 16;

                worksheet.Range("J4" + ":" + "J6").Merge().Value = "ประมาณการเลื่อนขั้น 1 ขั้น 1 เม.ย. 65 - 30 ก.ย. 65";
                worksheet.Cell("J4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("J4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("J4" + ":" + "J6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("J4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("J4").Style.Font.SetBold().Font.FontSize = 16;

                worksheet.Range("K4" + ":" + "K6").Merge().Value = "ประมาณการเลื่อนขั้น 1 ขั้น 1 ต.ค. 65 - 31 มี.ค. 66";
                worksheet.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("K4" + ":" + "K6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("K4").Style.Font.SetBold().Font.FontSize = 16;

                worksheet.Range("L4" + ":" + "L6").Merge().Value = "ประมาณการเลื่อนขั้น 1 ขั้น 1 เม.ย. 66 - 30 ก.ย. 66";
                worksheet.Cell("L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("L4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("L4" + ":" + "L6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("L4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("L4").Style.Font.SetBold().Font.FontSize = 16;

                // M is captioned as the twelve-month wage and labelled (3)*12 in row 7. It
                // receives salary_next_year_12 from the request as it is, not a product calculated
                // in this method.
                worksheet.Range("M4" + ":" + "M6").Merge().Value = "ค่าจ้างปีงบประมาณ พ.ศ. 2565 12 เดือน";
                worksheet.Cell("M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("M4" + ":" + "M6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("M4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("M4").Style.Font.SetBold().Font.FontSize = 16;

                // N–P share one group caption across rows 4–5. Row 6 then splits it into N for the
                // retiree field and the merged O–P for the monthly wage of retirees.
                worksheet.Range("N4" + ":" + "P5").Merge().Value = "ผู้เกษียณอายุราชการปี 2565";
                worksheet.Cell("N4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("N4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("N4" + ":" + "P5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("N4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("N4").Style.Font.SetBold().Font.FontSize = 16;

                // N6 is a single cell, not a merge, so its border is set on the cell itself.
                worksheet.Cell("N6").Value = "ผู้เกษียณ";
                worksheet.Cell("N6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("N6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("N6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("N6").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("N6").Style.Font.SetBold().Font.FontSize = 16;

                // O6:P6 is one caption over two columns whose row-7 labels are (4) and (4)*12.
                // Data rows pair them as salary_per_month in O and salary_per_month_12 in P.
                worksheet.Range("O6" + ":" + "P6").Merge().Value = "ค่าจ้างต่อเดือน";
                worksheet.Cell("O6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("O6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("O6" + ":" + "P6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("O6").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("O6").Style.Font.SetBold().Font.FontSize = 16;

                // Q spans rows 4–6 and gets no row-7 label. Data rows fill it from
                // retirement_salary_per_year.
                worksheet.Range("Q4" + ":" + "Q6").Merge().Value = "เงินเดือน หัก เงินเดือนผู้เกษียณ ต่อปี";
                worksheet.Cell("Q4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("Q4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("Q4" + ":" + "Q6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("Q4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("Q4").Style.Font.SetBold().Font.FontSize = 16;

                // R to Z form the allowance group: one caption across row 4, individual captions
                // in rows 5–6, and the row-7 labels (5) to (10). The outside border here frames
                // only the row-4 strip, and each sub-caption below draws its own frame.
                worksheet.Range("R4" + ":" + "Z4").Merge().Value = "ส่วนควบงบดำเนินงาน";
                worksheet.Cell("R4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("R4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("R4" + ":" + "Z4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("R4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("R4").Style.Font.SetBold().Font.FontSize = 16;

                // R5:S6 is a two-column caption over R, labelled (5), and S, labelled (5)*12. Data
                // rows fill these from special_compensation and special_compensation_12.
                worksheet.Range("R5" + ":" + "S6").Merge().Value = "ค่าตอบแทนพิเศษที่ได้รับเงินเดือนเต็มขั้น (ประมาณการ 1 ขั้น)";
                worksheet.Cell("R5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("R5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("R5" + ":" + "S6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("R5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("R5").Style.Font.SetBold().Font.FontSize = 16;

                // T, labelled (5.1), receives full_salary in every data row.
                worksheet.Range("T5" + ":" + "T6").Merge().Value = "เงินเดือนเต็มขั้น หักผู้เกษียณ ต่อปี";
                worksheet.Cell("T5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("T5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("T5" + ":" + "T6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("T5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("T5").Style.Font.SetBold().Font.FontSize = 16;

                // U, V and W are single-column captions spanning rows 5–6. Data rows fill them
                // from special_compensation_1, special_compensation_2 and special_compensation_3
                // respectively.
                worksheet.Range("U5" + ":" + "U6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับผู้ปฏิบัติงานในเขตพื้นที่พิเศษภาคใต้";
                worksheet.Cell("U5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("U5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("T4" + ":" + "U6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("U5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("U5").Style.Font.SetBold().Font.FontSize = 16;

                worksheet.Range("V5" + ":" + "V6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับการปฏิบัติงานประจำสำนักงานในพื้นที่พิเศษ (สปพ.)";
                worksheet.Cell("V5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("V5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("V5" + ":" + "V6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("V5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("V5").Style.Font.SetBold().Font.FontSize = 16;

                worksheet.Range("W5" + ":" + "W6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับการสู้รบ (พสร.)";
                worksheet.Cell("W5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("W5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("W5" + ":" + "W6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("W5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("W5").Style.Font.SetBold().Font.FontSize = 16;

                // The X–Y caption spans row 5 only. Row 6 splits it into X for the item
                // description (other) and Y for its amount (other_price).
                worksheet.Range("X5" + ":" + "Y5").Merge().Value = "อื่น ๆ";
                worksheet.Cell("X5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("X5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("X5" + ":" + "Y5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("X5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("X5").Style.Font.SetBold().Font.FontSize = 16;

                // X6 and Y6 are single cells and need no merge. Their borders complete the frame
                // under the X5:Y5 caption.
                worksheet.Cell("X6").Value = "ระบุรายการ";
                worksheet.Cell("X6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("X6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("X6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("X6").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("X6").Style.Font.SetBold().Font.FontSize = 16;

                worksheet.Cell("Y6").Value = "จำนวนเงิน";
                worksheet.Cell("Y6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("Y6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("Y6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("Y6").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("Y6").Style.Font.SetBold().Font.FontSize = 16;

                // Z5:Z6 heads the sum column. Data rows write the request's total field here.
                worksheet.Range("Z5" + ":" + "Z6").Merge().Value = "รวม";
                worksheet.Cell("Z5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("Z5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("Z5" + ":" + "Z6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("Z5").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("Z5").Style.Font.SetBold().Font.FontSize = 16;

                // AA spans rows 4–6 like the other single columns outside the allowance group.
                // Data rows write total_wages_and_fittings here.
                worksheet.Range("AA4" + ":" + "AA6").Merge().Value = "รวมค่าจ้างและส่วนควบ";
                worksheet.Cell("AA4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("AA4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("AA4" + ":" + "AA6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("AA4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("AA4").Style.Font.SetBold().Font.FontSize = 16;

                // Row 7 labels are set in 12-point type, smaller than the 16 points used
                // everywhere else in the header.
                worksheet.Cell("J7").Value = "(1)";
                worksheet.Cell("J7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("J7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("J7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("J7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("J7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("K7").Value = "(2)";
                worksheet.Cell("K7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("K7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("K7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("K7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("K7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("L7").Value = "(3)";
                worksheet.Cell("L7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("L7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("L7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("L7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("L7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("M7").Value = "(3)*12";
                worksheet.Cell("M7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("M7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("M7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("M7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("M7").Style.Font.SetBold().Font.FontSize = 12;

                // N7 gets an empty value and only a bottom border. This closes the N column under
                // its N6 caption without giving it a number.
                worksheet.Cell("N7").Value = "";
                worksheet.Cell("N7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("N7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("N7").Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("N7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("N7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("O7").Value = "(4)";
                worksheet.Cell("O7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("O7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("O7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("O7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("O7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("P7").Value = "(4)*12";
                worksheet.Cell("P7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("P7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("P7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("P7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("P7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("R7").Value = "(5)";
                worksheet.Cell("R7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("R7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("R7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("R7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("R7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("S7").Value = "(5)*12";
                worksheet.Cell("S7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("S7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("S7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("S7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("S7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("T7").Value = "(5.1)";
                worksheet.Cell("T7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("T7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("T7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("T7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("T7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("U7").Value = "(6)";
                worksheet.Cell("U7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("U7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("U7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("U7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("U7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("V7").Value = "(7)";
                worksheet.Cell("V7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("V7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("V7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("V7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("V7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("W7").Value = "(8)";
                worksheet.Cell("W7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("W7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("W7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Inside this block X7 receives only a bottom border and no value, the same
                // treatment N7 gets. Y7 then carries the (9) label.
                worksheet.Cell("X7").Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("W7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("W7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("Y7").Value = "(9)";
                worksheet.Cell("Y7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("Y7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("Y7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("Y7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("Y7").Style.Font.SetBold().Font.FontSize = 12;

                // The Z and AA captions state their sums only as text. The cells below hold
                // whatever total and total_wages_and_fittings arrive in the request. Example: if
                // (5) to (9) in a row are 100, 0, 50, 0 and 25, the caption implies 175 in Z, but
                // Z shows the request's value whatever it is.
                worksheet.Cell("Z7").Value = "(10) = (5) ถึง (9)";
                worksheet.Cell("Z7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("Z7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("Z7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("Z7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("Z7").Style.Font.SetBold().Font.FontSize = 12;

                worksheet.Cell("AA7").Value = "(11) = (3) + (10)";
                worksheet.Cell("AA7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("AA7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("AA7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("AA7").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("AA7").Style.Font.SetBold().Font.FontSize = 12;

                // This is applied once over the whole header block A4:AA7, after the per-cell
                // styling, so long captions wrap inside their merged areas. It adds wrapping and
                // leaves the alignment set above in place.
                worksheet.Range("A" + 4 + ":" + "AA" + 7).Style.Alignment.WrapText = true;

                // Rows 4–6 get fixed heights to hold the wrapped captions. Row 7 and the title
                // rows keep the default height.
                worksheet.Row(4).Height = 40;
                worksheet.Row(5).Height = 60;
                worksheet.Row(6).Height = 60;

                // Widths are set per column index 1–27 (A–AA). C and D at 20 hold first and last
                // names, E and F at 30 hold position and agency text, and every amount column from
                // H (8) onward is 15.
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
                worksheet.Column(19).Width = 15;
                worksheet.Column(20).Width = 15;
                worksheet.Column(21).Width = 15;
                worksheet.Column(22).Width = 15;
                worksheet.Column(23).Width = 15;
                worksheet.Column(24).Width = 15;
                worksheet.Column(25).Width = 15;
                worksheet.Column(26).Width = 15;
                worksheet.Column(27).Width = 15;

                // row_count is the only cursor for the next sheet row to write. It starts at 8,
                // directly under the header, and every data-row branch below increments it once
                // after filling its row.
                int row_count = 8;

                // index is the running sequence number shown in column A of person rows. It is not
                // reset per group, so two groups with three and two persons are numbered 1–3 and
                // then 4–5. Group rows and subtotal rows take no number.
                int index = 1;

                // With a null body this block is skipped and the returned sheet ends after the
                // header rows.
                if (_personnel != null)
                {
                    // Row 8 is the grand-total row, taken from the root object's own fields. Its
                    // label merges A–F, so G stays a separate empty cell that still gets its own
                    // border.
                    worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 6)).Merge().Value = "รวมงบประมาณทั้งสิ้น";
                    // Cells 8 to 27 map one-to-one to H–AA in the header's order. The same
                    // field-to-column order is repeated for the root, group, person and subtotal
                    // rows, so a new amount field must go in at the same position in all four
                    // write blocks.
                    worksheet.Cell(row_count, 8).Value = (_personnel.salary);
                    worksheet.Cell(row_count, 9).Value = (_personnel.estimate_promote_1);
                    worksheet.Cell(row_count, 10).Value = (_personnel.estimate_promote_2);
                    worksheet.Cell(row_count, 11).Value = (_personnel.estimate_promote_3);
                    worksheet.Cell(row_count, 12).Value = (_personnel.estimate_promote_4);
                    worksheet.Cell(row_count, 13).Value = (_personnel.salary_next_year_12);
                    worksheet.Cell(row_count, 14).Value = (_personnel.retiree);
                    worksheet.Cell(row_count, 15).Value = (_personnel.salary_per_month);
                    worksheet.Cell(row_count, 16).Value = (_personnel.salary_per_month_12);
                    worksheet.Cell(row_count, 17).Value = (_personnel.retirement_salary_per_year);
                    worksheet.Cell(row_count, 18).Value = (_personnel.special_compensation);
                    worksheet.Cell(row_count, 19).Value = (_personnel.special_compensation_12);
                    worksheet.Cell(row_count, 20).Value = (_personnel.full_salary);
                    worksheet.Cell(row_count, 21).Value = (_personnel.special_compensation_1);
                    worksheet.Cell(row_count, 22).Value = (_personnel.special_compensation_2);
                    worksheet.Cell(row_count, 23).Value = (_personnel.special_compensation_3);
                    worksheet.Cell(row_count, 24).Value = (_personnel.other);
                    worksheet.Cell(row_count, 25).Value = (_personnel.other_price);
                    worksheet.Cell(row_count, 26).Value = (_personnel.total);
                    worksheet.Cell(row_count, 27).Value = (_personnel.total_wages_and_fittings);

                    // Each of the 27 cells gets its own thin outside border. In the merged A–F
                    // area these per-cell edges add up to the merged cell's frame.
                    worksheet.Cell(row_count, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 22).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 23).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 24).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 25).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 26).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_count, 27).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                    // Row-wide styling: bold 16-point text, wrapped and vertically centred. Label
                    // columns A–G are centred and amounts in H–AA are right-aligned.
                    worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Font.SetBold().Font.FontSize = 16;
                    worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 7)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range(worksheet.Cell(row_count, 8), worksheet.Cell(row_count, 27)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                    // The format '#,#' adds thousands separators and no decimals. 1234567 shows as
                    // 1,234,567, and 1234.5 is shown rounded as 1,235 while the stored value stays
                    // as it is. A zero shows as an empty cell.
                    worksheet.Range(worksheet.Cell(row_count, 8), worksheet.Cell(row_count, 27)).Style.NumberFormat.SetFormat("#,#");
                    // Moves past the grand-total row, so the first group row lands on row 9.
                    row_count++;

                    // Each group writes, in this order, one highlighted summary row, its detail
                    // rows, and possibly a footer. Whenever the body is present, the loop needs
                    // personnel_salary_permanent to be non-null.
                    foreach (var item_p in _personnel.personnel_salary_permanent)
                    {
                        // Group row: agency_category_name is merged across B–F, leaving A empty,
                        // so group rows take no sequence number.
                        worksheet.Range(worksheet.Cell(row_count, 2), worksheet.Cell(row_count, 6)).Merge().Value = (item_p.agency_category_name);
                        worksheet.Cell(row_count, 8).Value = (item_p.salary);
                        worksheet.Cell(row_count, 9).Value = (item_p.estimate_promote_1);
                        worksheet.Cell(row_count, 10).Value = (item_p.estimate_promote_2);
                        worksheet.Cell(row_count, 11).Value = (item_p.estimate_promote_3);
                        worksheet.Cell(row_count, 12).Value = (item_p.estimate_promote_4);
                        worksheet.Cell(row_count, 13).Value = (item_p.salary_next_year_12);
                        worksheet.Cell(row_count, 14).Value = (item_p.retiree);
                        worksheet.Cell(row_count, 15).Value = (item_p.salary_per_month);
                        worksheet.Cell(row_count, 16).Value = (item_p.salary_per_month_12);
                        worksheet.Cell(row_count, 17).Value = (item_p.retirement_salary_per_year);
                        worksheet.Cell(row_count, 18).Value = (item_p.special_compensation);
                        worksheet.Cell(row_count, 19).Value = (item_p.special_compensation_12);
                        worksheet.Cell(row_count, 20).Value = (item_p.full_salary);
                        worksheet.Cell(row_count, 21).Value = (item_p.special_compensation_1);
                        worksheet.Cell(row_count, 22).Value = (item_p.special_compensation_2);
                        worksheet.Cell(row_count, 23).Value = (item_p.special_compensation_3);
                        worksheet.Cell(row_count, 24).Value = (item_p.other);
                        worksheet.Cell(row_count, 25).Value = (item_p.other_price);
                        worksheet.Cell(row_count, 26).Value = (item_p.total);
                        worksheet.Cell(row_count, 27).Value = (item_p.total_wages_and_fittings);

                        worksheet.Cell(row_count, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 22).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 23).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 24).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 25).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 26).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row_count, 27).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                        worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 7)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range(worksheet.Cell(row_count, 8), worksheet.Cell(row_count, 27)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        // The light-yellow fill marks group rows. Neither person rows nor subtotal
                        // rows set a fill.
                        worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Fill.BackgroundColor = XLColor.LightYellow;

                        // Same '#,#' display rule as the grand-total row, so zeros in a group row
                        // also show blank.
                        worksheet.Range(worksheet.Cell(row_count, 8), worksheet.Cell(row_count, 27)).Style.NumberFormat.SetFormat("#,#");
                        // Advances past the group row before that group's details are written.
                        row_count++;

                        // Details are written in the order received. The code neither sorts them
                        // nor places a subtotal itself, so the subtotal row appears wherever the
                        // caller put its entry in the list.
                        foreach (var item_d in item_p.personnel_salary_deltails)
                        {
                            // first_name_th decides between a person row and a subtotal row: any
                            // value other than the exact total word is a person. The two ifs test
                            // opposite equality, so each detail takes exactly one branch and
                            // writes exactly one row. A value with extra spaces around the word
                            // counts as a person.
                            if (item_d.first_name_th != "รวม")
                            {
                                // Only person rows take a sequence number. The increment right
                                // after the write gives the next person the following number.
                                worksheet.Cell(row_count, 1).Value = (index);
                                index++;
                                // A–G carry identifying text: manpower in B, first and last name
                                // in C and D, position in E, parent_agency_name in F and area in
                                // G. H–AA follow the same amount order as the totals rows.
                                worksheet.Cell(row_count, 2).Value = (item_d.manpower);
                                worksheet.Cell(row_count, 3).Value = (item_d.first_name_th);
                                worksheet.Cell(row_count, 4).Value = (item_d.last_name_th);
                                worksheet.Cell(row_count, 5).Value = (item_d.position);
                                worksheet.Cell(row_count, 6).Value = (item_d.parent_agency_name);
                                worksheet.Cell(row_count, 7).Value = (item_d.area);
                                worksheet.Cell(row_count, 8).Value = (item_d.salary);
                                worksheet.Cell(row_count, 9).Value = (item_d.estimate_promote_1);
                                worksheet.Cell(row_count, 10).Value = (item_d.estimate_promote_2);
                                worksheet.Cell(row_count, 11).Value = (item_d.estimate_promote_3);
                                worksheet.Cell(row_count, 12).Value = (item_d.estimate_promote_4);
                                worksheet.Cell(row_count, 13).Value = (item_d.salary_next_year_12);
                                worksheet.Cell(row_count, 14).Value = (item_d.retiree);
                                worksheet.Cell(row_count, 15).Value = (item_d.salary_per_month);
                                worksheet.Cell(row_count, 16).Value = (item_d.salary_per_month_12);
                                worksheet.Cell(row_count, 17).Value = (item_d.retirement_salary_per_year);
                                worksheet.Cell(row_count, 18).Value = (item_d.special_compensation);
                                worksheet.Cell(row_count, 19).Value = (item_d.special_compensation_12);
                                worksheet.Cell(row_count, 20).Value = (item_d.full_salary);
                                worksheet.Cell(row_count, 21).Value = (item_d.special_compensation_1);
                                worksheet.Cell(row_count, 22).Value = (item_d.special_compensation_2);
                                worksheet.Cell(row_count, 23).Value = (item_d.special_compensation_3);
                                worksheet.Cell(row_count, 24).Value = (item_d.other);
                                worksheet.Cell(row_count, 25).Value = (item_d.other_price);
                                worksheet.Cell(row_count, 26).Value = (item_d.total);
                                worksheet.Cell(row_count, 27).Value = (item_d.total_wages_and_fittings);


                                worksheet.Cell(row_count, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 22).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 23).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 24).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 25).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 26).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 27).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                // Person rows are the only data rows not set in bold.
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Font.FontSize = 16;
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Alignment.WrapText = true;
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // Alignment for person rows: A–B centred, the text columns C–G
                                // left-aligned, amounts right-aligned.
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Range(worksheet.Cell(row_count, 3), worksheet.Cell(row_count, 7)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Range(worksheet.Cell(row_count, 8), worksheet.Cell(row_count, 27)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Range(worksheet.Cell(row_count, 8), worksheet.Cell(row_count, 27)).Style.NumberFormat.SetFormat("#,#");

                                // Each person row advances the cursor by exactly one.
                                row_count++;
                            }

                            // This second test runs after the person branch may already have
                            // advanced row_count for the same detail. It relies on the two
                            // conditions never both being true; otherwise the subtotal would land
                            // on the row after the person.
                            if (item_d.first_name_th == "รวม")
                            {
                                // The label is merged across A to C. Columns D to G stay empty but
                                // still get their own borders below. Like the person branch,
                                // this branch moves row_count past its row.
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 3)).Merge().Value = (item_d.first_name_th);
                                // Subtotal amounts use the same column order as every other data
                                // row. They are copied from the detail, not summed from the person
                                // rows above.
                                worksheet.Cell(row_count, 8).Value = (item_d.salary);
                                worksheet.Cell(row_count, 9).Value = (item_d.estimate_promote_1);
                                worksheet.Cell(row_count, 10).Value = (item_d.estimate_promote_2);
                                worksheet.Cell(row_count, 11).Value = (item_d.estimate_promote_3);
                                worksheet.Cell(row_count, 12).Value = (item_d.estimate_promote_4);
                                worksheet.Cell(row_count, 13).Value = (item_d.salary_next_year_12);
                                worksheet.Cell(row_count, 14).Value = (item_d.retiree);
                                worksheet.Cell(row_count, 15).Value = (item_d.salary_per_month);
                                worksheet.Cell(row_count, 16).Value = (item_d.salary_per_month_12);
                                worksheet.Cell(row_count, 17).Value = (item_d.retirement_salary_per_year);
                                worksheet.Cell(row_count, 18).Value = (item_d.special_compensation);
                                worksheet.Cell(row_count, 19).Value = (item_d.special_compensation_12);
                                worksheet.Cell(row_count, 20).Value = (item_d.full_salary);
                                worksheet.Cell(row_count, 21).Value = (item_d.special_compensation_1);
                                worksheet.Cell(row_count, 22).Value = (item_d.special_compensation_2);
                                worksheet.Cell(row_count, 23).Value = (item_d.special_compensation_3);
                                worksheet.Cell(row_count, 24).Value = (item_d.other);
                                worksheet.Cell(row_count, 25).Value = (item_d.other_price);
                                worksheet.Cell(row_count, 26).Value = (item_d.total);
                                worksheet.Cell(row_count, 27).Value = (item_d.total_wages_and_fittings);

                                worksheet.Cell(row_count, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 20).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 21).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 22).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 23).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 24).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 25).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 26).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row_count, 27).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                // This Medium top edge is set after the per-cell thin outside
                                // borders. In the reverse order the later OutsideBorder
                                // assignments would set the top edge back to thin. The result is a
                                // heavier line between the last person row and the subtotal.
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Border.TopBorder = XLBorderStyleValues.Medium;

                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Font.FontName = "TH SarabunPSK";
                                // Subtotal rows are bold like the group and grand-total rows,
                                // which sets them apart from the plain person rows above.
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Font.SetBold().Font.FontSize = 16;
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Alignment.WrapText = true;
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 27)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // Centring covers A–D, which includes the merged A–C label.
                                // Amounts stay right-aligned.
                                worksheet.Range(worksheet.Cell(row_count, 1), worksheet.Cell(row_count, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Range(worksheet.Cell(row_count, 8), worksheet.Cell(row_count, 27)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                worksheet.Range(worksheet.Cell(row_count, 8), worksheet.Cell(row_count, 27)).Style.NumberFormat.SetFormat("#,#");
                                row_count++;
                            }
                        }

                        // The footer is written only for a group whose is_footer is true. It is
                        // placed relative to row_count, and row_count is not advanced by the
                        // footer.
                        if (item_p.is_footer == true)
                        {
                            // The three image paths are plain string concatenation with
                            // report_path, so that setting has to end with a directory separator
                            // for the file names to fall inside its folder. Each image is read
                            // from disk when AddPicture runs below.
                            string picturepath1 = _setting.report_path + "Picture3.png";
                            string picturepath2 = _setting.report_path + "Picture4.png";
                            string picturepath3 = _setting.report_path + "Picture5.png";
                            // The footer occupies the six rows from row_count + 1 to row_count +
                            // 6. row_count is already past the subtotal row, so one blank row
                            // stands between the subtotal and the note.
                            worksheet.Cell(row_count + 1, 1).Value = ("หมายเหตุ : ");
                            // The note lines are plain values in column A of the footer rows. They
                            // are neither merged nor wrapped, so long text runs on to the right
                            // over empty cells when shown.
                            worksheet.Cell(row_count + 2, 1).Value = ("1. ในกรณีที่ค่าจ้างตุลาคม 2564 ยังไม่เลื่อนขั้น ให้กรอกเงินเลื่อนขั้น 3% ในช่อง (2)");
                            worksheet.Cell(row_count + 3, 1).Value = ("2. ในช่อง (4) ให้กรอกค่าจ้างต่อเดือนของผู้เกษียณรวมปรับเลื่อนขั้นแล้ว ไม่รวมส่วนควบของผู้เกษียณ (เท่ากับช่อง (3))");
                            // Each image is anchored at column C of its row and sized 50 by 20
                            // pixels. The text written into the same C cell begins with a run of
                            // spaces, so its words start further right than the image's left edge.
                            worksheet.AddPicture(picturepath1).MoveTo(worksheet.Cell(row_count + 4, 3)).WithSize(50, 20);
                            worksheet.Cell(row_count + 4, 1).Value = ("          เลขที่ตำแหน่งที่เป็น");
                            worksheet.Cell(row_count + 4, 3).Value = ("             เกษียณอายุราชการ ณ วันที่ 1 ตุลาคม 2564");
                            worksheet.AddPicture(picturepath2).MoveTo(worksheet.Cell(row_count + 5, 3)).WithSize(50, 20);
                            // Row +5 has text only in column A. Its C cell holds just the image,
                            // with no caption.
                            worksheet.Cell(row_count + 5, 1).Value = ("          การเลื่อนขั้นเต็มขั้น");
                            worksheet.AddPicture(picturepath3).MoveTo(worksheet.Cell(row_count + 6, 3)).WithSize(50, 20);
                            worksheet.Cell(row_count + 6, 1).Value = ("          เลขที่ตำแหน่งที่เป็น");
                            worksheet.Cell(row_count + 6, 3).Value = ("             อัตราว่างระหว่างปีงบประมาณ พ.ศ. 2564 จากการเสียชีวิต");

                            // Footer cells get only a font name and size, so they are neither bold
                            // nor bordered.
                            worksheet.Cell(row_count + 1, 1).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row_count + 1, 1).Style.Font.FontSize = 16;
                            worksheet.Cell(row_count + 2, 1).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row_count + 2, 1).Style.Font.FontSize = 16;
                            worksheet.Cell(row_count + 3, 1).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row_count + 3, 1).Style.Font.FontSize = 16;
                            worksheet.Cell(row_count + 4, 1).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row_count + 4, 1).Style.Font.FontSize = 16;
                            worksheet.Cell(row_count + 4, 3).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row_count + 4, 3).Style.Font.FontSize = 16;
                            worksheet.Cell(row_count + 5, 1).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row_count + 5, 1).Style.Font.FontSize = 16;
                            worksheet.Cell(row_count + 6, 1).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row_count + 6, 1).Style.Font.FontSize = 16;
                            worksheet.Cell(row_count + 6, 3).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row_count + 6, 3).Style.Font.FontSize = 16;
                        }

                        // An explicit false writes an empty string into column C of the row_count
                        // row, the row right after the group's last detail row. row_count stays
                        // where it is, so the next group row is written on that same row.
                        if (item_p.is_footer == false)
                        {
                            worksheet.Cell(row_count, 3).Value = ("");
                        }
                    }
                }

                // The workbook is serialised into memory and copied out with ToArray before both
                // the stream and the workbook are disposed at the end of their using blocks. The
                // returned result holds the byte array, not the stream.
                using (var stream = new MemoryStream())
                {
                    book.SaveAs(stream);
                    var content = stream.ToArray();
                    // The download name carries a local-time stamp in yyyyMMddHHmmss form, 14
                    // digits long. Two requests in the same second get the same name.
                    string file_name = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                    // This MIME type is the standard one for .xlsx and matches the extension added
                    // to the file name.
                    return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"
                        , "personnel_permanent_"+  file_name + ".xlsx");
                }
            }
        }
    }
}
