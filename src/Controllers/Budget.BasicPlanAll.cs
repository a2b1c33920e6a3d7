/*
 * Builds the "all plans" state-budget report as an Excel download from one posted object, with
 * ClosedXML doing all sheet work in memory. The action writes two title lines, then, when a body
 * was bound, a merged header band over rows 3 to 5 whose row 5 holds the overall totals, followed
 * by one formatted row per detail item from row 6 down. Each detail item picks one of five row
 * styles by its topic_type, and all five share one running row counter, so rows stay contiguous
 * and in list order. The finished workbook is saved to a memory stream and returned as an .xlsx
 * file whose name carries the current time.
 */
using System;
using System.IO;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.AspNetCore.Authorization;
using ClosedXML.Excel;
using braberio.Models.Personnel;  

namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        /// <summary>
        /// The Thai summary is the text Swagger shows for this operation. GroupName "reports" puts
        /// the endpoint in the reports document group instead of the default one.
        /// </summary>
        [SwaggerOperation("งบประมาณแผ่นดิน รวมทุกแผน")]
        [HttpPost]
        [Route("reports/basic_plan_all/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBasicPlanAllReport([FromRoute]string type, [FromBody]braberio.Models.Personnel.integration_strategic_plan personnel)
        {
            // The workbook lives only for this request. The using block disposes it only after the
            // file bytes have been copied out below, which is why the return statement can sit
            // inside it.
            using (XLWorkbook workbook = new XLWorkbook())
            {
                // The report has a single sheet, and its tab name is the same label that is
                // written into O2.
                IXLWorksheet worksheet = workbook.Worksheets.Add("รวมทุกแผน");

                // With a null body, ?. yields null and string concatenation treats null as empty,
                // so the title still renders without a year. With academic_year_name_th "2566" the
                // cell reads "งบประมาณแผ่นดิน ปีงบประมาณ พ.ศ. 2566 (เบื้องต้น)".
                worksheet.Cell("A1").Value = "งบประมาณแผ่นดิน ปีงบประมาณ พ.ศ. " + personnel?.academic_year_name_th + " (เบื้องต้น)";
                // Each title cell is styled one property at a time. Every cell this method writes
                // uses TH SarabunPSK at size 10, so a font change must be repeated in each block,
                // including all five detail-row branches.
                worksheet.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                // The file stores only the font name. A viewer that lacks this font substitutes
                // another one.
                worksheet.Cell("A1").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A1").Style.Font.FontSize = 10;
                worksheet.Cell("A1").Style.Font.Bold = true;

                // The agency name goes on the second line. It is read through ?. so that a null
                // body does not throw here.
                worksheet.Cell("A2").Value = personnel?.agency_name_th;
                worksheet.Cell("A2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                worksheet.Cell("A2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A2").Style.Font.FontSize = 10;
                worksheet.Cell("A2").Style.Font.Bold = true;

                // This label, also used as the tab name, sits above column O, the last column of
                // the table, so it lines up over the total column.
                worksheet.Cell("O2").Value = "รวมทุกแผน";
                worksheet.Cell("O2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("O2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("O2").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("O2").Style.Font.FontSize = 10;
                worksheet.Cell("O2").Style.Font.Bold = true;

                //ขนาด Colum ตามตาราง
                worksheet.Column(1).Width = 30;
                // Column 1 is wider because it holds the merged "งบรายจ่าย" label and each row's
                // topic text. Columns 2 to 16 are all 10 units wide, and the long row 4 headers
                // fit that width only because they wrap.
                worksheet.Column(2).Width = 10;
                worksheet.Column(3).Width = 10;
                worksheet.Column(4).Width = 10;
                worksheet.Column(5).Width = 10;
                worksheet.Column(6).Width = 10;
                worksheet.Column(7).Width = 10;
                worksheet.Column(8).Width = 10;
                worksheet.Column(9).Width = 10;
                worksheet.Column(10).Width = 10;
                worksheet.Column(11).Width = 10;
                worksheet.Column(12).Width = 10;
                worksheet.Column(13).Width = 10;
                worksheet.Column(14).Width = 10;
                worksheet.Column(15).Width = 10;
                worksheet.Column(16).Width = 10;

                // Detail rows start at 6 because rows 1 and 2 hold the titles and rows 3 to 5 hold
                // the header band with its totals. If header rows are added or removed, this
                // starting value must move with them.
                int row_indx = 6;
                // All the table code below needs the body. With a null body, the file holds only
                // the three label cells and the column widths.
                if (personnel != null)
                {
                    // Merge() returns the merged range, so the label is written once into the
                    // single A3:A5 block that sits beside all three header rows.
                    worksheet.Range("A3:A5").Merge().Value = "งบรายจ่าย";
                    worksheet.Range("A3:A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("A3:A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("A3:A5").Style.Font.FontName = "TH SarabunPSK";
                    // SetBold() returns the same style object, so the chained .Font.FontSize also
                    // applies to this range. The result is bold at size 10, the same as setting
                    // the two properties separately.
                    worksheet.Range("A3:A5").Style.Font.SetBold().Font.FontSize = 10;
                    // The same RGB fill (255,153,204) is repeated on B3:O3, on every row 4 header
                    // and on the row 5 totals. Changing the header colour therefore means editing
                    // each of those lines.
                    worksheet.Range("A3:A5").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Range("A3:A5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // The merge spans B to O, the fourteen value columns, so this heading covers
                    // both the thirteen category columns and the total column.
                    worksheet.Range("B3:O3").Merge().Value = "งบประมาณ " + personnel.academic_year_name_th + " (เบื้องต้น)";
                    worksheet.Range("B3:O3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("B3:O3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range("B3:O3").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range("B3:O3").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Range("B3:O3").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Range("B3:O3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // Substring(2, 2) takes the third and fourth characters of
                    // academic_year_name_th as a two-digit year, so "2566" gives " ปี 66 วิทย์".
                    // The value must be non-null and at least four characters long. Otherwise this
                    // first Substring throws and the request fails before any file is produced.
                    worksheet.Cell("B4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " วิทย์";
                    worksheet.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("B4").Style.Font.SetBold().Font.FontSize = 10;
                    // Wrap text lets the label break inside its 10-unit column instead of spilling
                    // into the next one. Every row 4 header sets it.
                    worksheet.Cell("B4").Style.Alignment.WrapText = true;
                    worksheet.Cell("B4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("B4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // Columns B to E carry the four category headers. Their values come from
                    // science, society, academic_service and nourish, in that order, so the header
                    // order here and the value order in rows 5 onward must stay in step.
                    worksheet.Cell("C4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " สังคม";
                    worksheet.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("C4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("C4").Style.Alignment.WrapText = true;
                    worksheet.Cell("C4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("C4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // D4 heads the column filled from academic_service in the totals row and in
                    // every detail row.
                    worksheet.Cell("D4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " บริการวิชาการ";
                    worksheet.Cell("D4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("D4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("D4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("D4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("D4").Style.Alignment.WrapText = true;
                    worksheet.Cell("D4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("D4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // E4 heads the nourish column, the last of the four category fields before the
                    // plan columns begin.
                    worksheet.Cell("E4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " ทำนุบำรุง";
                    worksheet.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("E4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("E4").Style.Alignment.WrapText = true;
                    worksheet.Cell("E4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("E4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // Columns F to N take nine plan headers, one for each of plan_1 to plan_9 from
                    // left to right, so F is plan_1 and N is plan_9, as the row 5 and detail-row
                    // assignments show.
                    worksheet.Cell("F4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานบูรณาการ พัฒนาและส่งเสริมเศรษฐกิจฐานราก";
                    worksheet.Cell("F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("F4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("F4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("F4").Style.Alignment.WrapText = true;
                    worksheet.Cell("F4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("F4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // G4 heads the plan_2 column. The thirteen category headers plus O4 each
                    // repeat the same style block, so a change to header styling has to be made in
                    // all fourteen.
                    worksheet.Cell("G4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานบูรณาการ สร้างรายได้ จากการท่องเที่ยว";
                    worksheet.Cell("G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("G4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("G4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("G4").Style.Alignment.WrapText = true;
                    worksheet.Cell("G4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("G4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // H4 heads the plan_3 column.
                    worksheet.Cell("H4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนบูรณาการพัฒนาด้านคมนาคมและระบบโลจิสติกส์";
                    worksheet.Cell("H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("H4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("H4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("H4").Style.Alignment.WrapText = true;
                    worksheet.Cell("H4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("H4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // I4 heads the plan_4 column.
                    worksheet.Cell("I4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนบูรณาการ พัฒนาภาค (ภาคกลาง)";
                    worksheet.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("I4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("I4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("I4").Style.Alignment.WrapText = true;
                    worksheet.Cell("I4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("I4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // J4 heads the plan_5 column.
                    worksheet.Cell("J4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานบูรณาการพัฒนาอุตสาหกรรมและบริการแห่งอนาคต";
                    worksheet.Cell("J4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("J4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("J4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("J4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("J4").Style.Alignment.WrapText = true;
                    worksheet.Cell("J4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                    // K4 heads the plan_6 column.
                    worksheet.Cell("K4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานยุทธศาสตร์พัฒนาเศรษฐกิจและสังคมดิจิทัล";
                    worksheet.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("K4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("K4").Style.Alignment.WrapText = true;
                    worksheet.Cell("K4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                    // L4 heads the plan_7 column.
                    worksheet.Cell("L4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานยุทธศาสตร์ (โครงการสำคัญ)";
                    worksheet.Cell("L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("L4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("L4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("L4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("L4").Style.Alignment.WrapText = true;
                    worksheet.Cell("L4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("L4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // M4 heads the plan_8 column. Here the border is set before the fill, which
                    // makes no difference because the two set separate style properties.
                    worksheet.Cell("M4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานยุทธศาสตร์ฯโครงการพัฒนาและผลิตกำลังคนของประเทศฯ Thailand 4.0";
                    worksheet.Cell("M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("M4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("M4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("M4").Style.Alignment.WrapText = true;
                    worksheet.Cell("M4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell("M4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                    // N4 heads plan_9, the last plan column. Its long text fits only because it
                    // wraps inside column N's 10 units.
                    worksheet.Cell("N4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานยุทธศาสตร์การพัฒนาผู้ประกอบการ และวิสาหกิจ ขนาดกลางและขนาดย่อมสู่สากล (SME)";
                    worksheet.Cell("N4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("N4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("N4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("N4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("N4").Style.Alignment.WrapText = true;
                    worksheet.Cell("N4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("N4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // O4 heads the total column, which is filled from budget. It has no category
                    // suffix, so "2566" gives "งบประมาณ ปี 66".
                    worksheet.Cell("O4").Value = "งบประมาณ ปี " + personnel.academic_year_name_th.Substring(2, 2);
                    worksheet.Cell("O4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("O4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("O4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("O4").Style.Font.SetBold().Font.FontSize = 10;
                    worksheet.Cell("O4").Style.Alignment.WrapText = true;
                    worksheet.Cell("O4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    worksheet.Cell("O4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // These range-level settings run after all the per-cell header styling. They
                    // put a thin right edge on the row 4 cells and a thin outline around B4:O4, so
                    // the header band reads as one bordered strip.
                    worksheet.Range("B4:O4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    worksheet.Range("B4:O4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // This sets wrap on B4 through N4 in one call. O4 lies outside this range but
                    // already has wrap set in its own block.
                    worksheet.Range(worksheet.Cell(4, 2), worksheet.Cell(4, 14)).Style.Alignment.WrapText = true;

                    // Row 5 holds the totals from the top-level object, written by numeric column,
                    // where 2 is B and 15 is O. Nothing is written to column 1 of row 5 because
                    // that cell belongs to the merged A3:A5 label.
                    worksheet.Cell(5, 2).Value = personnel.science;
                    worksheet.Cell(5, 3).Value = personnel.society;
                    worksheet.Cell(5, 4).Value = personnel.academic_service;
                    worksheet.Cell(5, 5).Value = personnel.nourish;
                    worksheet.Cell(5, 6).Value = personnel.plan_1;
                    worksheet.Cell(5, 7).Value = personnel.plan_2;
                    worksheet.Cell(5, 8).Value = personnel.plan_3;
                    worksheet.Cell(5, 9).Value = personnel.plan_4;
                    worksheet.Cell(5, 10).Value = personnel.plan_5;
                    worksheet.Cell(5, 11).Value = personnel.plan_6;
                    worksheet.Cell(5, 12).Value = personnel.plan_7;
                    worksheet.Cell(5, 13).Value = personnel.plan_8;
                    worksheet.Cell(5, 14).Value = personnel.plan_9;
                    // budget goes to column O under the O4 total header. Each detail row uses the
                    // same column for its own budget.
                    worksheet.Cell(5, 15).Value = personnel.budget;

                    // Each total cell gets its own thin box, which draws grid lines between the
                    // fourteen values and not just around the row.
                    worksheet.Cell(5, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(5, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // The styling comes after the values. In ClosedXML a cell's style and value
                    // are independent, so this order does not change the result.
                    worksheet.Range(worksheet.Cell(5, 2), worksheet.Cell(5, 15)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                    // Right alignment lines up numbers of different lengths against the cell edge,
                    // matching the detail rows below.
                    worksheet.Range(worksheet.Cell(5, 2), worksheet.Cell(5, 15)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                    worksheet.Range(worksheet.Cell(5, 2), worksheet.Cell(5, 15)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(5, 2), worksheet.Cell(5, 15)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(5, 2), worksheet.Cell(5, 15)).Style.Font.FontSize = 10;
                    // The totals row stands out by its blue font. Unlike the header cells and the
                    // detail rows, it is not set bold.
                    worksheet.Range(worksheet.Cell(5, 2), worksheet.Cell(5, 15)).Style.Font.FontColor = XLColor.Blue;
                    // The "#,#0" format shows thousands separators and no decimals. For example,
                    // 1234567 shows as 1,234,567, 2500.75 shows as 2,501 and 0 shows as 0. Only
                    // the display changes; the stored value keeps its decimals for any formula a
                    // user adds in Excel.
                    worksheet.Range(worksheet.Cell(5, 2), worksheet.Cell(5, 15)).Style.NumberFormat.SetFormat("#,#0");

                    // Items are written in list order, each to the current row_indx. The list must
                    // not be null, or the foreach throws; an empty list leaves only the header
                    // band. An item whose topic_type is not 1 to 5 matches no branch, writes
                    // nothing and does not advance the row, so the next item takes that row with
                    // no gap.
                    foreach (var item in personnel.integration_strategic_plan_details)
                    {
                        // แผน
                        if (item.topic_type == 1)
                        {
                            // The five branches write the same fifteen fields to the same columns.
                            // They differ only in the alignment of column A and the fill, so
                            // adding a value column means changing all five branches and the
                            // totals row.
                            worksheet.Cell(row_indx, 1).Value = item.topic;
                            worksheet.Cell(row_indx, 2).Value = item.science;
                            worksheet.Cell(row_indx, 3).Value = item.society;
                            worksheet.Cell(row_indx, 4).Value = item.academic_service;
                            worksheet.Cell(row_indx, 5).Value = item.nourish;
                            worksheet.Cell(row_indx, 6).Value = item.plan_1;
                            worksheet.Cell(row_indx, 7).Value = item.plan_2;
                            worksheet.Cell(row_indx, 8).Value = item.plan_3;
                            worksheet.Cell(row_indx, 9).Value = item.plan_4;
                            worksheet.Cell(row_indx, 10).Value = item.plan_5;
                            worksheet.Cell(row_indx, 11).Value = item.plan_6;
                            worksheet.Cell(row_indx, 12).Value = item.plan_7;
                            worksheet.Cell(row_indx, 13).Value = item.plan_8;
                            worksheet.Cell(row_indx, 14).Value = item.plan_9;
                            worksheet.Cell(row_indx, 15).Value = item.budget;

                            // Font, bold, size, wrap and vertical centring are each applied to A
                            // through O of this row in a single range call.
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.SetBold().Font.FontSize = 10;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                            // This is the same display format as the totals row. It starts at B so
                            // that the topic text in column A is left as plain text.
                            worksheet.Range(worksheet.Cell(row_indx, 2), worksheet.Cell(row_indx, 15)).Style.NumberFormat.SetFormat("#,#0");
                            // The range outline boxes the row as a whole. The per-cell outlines
                            // further down add the vertical lines between columns.
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            // Type 1 topics are left-aligned, and every value column from B to O
                            // is right-aligned so the digits line up under the headers.
                            worksheet.Cell(row_indx, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(row_indx, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                            // Type 1 rows use fill (204,153,255), which sets them apart from the
                            // header fill.
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 153, 255);

                            // Together with the range outline above, these per-cell outlines give
                            // every cell from A to O a full thin box.
                            worksheet.Cell(row_indx, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // Every branch ends with this increment. That is what keeps rows
                            // contiguous whatever mix of types arrives, and it is the only place
                            // the counter moves for type 1.
                            row_indx++;
                        }
                        // ยุทธศาสตร์
                        if (item.topic_type == 2)
                        {
                            // Type 2 rows write exactly the same fields to the same columns as
                            // type 1.
                            worksheet.Cell(row_indx, 1).Value = item.topic;
                            worksheet.Cell(row_indx, 2).Value = item.science;
                            worksheet.Cell(row_indx, 3).Value = item.society;
                            worksheet.Cell(row_indx, 4).Value = item.academic_service;
                            worksheet.Cell(row_indx, 5).Value = item.nourish;
                            worksheet.Cell(row_indx, 6).Value = item.plan_1;
                            worksheet.Cell(row_indx, 7).Value = item.plan_2;
                            worksheet.Cell(row_indx, 8).Value = item.plan_3;
                            worksheet.Cell(row_indx, 9).Value = item.plan_4;
                            worksheet.Cell(row_indx, 10).Value = item.plan_5;
                            worksheet.Cell(row_indx, 11).Value = item.plan_6;
                            worksheet.Cell(row_indx, 12).Value = item.plan_7;
                            worksheet.Cell(row_indx, 13).Value = item.plan_8;
                            worksheet.Cell(row_indx, 14).Value = item.plan_9;
                            worksheet.Cell(row_indx, 15).Value = item.budget;

                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.SetBold().Font.FontSize = 10;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                            worksheet.Range(worksheet.Cell(row_indx, 2), worksheet.Cell(row_indx, 15)).Style.NumberFormat.SetFormat("#,#0");
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            // This is the only branch that centres the topic in column A. All
                            // other types keep it left-aligned.
                            worksheet.Cell(row_indx, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(row_indx, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                            // Type 2 rows use fill (153,204,255).
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Fill.BackgroundColor = XLColor.FromArgb(153, 204, 255);

                            worksheet.Cell(row_indx, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            row_indx++;
                        }
                        // ยุทธศาสตร์
                        if (item.topic_type == 3)
                        {
                            // Type 3 rows get the same values, fonts, number format and borders as
                            // the others but have no fill step. They keep the default background
                            // and show as plain rows among the coloured ones.
                            worksheet.Cell(row_indx, 1).Value = item.topic;
                            worksheet.Cell(row_indx, 2).Value = item.science;
                            worksheet.Cell(row_indx, 3).Value = item.society;
                            worksheet.Cell(row_indx, 4).Value = item.academic_service;
                            worksheet.Cell(row_indx, 5).Value = item.nourish;
                            worksheet.Cell(row_indx, 6).Value = item.plan_1;
                            worksheet.Cell(row_indx, 7).Value = item.plan_2;
                            worksheet.Cell(row_indx, 8).Value = item.plan_3;
                            worksheet.Cell(row_indx, 9).Value = item.plan_4;
                            worksheet.Cell(row_indx, 10).Value = item.plan_5;
                            worksheet.Cell(row_indx, 11).Value = item.plan_6;
                            worksheet.Cell(row_indx, 12).Value = item.plan_7;
                            worksheet.Cell(row_indx, 13).Value = item.plan_8;
                            worksheet.Cell(row_indx, 14).Value = item.plan_9;
                            worksheet.Cell(row_indx, 15).Value = item.budget;

                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.SetBold().Font.FontSize = 10;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                            worksheet.Range(worksheet.Cell(row_indx, 2), worksheet.Cell(row_indx, 15)).Style.NumberFormat.SetFormat("#,#0");
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            // Type 3 topics are left-aligned, the same as types 1, 4 and 5.
                            worksheet.Cell(row_indx, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(row_indx, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                            // Because this branch has no fill, the per-cell borders follow
                            // straight after the alignment.
                            worksheet.Cell(row_indx, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            row_indx++;
                        }

                        // Type 4 is built the same way as type 1, left-aligned, with only its fill
                        // colour different.
                        if (item.topic_type == 4)
                        {
                            worksheet.Cell(row_indx, 1).Value = item.topic;
                            worksheet.Cell(row_indx, 2).Value = item.science;
                            worksheet.Cell(row_indx, 3).Value = item.society;
                            worksheet.Cell(row_indx, 4).Value = item.academic_service;
                            worksheet.Cell(row_indx, 5).Value = item.nourish;
                            worksheet.Cell(row_indx, 6).Value = item.plan_1;
                            worksheet.Cell(row_indx, 7).Value = item.plan_2;
                            worksheet.Cell(row_indx, 8).Value = item.plan_3;
                            worksheet.Cell(row_indx, 9).Value = item.plan_4;
                            worksheet.Cell(row_indx, 10).Value = item.plan_5;
                            worksheet.Cell(row_indx, 11).Value = item.plan_6;
                            worksheet.Cell(row_indx, 12).Value = item.plan_7;
                            worksheet.Cell(row_indx, 13).Value = item.plan_8;
                            worksheet.Cell(row_indx, 14).Value = item.plan_9;
                            worksheet.Cell(row_indx, 15).Value = item.budget;

                            // The formatting repeats the type 1 row line for line: bold size 10
                            // across A to O, wrapped and vertically centred.
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.SetBold().Font.FontSize = 10;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                            worksheet.Range(worksheet.Cell(row_indx, 2), worksheet.Cell(row_indx, 15)).Style.NumberFormat.SetFormat("#,#0");
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(row_indx, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                            // Type 4 rows use fill (255,204,153).
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 153);

                            worksheet.Cell(row_indx, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            row_indx++;
                        }

                        // Type 5 is the last value handled, so any higher topic_type falls through
                        // all five tests.
                        if (item.topic_type == 5)
                        {
                            // Type 5 writes the same fifteen fields as every other branch.
                            worksheet.Cell(row_indx, 1).Value = item.topic;
                            worksheet.Cell(row_indx, 2).Value = item.science;
                            worksheet.Cell(row_indx, 3).Value = item.society;
                            worksheet.Cell(row_indx, 4).Value = item.academic_service;
                            worksheet.Cell(row_indx, 5).Value = item.nourish;
                            worksheet.Cell(row_indx, 6).Value = item.plan_1;
                            worksheet.Cell(row_indx, 7).Value = item.plan_2;
                            worksheet.Cell(row_indx, 8).Value = item.plan_3;
                            worksheet.Cell(row_indx, 9).Value = item.plan_4;
                            worksheet.Cell(row_indx, 10).Value = item.plan_5;
                            worksheet.Cell(row_indx, 11).Value = item.plan_6;
                            worksheet.Cell(row_indx, 12).Value = item.plan_7;
                            worksheet.Cell(row_indx, 13).Value = item.plan_8;
                            worksheet.Cell(row_indx, 14).Value = item.plan_9;
                            worksheet.Cell(row_indx, 15).Value = item.budget;

                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Font.SetBold().Font.FontSize = 10;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                            worksheet.Range(worksheet.Cell(row_indx, 2), worksheet.Cell(row_indx, 15)).Style.NumberFormat.SetFormat("#,#0");
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(row_indx, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            worksheet.Cell(row_indx, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                            // Type 5 rows use fill (255,255,204).
                            worksheet.Range(worksheet.Cell(row_indx, 1), worksheet.Cell(row_indx, 15)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 255, 204);

                            worksheet.Cell(row_indx, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row_indx, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            row_indx++;
                        }


                    }
                }




                // The workbook is serialized only after every cell has been set, and it goes to
                // memory; nothing is written to disk.
                using (MemoryStream ms = new MemoryStream())
                {
                    // SaveAs writes the complete .xlsx package into the stream, including all
                    // merges, styles and number formats set above.
                    workbook.SaveAs(ms);
                    // ToArray copies the stream contents into a new array. The bytes therefore
                    // stay valid after the stream and the workbook are disposed when the using
                    // blocks end.
                    byte[] content = ms.ToArray();
                    // The stamp uses server local time as 14 digits, year first, so downloaded
                    // names sort in time order. Two downloads within the same second get the same
                    // name.
                    string date_now = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // File() with a byte array sends the content with the spreadsheetml MIME type
                    // and a download name of basic_plan_all_, the 14-digit stamp and .xlsx.
                    return File(
                            content,
                            "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                            "basic_plan_all_" + date_now + ".xlsx"
                        );
                }

            }
        }

    }
}
