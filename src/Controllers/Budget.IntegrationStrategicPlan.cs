/*
 * Builds an Excel report from a posted budget plan object and returns it to the caller as an .xlsx
 * download. The single action always writes a title line and an agency line. When a body is
 * present, it also writes a three-row header block: a grouped heading, nine plan titles plus a
 * budget heading, and a totals row. After that comes one row per detail item whose topic_type is 1
 * to 4. Cell positions are fixed: column A holds labels, columns B to J hold plan_1 to plan_9 and
 * column K holds budget, so the header, totals and detail rows must stay in step. A local rowIndex
 * counter is the only value carried from step to step, and the workbook is serialized to memory
 * only after every cell has been written.
 */
using System;
using System.Drawing;
using System.IO;
using braberio.Models;
using FastReport;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using ClosedXML.Excel;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models.Personnel;

namespace braberio.Controllers
{
    /// <summary>
    /// This groups the endpoint under its own tag in the Swagger UI.
    /// </summary>
    public partial class Budget : Controller
    {
        /// <summary>
        /// GroupName "reports" lists this action only in the Swagger document named "reports".
        /// </summary>
        [SwaggerOperation("งบประมาณแผ่นดิน แผนบูรณาการ+แผนยุทธศาสตร์")]
        [HttpPost]
        [Route("reports/integration_strategic_plan/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetInStrPlanReport([FromRoute] string type, [FromBody] integration_strategic_plan personnel)
        {
            // The workbook exists only in memory for this request. Nothing is read from or written
            // to disk, and the finished bytes leave through the MemoryStream at the end of the
            // method.
            XLWorkbook wb = new XLWorkbook();
            // Excel caps sheet names at 31 characters, and this one has 25. A longer name or one
            // containing : \ / ? * [ ] is rejected when the sheet is added.
            IXLWorksheet ws = wb.Worksheets.Add("แผนบูรณาการ+แผนยุทธศาสตร์");

            // When the body is null, the year text is simply missing and the title ends after
            // "พ.ศ. ".
            ws.Cell("A1").Value = "งบประมาณแผ่นดิน ปีงบประมาณ พ.ศ. " + personnel?.academic_year_name_th;
            // A1 is neither merged nor wrapped, so a title wider than column A overflows visually
            // into B1 and beyond, which are never written.
            ws.Cell("A1").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
            // Vertical centring only shows when row 1 is taller than its text. This method sets no
            // row height, so Excel chooses it.
            ws.Cell("A1").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            ws.Cell("A1").Style.Font.SetFontName("TH SarabunPSK");
            // SetFontSize returns the style object, so the chained SetBold calls act on the same
            // A1 font settings. The title ends up bold, 10 point, in TH SarabunPSK.
            ws.Cell("A1").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();

            // The null-conditional keeps a missing body from throwing on this line, so the agency
            // row is still written before the null check further down.
            ws.Cell("A2").Value = personnel?.agency_name_th;
            ws.Cell("A2").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
            ws.Cell("A2").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            // The agency line copies the title's font, size and weight, so rows 1 and 2 read as
            // one heading.
            ws.Cell("A2").Style.Font.SetFontName("TH SarabunPSK");
            ws.Cell("A2").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();

            // K is the last column, so right alignment puts this label flush with the table's
            // right edge.
            ws.Cell("K2").Value = "แผนบูรณาการ+แผนยุทธศาสตร์";
            // Row 2 carries two labels: the agency on the left in A2 and the report name on the
            // right in K2, with B2 to J2 left empty between them.
            ws.Cell("K2").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
            ws.Cell("K2").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
            // K2 uses the same font settings as A1 and A2, so the right-hand label matches the two
            // left-hand lines.
            ws.Cell("K2").Style.Font.SetFontName("TH SarabunPSK");
            ws.Cell("K2").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();

            // Column A holds the topic text, so it is twice as wide as the ten figure columns B to
            // K. The number 11 here matches column K, the last one the sheet uses.
            ws.Column(1).Width = 30;
            // Widths are in character units. Column A at 30 plus ten columns at 15 gives 180 units
            // across the table.
            ws.Column(2).Width = 15;
            ws.Column(3).Width = 15;
            ws.Column(4).Width = 15;
            ws.Column(5).Width = 15;
            ws.Column(6).Width = 15;
            ws.Column(7).Width = 15;
            ws.Column(8).Width = 15;
            ws.Column(9).Width = 15;
            ws.Column(10).Width = 15;
            // Column 11 is K. No column past K receives a width, value or style anywhere in this
            // method.
            ws.Column(11).Width = 15;

            // Rows 1 to 5 are the fixed header: title, agency, the grouped heading, the plan
            // titles and the totals. Detail rows therefore start at 6. With a null body this
            // counter is never used.
            var rowIndex = 6;

            // Without a body, only the title, the agency and the K2 label are written. The header
            // block, totals and detail rows are skipped, and the file is still returned.
            if (personnel != null)
            {
                // Column A is merged down rows 3 to 5 so the expense heading sits beside the group
                // title, the plan titles and the totals.
                ws.Range("A3:A5").Merge().Value = "งบรายจ่าย";
                // Merge returns the merged range, so the text lands in A3, its top-left cell. The
                // following lines fetch A3:A5 again and style all three cells together.
                ws.Range("A3:A5").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Range("A3:A5").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                // Every header cell in rows 3 to 5 uses TH SarabunPSK. Excel shows that face only
                // where it is installed and substitutes another font elsewhere.
                ws.Range("A3:A5").Style.Font.SetFontName("TH SarabunPSK");
                ws.Range("A3:A5").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                // Together with the fills on B3:G3, H3:K3, B4 to K4 and B5:K5, this RGB 255, 153,
                // 204 fill covers the whole block A3:K5 in one colour.
                ws.Range("A3:A5").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                // An outside border on the merged range draws a single frame around A3:A5, with no
                // lines between its three rows.
                ws.Range("A3:A5").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                // The merge spans B to G, so the grouped heading sits over the six titles in B4 to
                // G4, while H3 to K3 stay unmerged. A null year concatenates as empty text here
                // and does not throw.
                ws.Range("B3:G3").Merge().Value = "งบประมาณ " + personnel.academic_year_name_th + " (เบื้องต้น)";
                // Centring across the merged B3:G3 places the heading text over the middle of the
                // six plan columns beneath it.
                ws.Range("B3:G3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Range("B3:G3").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Range("B3:G3").Style.Font.SetFontName("TH SarabunPSK");
                ws.Range("B3:G3").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Range("B3:G3").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                // Only the top edge is set on the merged range. Its bottom edge comes from the
                // outside borders of the row 4 title cells below it.
                ws.Range("B3:G3").Style.Border.SetTopBorder(XLBorderStyleValues.Thin);
                // The right border goes on B3, the first cell of the merged range. The right end
                // of row 3's frame is set separately on K3 further down.
                ws.Cell("B3").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);
                // H3:K3 gets the fill but no value and no merge, so row 3 is coloured across to
                // column K even though the heading text covers only B to G.
                ws.Range("H3:K3").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));

                // Substring(2, 2) needs academic_year_name_th to hold at least four characters, or
                // it throws ArgumentOutOfRangeException; a null year throws NullReferenceException
                // here, although the string concatenation on row 3 accepted it. For "2564" the
                // slice is "64", so this title reads " ปี 64 ...". The same slice is repeated for
                // every heading through K4.
                ws.Cell("B4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานบูรณาการ พัฒนาและส่งเสริมเศรษฐกิจฐานราก";
                // Each row 4 title is centred both horizontally and vertically, so wrapped lines
                // stay balanced inside the narrow cells.
                ws.Cell("B4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("B4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("B4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("B4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                // Column width is 15, so these long plan titles depend on wrapping and grow the
                // height of row 4 instead of spilling into the next cell.
                ws.Cell("B4").Style.Alignment.WrapText = true;
                // The title fill matches the colour of rows 3 and 5, so the header block reads as
                // one coloured band.
                ws.Cell("B4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                // Each title cell gets its own outside border, which draws the dividers between
                // the ten headings. A border on the B4:K4 range alone would frame only the row as
                // a whole.
                ws.Cell("B4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                // Like B4, this title starts with a space before ปี, so the cell text has a
                // leading blank.
                ws.Cell("C4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานบูรณาการ สร้างรายได้ จากการท่องเที่ยว";
                ws.Cell("C4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("C4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("C4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("C4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("C4").Style.Alignment.WrapText = true;
                ws.Cell("C4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("C4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                // D4 follows the same pattern as B4 and C4: leading space, two-character year
                // slice, then the plan name, with identical centring, font, wrap, fill and border.
                ws.Cell("D4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนบูรณาการพัฒนาด้านคมนาคมและระบบโลจิสติกส์";
                ws.Cell("D4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("D4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("D4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("D4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("D4").Style.Alignment.WrapText = true;
                ws.Cell("D4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("D4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell("E4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนบูรณาการ พัฒนาภาค (ภาคกลาง)";
                ws.Cell("E4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("E4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("E4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("E4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("E4").Style.Alignment.WrapText = true;
                ws.Cell("E4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("E4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell("F4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานบูรณาการพัฒนาอุตสาหกรรมและบริการแห่งอนาคต";
                ws.Cell("F4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("F4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("F4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("F4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("F4").Style.Alignment.WrapText = true;
                ws.Cell("F4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("F4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                // G4 is the last title under the merged B3:G3 heading. The titles from H4 onward
                // sit under H3:K3, which carries no text.
                ws.Cell("G4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานยุทธศาสตร์พัฒนาเศรษฐกิจและสังคมดิจิทัล";
                ws.Cell("G4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("G4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("G4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("G4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("G4").Style.Alignment.WrapText = true;
                ws.Cell("G4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("G4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell("H4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานยุทธศาสตร์ (โครงการสำคัญ)";
                ws.Cell("H4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("H4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("H4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("H4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("H4").Style.Alignment.WrapText = true;
                ws.Cell("H4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("H4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                // I4 sets its border before its fill, the reverse of its neighbours, and ends up
                // looking the same as them.
                ws.Cell("I4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานยุทธศาสตร์ฯโครงการพัฒนาและผลิตกำลังคนของประเทศฯ Thailand 4.0";
                ws.Cell("I4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("I4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("I4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("I4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("I4").Style.Alignment.WrapText = true;
                ws.Cell("I4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell("I4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("J4").Value = " ปี " + personnel.academic_year_name_th.Substring(2, 2) + " แผนงานยุทธศาสตร์การพัฒนาผู้ประกอบการ และวิสาหกิจ ขนาดกลางและขนาดย่อมสู่สากล (SME)";
                ws.Cell("J4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("J4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("J4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("J4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("J4").Style.Alignment.WrapText = true;
                ws.Cell("J4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("J4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                // K4 heads the budget column. It has no leading space and reads งบประมาณ ปี
                // followed by the same two-character slice, so a year of 2564 gives งบประมาณ ปี
                // 64.
                ws.Cell("K4").Value = "งบประมาณ ปี " + personnel.academic_year_name_th.Substring(2, 2);
                ws.Cell("K4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Cell("K4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Cell("K4").Style.Font.SetFontName("TH SarabunPSK");
                ws.Cell("K4").Style.Font.SetFontSize(10).Font.SetBold().Font.SetBold();
                ws.Cell("K4").Style.Alignment.WrapText = true;
                ws.Cell("K4").Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                ws.Cell("K4").Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                // The top edge of H3:K3 and the right edge of K3 close the frame around row 3,
                // because H3:K3 is not part of the merged range.
                ws.Range("H3:K3").Style.Border.SetTopBorder(XLBorderStyleValues.Thin);
                ws.Cell("K3").Style.Border.SetRightBorder(XLBorderStyleValues.Thin);

                // This applies wrapping across B4:K4 in one call, on top of the per-cell settings
                // above.
                ws.Range(ws.Cell(4, 2), ws.Cell(4, 11)).Style.Alignment.SetWrapText();

                // Row 5 carries the totals from the top-level object. The fields line up one to
                // one with the titles in row 4.
                ws.Cell(5, 2).Value = personnel.plan_1;
                // Each plan_n total goes to column n + 1. For example, plan_2 lands in column 3,
                // which is C5, directly under the C4 title.
                ws.Cell(5, 3).Value = personnel.plan_2;
                ws.Cell(5, 4).Value = personnel.plan_3;
                ws.Cell(5, 5).Value = personnel.plan_4;
                ws.Cell(5, 6).Value = personnel.plan_5;
                ws.Cell(5, 7).Value = personnel.plan_6;
                ws.Cell(5, 8).Value = personnel.plan_7;
                ws.Cell(5, 9).Value = personnel.plan_8;
                ws.Cell(5, 10).Value = personnel.plan_9;
                // budget goes to K5, the column after plan_9, under the K4 budget heading.
                ws.Cell(5, 11).Value = personnel.budget;

                // Per-cell outside borders box each total separately. A5 needs none here because
                // it belongs to the merged A3:A5, which was framed earlier.
                ws.Cell(5, 2).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 3).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 4).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 5).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 8).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 9).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 10).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                ws.Cell(5, 11).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                // The fill is applied to B5:K5 as one range. A5 already carries the same colour
                // from the merged A3:A5.
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 11)).Style.Fill.SetBackgroundColor(XLColor.FromArgb(255, 153, 204));
                // Right alignment here and in the detail rows keeps the digits of the totals lined
                // up with the figures below them.
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 11)).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                // Vertical centring keeps each total in the middle of row 5 when the wrapped
                // titles in row 4 make the header taller.
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 11)).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 11)).Style.Font.SetFontName("TH SarabunPSK");
                // Blue text sets the totals row apart from the black detail rows below it.
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 11)).Style.Font.SetFontSize(10).Font.SetFontColor(XLColor.Blue);
                // "#,#0" shows thousands separators and no decimals. For example, 1234567.8
                // displays as "1,234,568", while the stored value keeps its fraction.
                ws.Range(ws.Cell(5, 2), ws.Cell(5, 11)).Style.NumberFormat.SetFormat("#,#0");

                // A null integration_strategic_plan_details throws at this loop. An empty list
                // leaves the sheet ending at the totals on row 5. Rows are written in list order,
                // starting at row 6.
                foreach (integration_strategic_plan_detail i in personnel.integration_strategic_plan_details)
                {
                    // Only topic_type 1 to 4 produce a row. Any other value is skipped and does
                    // not advance rowIndex, so the next row takes its place with no gap.
                    if (i.topic_type == 1)
                    {
                        // Column A gets the topic text. Because wrapping is set on this row below,
                        // a topic longer than the 30-wide column breaks onto extra lines instead
                        // of being cut off at column B.
                        ws.Cell(rowIndex, 1).Value = i.topic;

                        // Column order has to match the headings in row 4 and the totals in row 5:
                        // columns 2 to 10 take plan_1 to plan_9 and column 11 takes budget. Moving
                        // a field in one place without the other two misaligns the figures under
                        // their titles.
                        ws.Cell(rowIndex, 2).Value = i.plan_1;
                        ws.Cell(rowIndex, 3).Value = i.plan_2;
                        ws.Cell(rowIndex, 4).Value = i.plan_3;
                        ws.Cell(rowIndex, 5).Value = i.plan_4;
                        ws.Cell(rowIndex, 6).Value = i.plan_5;
                        ws.Cell(rowIndex, 7).Value = i.plan_6;
                        ws.Cell(rowIndex, 8).Value = i.plan_7;
                        ws.Cell(rowIndex, 9).Value = i.plan_8;
                        ws.Cell(rowIndex, 10).Value = i.plan_9;
                        // budget lands in column K, the same column as the total in K5.
                        ws.Cell(rowIndex, 11).Value = i.budget;

                        // Font, wrap and vertical alignment are set on the A to K range, so all
                        // eleven cells of the detail row share them.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Font.SetFontName("TH SarabunPSK");
                        // Types 1, 2 and 3 all get bold 10-point text. Only type 4 leaves out the
                        // bold.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Font.SetFontSize(10)
                            .Font.SetBold()
                            .Font.SetBold();

                        // Wrapping across A to K lets Excel raise the row height to fit the
                        // tallest wrapped cell in the row.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Alignment.SetWrapText();
                        // Vertical centring keeps short figures level with the middle of a tall,
                        // wrapped topic cell.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);

                        // The number format skips column 1, so topic text is left as it is.
                        ws.Range(ws.Cell(rowIndex, 2), ws.Cell(rowIndex, 11)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                        // Topic text is left-aligned and the figures in columns 2 to 11 are
                        // right-aligned, so the digits line up by place value.
                        ws.Cell(rowIndex, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);

                        ws.Cell(rowIndex, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 7).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 8).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 9).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 10).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        // Column K, the budget figure, is right-aligned like the nine plan columns
                        // before it.
                        ws.Cell(rowIndex, 11).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);

                        // The fill is applied after the borders. Fill and border are separate
                        // style parts, so neither overrides the other.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Fill.SetBackgroundColor(XLColor.FromArgb(204, 153, 255));
                        // SetOutsideBorder on the whole row range only frames the row. These
                        // per-cell calls draw the vertical dividers between columns.
                        ws.Cell(rowIndex, 1).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 2).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 3).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 4).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 5).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 8).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 9).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 10).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 11).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                        // The counter advances only inside a matching branch. For example, detail
                        // types 1, 7, 4 produce row 6 for the first item, nothing for the 7 and
                        // row 7 for the 4.
                        rowIndex++;
                    }
                    // These are separate if statements rather than else-if. Each compares
                    // topic_type with a different constant, so a single item can fill at most one
                    // row.
                    if (i.topic_type == 2)
                    {
                        // A type 2 row is written like type 1 in its values, bold font, wrap,
                        // number format, alignment and borders. The only difference is that it has
                        // no fill.
                        ws.Cell(rowIndex, 1).Value = i.topic;

                        // The column mapping is the same as for type 1: plan_1 to plan_9 go in
                        // columns 2 to 10.
                        ws.Cell(rowIndex, 2).Value = i.plan_1;
                        ws.Cell(rowIndex, 3).Value = i.plan_2;
                        ws.Cell(rowIndex, 4).Value = i.plan_3;
                        ws.Cell(rowIndex, 5).Value = i.plan_4;
                        ws.Cell(rowIndex, 6).Value = i.plan_5;
                        ws.Cell(rowIndex, 7).Value = i.plan_6;
                        ws.Cell(rowIndex, 8).Value = i.plan_7;
                        ws.Cell(rowIndex, 9).Value = i.plan_8;
                        ws.Cell(rowIndex, 10).Value = i.plan_9;
                        // Type 2 puts budget in column 11, as every other detail type does.
                        ws.Cell(rowIndex, 11).Value = i.budget;

                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Font.SetFontName("TH SarabunPSK");
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Font.SetFontSize(10)
                            .Font.SetBold()
                            .Font.SetBold();

                        // Wrapping and vertical centring match the type 1 row, so row heights
                        // behave the same whichever type a row has.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Alignment.SetWrapText();
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);

                        ws.Range(ws.Cell(rowIndex, 2), ws.Cell(rowIndex, 11)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                        ws.Cell(rowIndex, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);

                        ws.Cell(rowIndex, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 7).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 8).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 9).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 10).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 11).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);

                        // Types 2 to 4 set no fill, so these rows keep the sheet's default
                        // background.
                        ws.Cell(rowIndex, 1).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        // These per-cell borders give type 2 rows the same grid of column dividers
                        // as type 1, so the table's lines run unbroken from the header to the last
                        // row.
                        ws.Cell(rowIndex, 2).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 3).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 4).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 5).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 8).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 9).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 10).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 11).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                        // Each branch ends with its own increment. Any branch added later needs
                        // one too, or the next item would be written over the same row.
                        rowIndex++;
                    }
                    // Type 3 repeats the type 2 formatting line for line: bold text, borders and
                    // no fill. The two types therefore look the same in the output and differ only
                    // in their topic_type value.
                    if (i.topic_type == 3)
                    {
                        ws.Cell(rowIndex, 1).Value = i.topic;

                        ws.Cell(rowIndex, 2).Value = i.plan_1;
                        ws.Cell(rowIndex, 3).Value = i.plan_2;
                        ws.Cell(rowIndex, 4).Value = i.plan_3;
                        ws.Cell(rowIndex, 5).Value = i.plan_4;
                        ws.Cell(rowIndex, 6).Value = i.plan_5;
                        ws.Cell(rowIndex, 7).Value = i.plan_6;
                        ws.Cell(rowIndex, 8).Value = i.plan_7;
                        ws.Cell(rowIndex, 9).Value = i.plan_8;
                        ws.Cell(rowIndex, 10).Value = i.plan_9;
                        ws.Cell(rowIndex, 11).Value = i.budget;

                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Font.SetFontName("TH SarabunPSK");
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Font.SetFontSize(10)
                            .Font.SetBold()
                            .Font.SetBold();

                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Alignment.SetWrapText();
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);

                        // Type 3 figures use the #,#0 format, so 2500000 shows as 2,500,000 and 0
                        // shows as 0.
                        ws.Range(ws.Cell(rowIndex, 2), ws.Cell(rowIndex, 11)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                        ws.Cell(rowIndex, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);

                        ws.Cell(rowIndex, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 7).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 8).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 9).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 10).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 11).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);

                        ws.Cell(rowIndex, 1).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 2).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 3).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 4).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 5).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 8).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 9).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 10).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 11).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                        rowIndex++;
                    }
                    // Type 4 is the plainest row style: regular weight and no fill, but with the
                    // same borders, wrap and number format as the other types.
                    if (i.topic_type == 4)
                    {
                        // A type 4 topic goes in column A like the others. Its lighter weight is
                        // what sets it apart from the bold rows around it.
                        ws.Cell(rowIndex, 1).Value = i.topic;

                        ws.Cell(rowIndex, 2).Value = i.plan_1;
                        ws.Cell(rowIndex, 3).Value = i.plan_2;
                        ws.Cell(rowIndex, 4).Value = i.plan_3;
                        ws.Cell(rowIndex, 5).Value = i.plan_4;
                        ws.Cell(rowIndex, 6).Value = i.plan_5;
                        ws.Cell(rowIndex, 7).Value = i.plan_6;
                        ws.Cell(rowIndex, 8).Value = i.plan_7;
                        ws.Cell(rowIndex, 9).Value = i.plan_8;
                        ws.Cell(rowIndex, 10).Value = i.plan_9;
                        ws.Cell(rowIndex, 11).Value = i.budget;

                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Font.SetFontName("TH SarabunPSK");
                        // Unlike types 1 to 3, type 4 sets no bold, so these rows appear at
                        // regular weight.
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Font.SetFontSize(10);

                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Alignment.SetWrapText();
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);

                        ws.Range(ws.Cell(rowIndex, 2), ws.Cell(rowIndex, 11)).Style.NumberFormat.SetFormat("#,#0");
                        ws.Range(ws.Cell(rowIndex, 1), ws.Cell(rowIndex, 11)).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                        // Left alignment on column A keeps type 4 topic text at the same starting
                        // edge as the bold rows.
                        ws.Cell(rowIndex, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);

                        ws.Cell(rowIndex, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 7).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 8).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 9).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 10).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(rowIndex, 11).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);

                        // Type 4 rows keep the full cell grid even without fill or bold, so the
                        // borders look the same on every detail row.
                        ws.Cell(rowIndex, 1).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 2).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 3).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 4).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 5).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 8).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 9).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 10).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);
                        ws.Cell(rowIndex, 11).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin);

                        // After n rendered items the last detail row is 5 + n. For example, three
                        // rendered items end on row 8.
                        rowIndex++;
                    }
                }
            }

            // ToArray copies the bytes out of the stream, so disposing the stream at the end of
            // this block does not affect the array handed to the result.
            using (MemoryStream ms = new MemoryStream())
            {
                // SaveAs writes the whole workbook into the stream in one pass, so every cell and
                // style must be set before this point.
                wb.SaveAs(ms);
                // ToArray returns every byte written to the stream, whatever the stream's position
                // is after SaveAs.
                byte[] outputStream = ms.ToArray();
                // This uses server local time at one-second resolution. Two requests in the same
                // second get the same file name.
                string nowTimeStr = DateTime.Now.ToString("yyyyMMddHHmmss");
                // This is the Open XML spreadsheet MIME type, which matches the .xlsx extension
                // and the format written by SaveAs.
                return File(outputStream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "integration_strategic_plan_" + nowTimeStr + ".xlsx");
            }
        }
    }
}
