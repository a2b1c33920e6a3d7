/*
 * Builds a one-sheet Excel budget report from a posted national_budget object and returns it as an
 * XLSX download, or runs a FastReport report over the same object and returns a PDF. The workbook
 * and the report are both built on every request, before the route's type value picks which one
 * goes back. The sheet has a fixed header in rows 1–5: title, agency, column headings and a totals
 * row. Detail rows from national_budget_details follow from row 6, one per item whose topic_type
 * is 1 to 5. Each row maps the same five amount fields to columns B–F.
 */
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;
using ClosedXML.Excel;
using System;
using System.IO;
using braberio.Models.Personnel;
using FastReport;
using FastReport.Export.Pdf;

namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        /// <summary>
        /// Handles POST reports/basic_plan/{type} with the budget in the JSON body. It writes the
        /// whole sheet first, then prepares the FastReport report, and only then switches on type.
        /// So the cost of building both outputs is paid whatever format is asked for. A null body
        /// still yields a sheet with only the title, agency and column widths.
        /// </summary>
        [SwaggerOperation("งบประมาณแผ่นดิน พื้นฐาน")]
        [HttpPost("reports/basic_plan/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBasicPlanReport([FromRoute] string type, [FromBody] national_budget personnel)
        {
            // The workbook lives only in this request; it is written out by SaveAs in the xlsx
            // branch and otherwise just dropped.
            XLWorkbook workbook = new XLWorkbook();
            // The title in A1 and the agency in A2 are read with ?. so they work with a null body:
            // the title then shows only its fixed label and A2 stays blank.
            IXLWorksheet _personnel = workbook.Worksheets.Add("พื้นฐาน");

            //HEAD
            _personnel.Cell("A1").Value = "งบประมาณแผ่นดิน ปีงบประมาณ พ.ศ. " + personnel?.academic_year_name_th;
            _personnel.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            _personnel.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // There is no sheet-wide default style, so every cell or range written below sets its
            // own font, size and alignment; a newly added cell must do the same to match.
            _personnel.Cell("A1").Style.Font.FontName = $"TH SarabunPSK";
            _personnel.Cell("A1").Style.Font.FontSize = 10;
            _personnel.Cell("A1").Style.Font.Bold = true;

            // The agency name is the only data in row 2 besides the fixed plan label in F2.
            _personnel.Cell("A2").Value = personnel?.agency_name_th;
            _personnel.Cell("A2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            _personnel.Cell("A2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            _personnel.Cell("A2").Style.Font.FontName = $"TH SarabunPSK";
            _personnel.Cell("A2").Style.Font.FontSize = 10;
            _personnel.Cell("A2").Style.Font.Bold = true;

            // The F2 label is written even when there is no body, since it sits outside the null
            // check.
            _personnel.Cell("F2").Value = "แผนพื้นฐาน";
            _personnel.Cell("F2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            _personnel.Cell("F2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            _personnel.Cell("F2").Style.Font.FontName = $"TH SarabunPSK";
            _personnel.Cell("F2").Style.Font.FontSize = 10;
            _personnel.Cell("F2").Style.Font.Bold = true;

            // Column A is wide for the topic text of detail rows; columns B–G share width 15 for
            // the amount columns.
            _personnel.Column(1).Width = 40;
            _personnel.Column(2).Width = 15;
            _personnel.Column(3).Width = 15;
            _personnel.Column(4).Width = 15;
            _personnel.Column(5).Width = 15;
            _personnel.Column(6).Width = 15;
            _personnel.Column(7).Width = 15;

            // Rows 3–5 hold the column header and totals row, so detail rows start at 6. _row is
            // advanced only by the detail blocks below.
            int _row = 6;
            // Everything from the header band down needs the body. The title and agency cells
            // above use ?. instead, so they are safe without data.
            if (personnel != null) // ไม่เป็นค่าว่าง
            {
                // Merge returns the merged range, so the label lands in the single merged cell
                // that spans the three header rows of column A.
                _personnel.Range("A3:A5").Merge().Value = $"งบรายจ่าย";
                _personnel.Range("A3:A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                _personnel.Range("A3:A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                _personnel.Range("A3:A5").Style.Font.FontName = $"TH SarabunPSK";
                _personnel.Range("A3:A5").Style.Font.SetBold().Font.FontSize = 10;
                // This pink fill is shared by the whole header band and the totals row in row 5,
                // setting them apart from the detail rows' own colors.
                _personnel.Range("A3:A5").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                _personnel.Range("A3:A5").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                // B3:F3 is one merged caption over all five amount columns; the year is inserted
                // whole here, unlike the shortened year in row 4.
                _personnel.Range("B3:F3").Merge().Value = $"งบประมาณ {personnel.academic_year_name_th} (เบื้องต้น)";
                _personnel.Range("B3:F3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                _personnel.Range("B3:F3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                _personnel.Range("B3:F3").Style.Font.FontName = $"TH SarabunPSK";
                _personnel.Range("B3:F3").Style.Font.SetBold().Font.FontSize = 10;
                _personnel.Range("B3:F3").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                _personnel.Range("B3:F3").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                // Substring(2, 2) takes the third and fourth characters of academic_year_name_th,
                // e.g. "2567" gives "67". The value must be non-null and at least four characters
                // long, or this line throws before any detail row is written. The same call
                // repeats for C4, D4, E4 and F4.
                _personnel.Cell("B4").Value = $" ปี " + personnel.academic_year_name_th.Substring(2, 2) + " วิทย์";
                _personnel.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                _personnel.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                _personnel.Cell("B4").Style.Font.FontName = $"TH SarabunPSK";
                _personnel.Cell("B4").Style.Font.SetBold().Font.FontSize = 10;
                _personnel.Cell("B4").Style.Alignment.WrapText = true;
                _personnel.Cell("B4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                _personnel.Cell("B4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                // C4, D4 and E4 repeat B4's pattern with their own labels; each cell carries its
                // full style because there is no shared style object.
                _personnel.Cell("C4").Value = $" ปี " + personnel.academic_year_name_th.Substring(2, 2) + " สังคม";
                _personnel.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                _personnel.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                _personnel.Cell("C4").Style.Font.FontName = $"TH SarabunPSK";
                _personnel.Cell("C4").Style.Font.SetBold().Font.FontSize = 10;
                _personnel.Cell("C4").Style.Alignment.WrapText = true;
                _personnel.Cell("C4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                _personnel.Cell("C4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                _personnel.Cell("D4").Value = $" ปี " + personnel.academic_year_name_th.Substring(2, 2) + " บริการวิชาการ";
                _personnel.Cell("D4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                _personnel.Cell("D4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                _personnel.Cell("D4").Style.Font.FontName = $"TH SarabunPSK";
                _personnel.Cell("D4").Style.Font.SetBold().Font.FontSize = 10;
                _personnel.Cell("D4").Style.Alignment.WrapText = true;
                _personnel.Cell("D4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                _personnel.Cell("D4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                _personnel.Cell("E4").Value = $" ปี " + personnel.academic_year_name_th.Substring(2, 2) + " ทำนุบำรุง";
                _personnel.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                _personnel.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                _personnel.Cell("E4").Style.Font.FontName = $"TH SarabunPSK";
                _personnel.Cell("E4").Style.Font.SetBold().Font.FontSize = 10;
                _personnel.Cell("E4").Style.Alignment.WrapText = true;
                _personnel.Cell("E4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                _personnel.Cell("F4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                // F4 heads the budget total column; it uses the same shortened year but with its
                // own label text.
                _personnel.Cell("F4").Value = $"งบประมาณปี " + personnel.academic_year_name_th.Substring(2, 2);
                _personnel.Cell("F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                _personnel.Cell("F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                _personnel.Cell("F4").Style.Font.FontName = $"TH SarabunPSK";
                _personnel.Cell("F4").Style.Font.SetBold().Font.FontSize = 10;
                _personnel.Cell("F4").Style.Alignment.WrapText = true;
                _personnel.Cell("F4").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                // This draws one medium border around the whole B4:F4 heading band, on top of the
                // borders set on single cells above.
                _personnel.Range("B4:F4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                _personnel.Range(_personnel.Cell(4, 2), _personnel.Cell(4, 6)).Style.Alignment.WrapText = true; //จัดให้การขึ้นบรรทัดใหม่มีผล เมื่อความยาวเท่า Cell

                // Totals row mapping, which each detail row below repeats: science goes to B,
                // society to C, academic_service to D, nourish to E and budget to F.
                _personnel.Cell(5, 2).Value = personnel.science;
                _personnel.Cell(5, 3).Value = personnel.society;
                _personnel.Cell(5, 4).Value = personnel.academic_service;
                _personnel.Cell(5, 5).Value = personnel.nourish;
                _personnel.Cell(5, 6).Value = personnel.budget;

                // Each totals cell gets its own outside border so the cells show as separate boxes
                // rather than one framed band.
                _personnel.Cell(5, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                _personnel.Cell(5, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                _personnel.Cell(5, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                _personnel.Cell(5, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                _personnel.Cell(5, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                _personnel.Range(_personnel.Cell(5, 2), _personnel.Cell(5, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                _personnel.Range(_personnel.Cell(5, 2), _personnel.Cell(5, 6)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                _personnel.Range(_personnel.Cell(5, 2), _personnel.Cell(5, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                _personnel.Range(_personnel.Cell(5, 2), _personnel.Cell(5, 6)).Style.Font.FontName = $"TH SarabunPSK";
                _personnel.Range(_personnel.Cell(5, 2), _personnel.Cell(5, 6)).Style.Font.FontSize = 10;
                // Blue font marks the totals row; detail rows never set a font color, so they keep
                // the default.
                _personnel.Range(_personnel.Cell(5, 2), _personnel.Cell(5, 6)).Style.Font.FontColor = XLColor.Blue;
                // "#,#0" shows whole numbers with thousands separators and no decimals, e.g.
                // 1234567 shows as 1,234,567 and 12.6 as 13.
                _personnel.Range(_personnel.Cell(5, 2), _personnel.Cell(5, 6)).Style.NumberFormat.SetFormat("#,#0");

                // Items are written in list order, one row each. national_budget_details must not
                // be null here, or the foreach throws; an empty list leaves the sheet ending at
                // the totals row.
                foreach (t_national_budget_detail data1 in personnel.national_budget_details)
                {
                    // The five if blocks are not chained with else, but topic_type holds one
                    // value, so at most one block runs per item. Type 1 rows get a purple fill.
                    if (data1.topic_type == 1)
                    {
                        // Column A gets the topic text and is centered; B–F take the same five
                        // fields as the totals row.
                        _personnel.Cell(_row, 1).Value = data1.topic;
                        _personnel.Cell(_row, 2).Value = data1.science;
                        _personnel.Cell(_row, 3).Value = data1.society;
                        _personnel.Cell(_row, 4).Value = data1.academic_service;
                        _personnel.Cell(_row, 5).Value = data1.nourish;
                        _personnel.Cell(_row, 6).Value = data1.budget;

                        // Font, bold, wrap and vertical centering are applied to the whole row A–F
                        // at once; wrapping lets long topics grow the row height instead of
                        // spilling.
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.FontName = $"TH SarabunPSK";
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.SetBold().Font.FontSize = 10;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.WrapText = true;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        // Only B–F get the number format, so the topic in column A stays plain
                        // text.
                        _personnel.Range(_personnel.Cell(_row, 2), _personnel.Cell(_row, 6)).Style.NumberFormat.SetFormat("#,#0");
                        // The range border frames the row and the single-cell borders below draw
                        // the lines between columns. Both are needed for a full grid.
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _personnel.Cell(_row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; // จัดกึ่งกลาง
                        _personnel.Cell(_row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา

                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 153, 255);

                        _personnel.Cell(_row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        // _row moves only when an item is written, so items with a topic_type
                        // outside 1–5 are skipped without leaving an empty row.
                        _row++;
                    }

                    // Type 2 matches type 1 except for its orange fill, which is set after the
                    // borders here; the order of fill and borders does not change the result.
                    if (data1.topic_type == 2)
                    {
                        _personnel.Cell(_row, 1).Value = data1.topic;
                        _personnel.Cell(_row, 2).Value = data1.science;
                        _personnel.Cell(_row, 3).Value = data1.society;
                        _personnel.Cell(_row, 4).Value = data1.academic_service;
                        _personnel.Cell(_row, 5).Value = data1.nourish;
                        _personnel.Cell(_row, 6).Value = data1.budget;

                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.FontName = $"TH SarabunPSK";
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.SetBold().Font.FontSize = 10;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.WrapText = true;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        _personnel.Range(_personnel.Cell(_row, 2), _personnel.Cell(_row, 6)).Style.NumberFormat.SetFormat("#,#0");
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _personnel.Cell(_row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; // จัดกึ่งกลาง
                        _personnel.Cell(_row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา

                        _personnel.Cell(_row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 153);

                        _row++;
                    }

                    // Type 3 sets no fill, so these rows keep the sheet's default background among
                    // the colored rows.
                    if (data1.topic_type == 3)
                    {
                        _personnel.Cell(_row, 1).Value = data1.topic;
                        _personnel.Cell(_row, 2).Value = data1.science;
                        _personnel.Cell(_row, 3).Value = data1.society;
                        _personnel.Cell(_row, 4).Value = data1.academic_service;
                        _personnel.Cell(_row, 5).Value = data1.nourish;
                        _personnel.Cell(_row, 6).Value = data1.budget;

                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.FontName = $"TH SarabunPSK";
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.SetBold().Font.FontSize = 10;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.WrapText = true;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        _personnel.Range(_personnel.Cell(_row, 2), _personnel.Cell(_row, 6)).Style.NumberFormat.SetFormat("#,#0");
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _personnel.Cell(_row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; // จัดกึ่งกลาง
                        _personnel.Cell(_row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา

                        _personnel.Cell(_row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _row++;
                    }

                    // Type 4 rows get a light red fill; layout, format and borders match the other
                    // types.
                    if (data1.topic_type == 4)
                    {
                        _personnel.Cell(_row, 1).Value = data1.topic;
                        _personnel.Cell(_row, 2).Value = data1.science;
                        _personnel.Cell(_row, 3).Value = data1.society;
                        _personnel.Cell(_row, 4).Value = data1.academic_service;
                        _personnel.Cell(_row, 5).Value = data1.nourish;
                        _personnel.Cell(_row, 6).Value = data1.budget;

                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.FontName = $"TH SarabunPSK";
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.SetBold().Font.FontSize = 10;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.WrapText = true;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        _personnel.Range(_personnel.Cell(_row, 2), _personnel.Cell(_row, 6)).Style.NumberFormat.SetFormat("#,#0");
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _personnel.Cell(_row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; // จัดกึ่งกลาง
                        _personnel.Cell(_row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา

                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 204);

                        _personnel.Cell(_row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _row++;
                    }

                    // Type 5 rows get a light yellow fill; like the others it writes one row and
                    // advances _row.
                    if (data1.topic_type == 5)
                    {
                        _personnel.Cell(_row, 1).Value = data1.topic;
                        _personnel.Cell(_row, 2).Value = data1.science;
                        _personnel.Cell(_row, 3).Value = data1.society;
                        _personnel.Cell(_row, 4).Value = data1.academic_service;
                        _personnel.Cell(_row, 5).Value = data1.nourish;
                        _personnel.Cell(_row, 6).Value = data1.budget;

                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.FontName = $"TH SarabunPSK";
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Font.SetBold().Font.FontSize = 10;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.WrapText = true;
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        _personnel.Range(_personnel.Cell(_row, 2), _personnel.Cell(_row, 6)).Style.NumberFormat.SetFormat("#,#0");
                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _personnel.Cell(_row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; // จัดกึ่งกลาง
                        _personnel.Cell(_row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา
                        _personnel.Cell(_row, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; // จัดชิดขวา

                        _personnel.Range(_personnel.Cell(_row, 1), _personnel.Cell(_row, 6)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 255, 204);

                        _personnel.Cell(_row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                        _personnel.Cell(_row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        _row++;
                    }
                }
            }

            #region FastReport
            // The report's data source is a list of exactly one element, the posted body, which
            // may be null.
            var load = new List<national_budget>() { personnel };
            using Report report = new Report();
            // The data is registered under the name national_budget, which is the name a report
            // layout must use to bind to it.
            report.RegisterData(load, "national_budget");
            // Prepare runs here for every request, including xlsx and unknown types. The using
            // declaration disposes the report when the method returns.
            report.Prepare();
            #endregion

            // One stream serves whichever branch runs; ToArray copies its bytes out for the File
            // result.
            MemoryStream memoryStream = new MemoryStream();
            // The match is exact and case-sensitive, so "PDF" or "Xlsx" fall to the default
            // branch.
            switch (type)
            {
                case "pdf":
                    // The prepared report is exported to PDF into the stream; the workbook built
                    // above plays no part in this branch.
                    report.Export(new PDFExport(), memoryStream);
                    var pdf = memoryStream.ToArray();
                    memoryStream.Position = 0;
                    // The PDF download always carries the same fixed file name.
                    return File(pdf, "application/pdf", "converted.pdf");
                case "xlsx":
                    // SaveAs writes the finished workbook into the stream in XLSX format.
                    workbook.SaveAs(memoryStream);
                    var xlsx = memoryStream.ToArray();
                    // The timestamp uses the server's local time as 14 digits, year through
                    // seconds, so a name looks like basic_plan_ followed by those digits and
                    // .xlsx.
                    string filename = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(xlsx, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "basic_plan_" + filename + ".xlsx");
                // Any other type returns 200 with an empty body, after both outputs have already
                // been built.
                default:
                    return Ok();
            }
        }
    }
}
