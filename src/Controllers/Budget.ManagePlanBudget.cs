/*
 * Builds a quarterly budget plan and performance spreadsheet from a posted manage_plan_budget
 * object and returns it as an .xlsx download. One action lays out a fixed four-row header. If the
 * body is present, it then walks the model from the top down: overall indicators, a grand-total
 * row, and for each output project its strategy, allocation, output, target, indicator, activity
 * and spending rows. A single row counter is shared by every section and only grows, so sections
 * appear in the order the loops run. Every data row uses the same seventeen-column layout: a name
 * in A, a unit in B and fifteen figures in C through Q.
 */
using Microsoft.AspNetCore.Mvc;
using System.Net.Http;
using System.Net.Http.Headers;
using System;
using braberio.Models;
using System.IO;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using System.Linq;
using FastReport;
using Swashbuckle.AspNetCore.Annotations;
using ClosedXML.Excel;

namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        /// <summary>
        /// Handles POST reports/manage_plan_budget_1/{type}. The body supplies every value printed;
        /// nothing is read from a store. When the body is null, the response still contains the
        /// title, unit note and column headings, but no data rows. In that case the title ends with
        /// no year, because the null-conditional read yields null and string concatenation treats
        /// null as empty. The workbook is built wholly in memory and serialized once at the end.
        /// </summary>
        [SwaggerOperation(summary: "สปง301", description: null)]
        [HttpPost, Route("reports/manage_plan_budget_1/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetManagePlanReport([FromRoute] string type, [FromBody] manage_plan_budget budgetManagePlan)
        {
                // The workbook and its single sheet exist only for this request, and every later
                // call writes into this one worksheet.
                var workbook = new XLWorkbook();
                var worksheet = workbook.Worksheets.Add("Sheet1");

                // The title spans A1:Q1, the full width of the seventeen data columns, so it sits
                // above the whole table. The posted budget_year is appended directly after the
                // fixed Thai caption.
                worksheet.Range("A1:Q1").Merge().Value = "แบบจัดทำแผน/รายงานผลการปฏิบัติงานและการใช้จ่ายงบประมาณ ประจำปีงบประมาณ " + budgetManagePlan?.budget_year;
                // Font settings go on A1 alone because a merged range displays the content and
                // formatting of its top-left cell. The same pattern is used for every merged
                // header block below.
                worksheet.Cell("A1").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A1").Style.Font.FontSize = 16;
                // Alignment is set on the whole merged range rather than one cell, so the text is
                // positioned relative to the full A1:Q1 area.
                worksheet.Range("A1:Q1").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("A1:Q1").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);

                // The unit note sits right-aligned over the last four columns. It says figures are
                // in millions of baht with four decimal places, which matches the four-decimal
                // number format applied to every figure cell further down.
                worksheet.Range("N2:Q2").Merge().Value = "หน่วย : ล้านบาท (ทศนิยม 4 ตำแหน่ง )";
                worksheet.Cell("N2").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("N2").Style.Font.FontSize = 16;
                worksheet.Range("N2:Q2").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("N2:Q2").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);

                // The column A heading spans rows 3 and 4 because it has no sub-headings, unlike
                // the quarter blocks. Its text lists the levels of row label used in column A
                // below, from national strategy down to activity.
                var rng = worksheet.Range("A3:A4");
                rng.Merge();
                rng.Value = "ยุทธศาสตร์ชาติ - แผนแม่บทภายใต้ยุทธศาสตร์ชาติ - แผนย่อยของแผนแม่บทฯ ยุทธศาสตร์จัดสรร - แผนงาน - เป้าประสงค์เชิงยุทธศาสตร์ เป้าหมายการให้บริการกระทรวง - เป้าหมายการให้บริการหน่วยงาน ผลผลิต/โครงการ - กิจกรรม";
                rng.Style.Alignment.WrapText = true;
                // Both heading rows get height 50 so the long wrapped text in the merged A3:A4
                // cell has room to show on several lines instead of being cut off at the default
                // row height.
                worksheet.Row(3).Height = 50;
                worksheet.Row(4).Height = 50;
                worksheet.Cell("A3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("A3").Style.Font.FontSize = 15;
                worksheet.Range("A3:A4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("A3:A4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                // A medium outline frames each merged heading block. Data rows later use the same
                // medium weight, so the grid looks uniform from header to last row.
                worksheet.Range("A3:A4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("A3:A4").Style.Alignment.WrapText = true;
                // The light gray 217,217,217 fill marks heading cells. The grand-total row later
                // uses a darker 166,166,166 to stand apart from it.
                worksheet.Range("A3:A4").Merge().Style.Fill.BackgroundColor = XLColor.FromArgb(217, 217, 217);

                // The column B heading means unit of count and also spans both heading rows. Data
                // rows fill this column from each item's budget_unit_name.
                worksheet.Range("B3:B4").Merge().Value = "หน่วยนับ";
                worksheet.Cell("B3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B3").Style.Font.FontSize = 15;
                worksheet.Range("B3:B4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("B3:B4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                worksheet.Range("B3:B4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("B3:B4").Style.Alignment.WrapText = true;
                worksheet.Range("B3:B4").Merge().Style.Fill.BackgroundColor = XLColor.FromArgb(217, 217, 217);


                // C3:E3 is the whole-year block, captioned as the grand total. Each of the five
                // three-column blocks (C–E, F–H, I–K, L–N, O–Q) follows one pattern: a merged
                // row-3 caption over three row-4 sub-headings.
                worksheet.Range("C3:E3").Merge().Value = "รวมทั้งสิ้น";
                worksheet.Cell("C3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C3").Style.Font.FontSize = 15;
                worksheet.Range("C3:E3").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("C3:E3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                worksheet.Range("C3:E3").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("C3:E3").Style.Alignment.WrapText = true;
                worksheet.Range("C3:E3").Merge().Style.Fill.BackgroundColor = XLColor.FromArgb(217, 217, 217);

                // The quarter 1 block covers October to December in columns F–H. The quarters run
                // in fiscal order starting in October, so the blocks that follow are
                // January–March, April–June and July–September.
                worksheet.Range("F3:H3").Merge().Value = "ไตรมาส 1 ( ต.ค.- ธ.ค.)";
                worksheet.Cell("F3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("F3").Style.Font.FontSize = 15;
                worksheet.Range("F3:H3").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("F3:H3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                worksheet.Range("F3:H3").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("F3:H3").Style.Alignment.WrapText = true;
                worksheet.Range("F3:H3").Merge().Style.Fill.BackgroundColor = XLColor.FromArgb(217, 217, 217);

                // The quarter 2 block covers columns I–K and is styled exactly like the quarter 1
                // block, so all five blocks look identical apart from their caption.
                worksheet.Range("I3:K3").Merge().Value = "ไตรมาส 2 ( ม.ค.- มี.ค.)";
                worksheet.Cell("I3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("I3").Style.Font.FontSize = 15;
                worksheet.Range("I3:K3").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("I3:K3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                worksheet.Range("I3:K3").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("I3:K3").Style.Alignment.WrapText = true;
                worksheet.Range("I3:K3").Merge().Style.Fill.BackgroundColor = XLColor.FromArgb(217, 217, 217);

                // The quarter 3 block covers columns L–N. Column N here is the result column,
                // separate from the N2 unit note above it.
                worksheet.Range("L3:N3").Merge().Value = "ไตรมาส 3 ( เม.ย.- มิ.ย.)";
                worksheet.Cell("L3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("L3").Style.Font.FontSize = 15;
                worksheet.Range("L3:N3").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("L3:N3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                worksheet.Range("L3:N3").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("L3:N3").Style.Alignment.WrapText = true;
                worksheet.Range("L3:N3").Merge().Style.Fill.BackgroundColor = XLColor.FromArgb(217, 217, 217);

                // The quarter 4 block covers O–Q, which ends at column 17, the last column that
                // every data row writes to and frames.
                worksheet.Range("O3:Q3").Merge().Value = "ไตรมาส 4 ( ก.ค.- ก.ย.)";
                worksheet.Cell("O3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Cell("O3").Style.Font.FontSize = 15;
                worksheet.Range("O3:Q3").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("O3:Q3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                worksheet.Range("O3:Q3").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("O3:Q3").Style.Alignment.WrapText = true;
                worksheet.Range("O3:Q3").Merge().Style.Fill.BackgroundColor = XLColor.FromArgb(217, 217, 217);

                // Under each block, row 4 repeats the same triple: plan at the act stage, plan at
                // the management stage, and result. Data fields map onto them by suffix, with _1
                // under the first, _2 under the second and _3 under the third.
                worksheet.Cell("C4").Value = "แผน(ขั้น พ.ร.บ.)";
                worksheet.Cell("D4").Value = "แผน(ขั้น บริหาร)";
                worksheet.Cell("E4").Value = "ผล";

                worksheet.Cell("F4").Value = "แผน(ขั้น พ.ร.บ.)";
                worksheet.Cell("G4").Value = "แผน(ขั้น บริหาร)";
                worksheet.Cell("H4").Value = "ผล";

                worksheet.Cell("I4").Value = "แผน(ขั้น พ.ร.บ.)";
                worksheet.Cell("J4").Value = "แผน(ขั้น บริหาร)";
                worksheet.Cell("K4").Value = "ผล";

                worksheet.Cell("L4").Value = "แผน(ขั้น พ.ร.บ.)";
                worksheet.Cell("M4").Value = "แผน(ขั้น บริหาร)";
                worksheet.Cell("N4").Value = "ผล";

                worksheet.Cell("O4").Value = "แผน(ขั้น พ.ร.บ.)";
                worksheet.Cell("P4").Value = "แผน(ขั้น บริหาร)";
                worksheet.Cell("Q4").Value = "ผล";
                // One range-wide style covers C4:Q4 because none of these fifteen cells is merged.
                // This replaces the per-cell font setup used for the merged captions above.
                worksheet.Range("C4:Q4").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                worksheet.Range("C4:Q4").Style.Font.FontSize = 15;
                worksheet.Range("C4:Q4").Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                worksheet.Range("C4:Q4").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                worksheet.Range("C4:Q4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                // RightBorder set through a range style applies to each cell, so this draws a
                // vertical line after every sub-heading. OutsideBorder frames only the outer edge
                // of the range.
                worksheet.Range("C4:Q4").Style.Border.RightBorder = XLBorderStyleValues.Medium;
                worksheet.Range("C4:Q4").Style.Alignment.WrapText = true;
                worksheet.Range("C4:Q4").Style.Fill.BackgroundColor = XLColor.FromArgb(217, 217, 217);


                // These outlines are set again after the row-4 styling, so the medium outline of
                // the A, B and C–E heading blocks is restated where their edges meet the row-4
                // cells.
                worksheet.Range("A3:A4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("B3:B4").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                worksheet.Range("C3:E3").Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                // Column A is widest because it carries the long wrapped names. B holds the unit,
                // and columns 3 to 17 (C–Q) get equal widths for the fifteen figures.
                worksheet.Column(1).Width = 45;
                worksheet.Column(2).Width = 25;
                worksheet.Column(3).Width = 20;
                worksheet.Column(4).Width = 20;
                worksheet.Column(5).Width = 20;
                worksheet.Column(6).Width = 20;
                worksheet.Column(7).Width = 20;
                worksheet.Column(8).Width = 20;
                worksheet.Column(9).Width = 20;
                worksheet.Column(10).Width = 20;
                worksheet.Column(11).Width = 20;
                worksheet.Column(12).Width = 20;
                worksheet.Column(13).Width = 20;
                worksheet.Column(14).Width = 20;
                worksheet.Column(15).Width = 20;
                worksheet.Column(16).Width = 20;
                worksheet.Column(17).Width = 20;

                // Data rows start at 6 because rows 1–4 are the header and row 5 is kept for the
                // section label written below. Every section writes at row and then increments it,
                // so after each loop row points at the first empty line.
                int row = 6;

            //แสดงผล
            if (budgetManagePlan != null)
            {
            // The row-5 label reads "expected results and benefits". It is written only when a
            // body is present, so with a null body the sheet ends at row 4.
            worksheet.Cell(5, 1).Value = "ผลสัมฤทธิ์และประโยชน์ที่คาดว่าจะได้รับ";
            // Justify spreads each wrapped line of a long name across the 45-wide column A. The
            // same alignment is used for names in every later section.
            worksheet.Cell(5, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
            worksheet.Cell(5, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell(5, 1).Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell(5, 1).Style.Font.FontSize = 14;
            worksheet.Cell(5, 1).Style.Alignment.WrapText = true;
            worksheet.Cell(5, 1).Style.Font.SetUnderline(XLFontUnderlineValues.Single);

            // Frames A5:Q5 with an outer border and a right border on each cell. This is the same
            // framing every later row gets, so the column lines stay continuous down the sheet.
            var rangeRow4 = worksheet.Range(worksheet.Cell(5, 1), worksheet.Cell(5, 17));
            rangeRow4.Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
            rangeRow4.Style.Border.RightBorder = XLBorderStyleValues.Medium;

            // Each overall indicator takes two rows: a label row, then a figures row. A null list
            // is swapped for an empty one, so the loop just runs zero times. For example, two
            // indicators fill rows 6–9 and the grand total lands on row 10.
            foreach (var overallIndicator in budgetManagePlan.OverallIndicatorsDetails ?? new List<overall_indicators_detail>())
            {
                // The label row holds only the prefixed name in A. Columns B–Q are left empty but
                // are still framed below, so the row keeps the grid.
                worksheet.Cell(row, 1).Value = "ผลสัมฤทธิ์: " + overallIndicator.indicators_name;
                worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell(row, 1).Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell(row, 1).Style.Font.FontSize = 14;

                var rangeRow = worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17));
                rangeRow.Style.Alignment.WrapText = true;
                rangeRow.Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                rangeRow.Style.Border.RightBorder = XLBorderStyleValues.Medium;
                // Moves to the second row for the same indicator before its figures are written.
                row++;

                // This row repeats the indicator name with the overall-indicator prefix and
                // carries the unit and the fifteen figures.
                worksheet.Cell(row, 1).Value = "ตัวชี้วัดภาพรวม: " + overallIndicator.indicators_name;
                worksheet.Cell(row, 2).Value = overallIndicator.budget_unit_name;
                // Each nullable figure falls back to 0, so a missing value shows as zero instead
                // of blank. Columns follow a fixed rule: total_k goes to column 2+k, and
                // quarter_q_k goes to column 3+3q+(k−1). For example, quarter_2_3 lands in 3+6+2 =
                // 11, column K, the result column under quarter 2.
                worksheet.Cell(row, 3).Value = overallIndicator.total_1 ?? 0;
                worksheet.Cell(row, 4).Value = overallIndicator.total_2 ?? 0;
                worksheet.Cell(row, 5).Value = overallIndicator.total_3 ?? 0;
                worksheet.Cell(row, 6).Value = overallIndicator.quarter_1_1 ?? 0;
                worksheet.Cell(row, 7).Value = overallIndicator.quarter_1_2 ?? 0;
                worksheet.Cell(row, 8).Value = overallIndicator.quarter_1_3 ?? 0;
                worksheet.Cell(row, 9).Value = overallIndicator.quarter_2_1 ?? 0;
                worksheet.Cell(row, 10).Value = overallIndicator.quarter_2_2 ?? 0;
                worksheet.Cell(row, 11).Value = overallIndicator.quarter_2_3 ?? 0;
                worksheet.Cell(row, 12).Value = overallIndicator.quarter_3_1 ?? 0;
                worksheet.Cell(row, 13).Value = overallIndicator.quarter_3_2 ?? 0;
                worksheet.Cell(row, 14).Value = overallIndicator.quarter_3_3 ?? 0;
                worksheet.Cell(row, 15).Value = overallIndicator.quarter_4_1 ?? 0;
                worksheet.Cell(row, 16).Value = overallIndicator.quarter_4_2 ?? 0;
                worksheet.Cell(row, 17).Value = overallIndicator.quarter_4_3 ?? 0;

                worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                // The unit in B is left-aligned like text, while the figures in C–Q are
                // right-aligned so their decimal places line up down each column.
                worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                // Vertical centring for B–Q matches column A, so figures stay level with a name
                // that wraps onto several lines.
                worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                // This format shows four decimals with thousands separators, for example
                // 1234567.8912 is shown as 1,234,567.8912. The stored cell value keeps its full
                // precision.
                worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";


                // Advances past the figures row, so the next indicator, or the grand total after
                // the last one, starts on a fresh line.
                row++;
            }

            //รวม
            worksheet.Cell(row, 1).Value = "รวมเงินงบประมาณทั้งสิ้น";
            // The grand-total row follows the overall indicators directly. Its figures come from
            // the model's *_all fields and are not computed from the rows written above, so they
            // show whatever the caller sent.
            worksheet.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
            // The darker gray fill across the whole row sets the grand total apart from the
            // lighter header and the tinted strategy rows that follow.
            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Fill.BackgroundColor = XLColor.FromArgb(166, 166, 166);
            // The format is a cell style independent of the value, so setting it before the values
            // are written still gives the four-decimal display used on every figure row.
            worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";
            // Uses the same column rule as the detail rows: total_all_k goes to column 2+k and
            // quarter_all_q_k to column 3+3q+(k−1). A null field is written as 0.
            worksheet.Cell(row, 3).Value = budgetManagePlan.total_all_1 ?? 0;
            worksheet.Cell(row, 4).Value = budgetManagePlan.total_all_2 ?? 0;
            worksheet.Cell(row, 5).Value = budgetManagePlan.total_all_3 ?? 0;
            worksheet.Cell(row, 6).Value = budgetManagePlan.quarter_all_1_1 ?? 0;
            worksheet.Cell(row, 7).Value = budgetManagePlan.quarter_all_1_2 ?? 0;
            worksheet.Cell(row, 8).Value = budgetManagePlan.quarter_all_1_3 ?? 0;
            worksheet.Cell(row, 9).Value = budgetManagePlan.quarter_all_2_1 ?? 0;
            worksheet.Cell(row, 10).Value = budgetManagePlan.quarter_all_2_2 ?? 0;
            worksheet.Cell(row, 11).Value = budgetManagePlan.quarter_all_2_3 ?? 0;
            worksheet.Cell(row, 12).Value = budgetManagePlan.quarter_all_3_1 ?? 0;
            worksheet.Cell(row, 13).Value = budgetManagePlan.quarter_all_3_2 ?? 0;
            worksheet.Cell(row, 14).Value = budgetManagePlan.quarter_all_3_3 ?? 0;
            worksheet.Cell(row, 15).Value = budgetManagePlan.quarter_all_4_1 ?? 0;
            worksheet.Cell(row, 16).Value = budgetManagePlan.quarter_all_4_2 ?? 0;
            worksheet.Cell(row, 17).Value = budgetManagePlan.quarter_all_4_3 ?? 0;


            
            worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Bold is applied across A–Q, so both the caption and all fifteen totals stand out
            // from the detail rows.
            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

            worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

            worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

            worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;
            worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";

            // After the total, row points at the first line of the per-project blocks.
            row++;

            //แผนถึงตัวแผน
            foreach (var outputPorject in budgetManagePlan.OutputProjectLists ?? new List<output_project_list>())
            {
                // Both counters restart at 1 for each output project list, so activity and
                // spending numbering is per project. For example, a project with three activities
                // shows 1–3, and the next project starts again at 1. Each project block runs in a
                // fixed order: strategy, allocation, output, target, section 1 and section 2.
                int index_activity = 1;
                int index_spending = 1;

                // แผนยุทธศาสตร์ชาติ 
                foreach (var Strategy in outputPorject.StrategyDetails ?? new List<strategy_detail>())
                {
                    // Strategy rows show the name, unit and fifteen figures, with each null figure
                    // written as 0, the same as the overall indicator rows.
                    worksheet.Cell(row, 1).Value = Strategy.strategy_name;
                    worksheet.Cell(row, 2).Value = Strategy.budget_unit_name;
                    worksheet.Cell(row, 3).Value = Strategy.total_1 ?? 0;
                    worksheet.Cell(row, 4).Value = Strategy.total_2 ?? 0;
                    worksheet.Cell(row, 5).Value = Strategy.total_3 ?? 0;
                    worksheet.Cell(row, 6).Value = Strategy.quarter_1_1 ?? 0;
                    worksheet.Cell(row, 7).Value = Strategy.quarter_1_2 ?? 0;
                    worksheet.Cell(row, 8).Value = Strategy.quarter_1_3 ?? 0;
                    worksheet.Cell(row, 9).Value = Strategy.quarter_2_1 ?? 0;
                    worksheet.Cell(row, 10).Value = Strategy.quarter_2_2 ?? 0;
                    worksheet.Cell(row, 11).Value = Strategy.quarter_2_3 ?? 0;
                    worksheet.Cell(row, 12).Value = Strategy.quarter_3_1 ?? 0;
                    worksheet.Cell(row, 13).Value = Strategy.quarter_3_2 ?? 0;
                    worksheet.Cell(row, 14).Value = Strategy.quarter_3_3 ?? 0;
                    worksheet.Cell(row, 15).Value = Strategy.quarter_4_1 ?? 0;
                    worksheet.Cell(row, 16).Value = Strategy.quarter_4_2 ?? 0;
                    worksheet.Cell(row, 17).Value = Strategy.quarter_4_3 ?? 0;

                    // This styling block is repeated for each row kind below: justified name,
                    // left-aligned unit, right-aligned figures, wrapping, medium framing and the
                    // four-decimal format.
                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                    worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";

                    // The light blue tint 220,230,241 marks strategy rows. Allocation rows use
                    // 218,238,243 and output rows have no fill, so the level of each row is
                    // visible from its colour alone.
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Fill.BackgroundColor = XLColor.FromArgb(220, 230, 241);

                    row++;
                }

                // แผนบูรณ
                foreach (var allocatio_Strategy in outputPorject.AllocationStrategyDetails ?? new List<allocation_strategy_detail>())
                {
                    // Allocation strategy rows come right after all of the project's strategy rows
                    // and follow the same null-to-zero rule for figures.
                    worksheet.Cell(row, 1).Value = allocatio_Strategy.allocation_strategy_name;
                    worksheet.Cell(row, 2).Value = allocatio_Strategy.budget_unit_name;
                    worksheet.Cell(row, 3).Value = allocatio_Strategy.total_1 ?? 0;
                    worksheet.Cell(row, 4).Value = allocatio_Strategy.total_2 ?? 0;
                    worksheet.Cell(row, 5).Value = allocatio_Strategy.total_3 ?? 0;
                    worksheet.Cell(row, 6).Value = allocatio_Strategy.quarter_1_1 ?? 0;
                    worksheet.Cell(row, 7).Value = allocatio_Strategy.quarter_1_2 ?? 0;
                    worksheet.Cell(row, 8).Value = allocatio_Strategy.quarter_1_3 ?? 0;
                    worksheet.Cell(row, 9).Value = allocatio_Strategy.quarter_2_1 ?? 0;
                    worksheet.Cell(row, 10).Value = allocatio_Strategy.quarter_2_2 ?? 0;
                    worksheet.Cell(row, 11).Value = allocatio_Strategy.quarter_2_3 ?? 0;
                    worksheet.Cell(row, 12).Value = allocatio_Strategy.quarter_3_1 ?? 0;
                    worksheet.Cell(row, 13).Value = allocatio_Strategy.quarter_3_2 ?? 0;
                    worksheet.Cell(row, 14).Value = allocatio_Strategy.quarter_3_3 ?? 0;
                    worksheet.Cell(row, 15).Value = allocatio_Strategy.quarter_4_1 ?? 0;
                    worksheet.Cell(row, 16).Value = allocatio_Strategy.quarter_4_2 ?? 0;
                    worksheet.Cell(row, 17).Value = allocatio_Strategy.quarter_4_3 ?? 0;

                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                    worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";

                    // This tint differs from the strategy rows above by only a few units per
                    // channel, so the two bands read as related but distinct levels.
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Fill.BackgroundColor = XLColor.FromArgb(218, 238, 243);

                    row++;
                }

                // แผนผลผลิต/โครงการ
                foreach (var outputPorjec in outputPorject.OutputProjectDetails ?? new List<output_project_detail>())
                {

                    // Output or project rows come next, with no fill, and still substitute 0 for
                    // null figures.
                    worksheet.Cell(row, 1).Value = outputPorjec.output_project_name;
                    worksheet.Cell(row, 2).Value = outputPorjec.budget_unit_name;
                    worksheet.Cell(row, 3).Value = outputPorjec.total_1 ?? 0;
                    worksheet.Cell(row, 4).Value = outputPorjec.total_2 ?? 0;
                    worksheet.Cell(row, 5).Value = outputPorjec.total_3 ?? 0;
                    worksheet.Cell(row, 6).Value = outputPorjec.quarter_1_1 ?? 0;
                    worksheet.Cell(row, 7).Value = outputPorjec.quarter_1_2 ?? 0;
                    worksheet.Cell(row, 8).Value = outputPorjec.quarter_1_3 ?? 0;
                    worksheet.Cell(row, 9).Value = outputPorjec.quarter_2_1 ?? 0;
                    worksheet.Cell(row, 10).Value = outputPorjec.quarter_2_2 ?? 0;
                    worksheet.Cell(row, 11).Value = outputPorjec.quarter_2_3 ?? 0;
                    worksheet.Cell(row, 12).Value = outputPorjec.quarter_3_1 ?? 0;
                    worksheet.Cell(row, 13).Value = outputPorjec.quarter_3_2 ?? 0;
                    worksheet.Cell(row, 14).Value = outputPorjec.quarter_3_3 ?? 0;
                    worksheet.Cell(row, 15).Value = outputPorjec.quarter_4_1 ?? 0;
                    worksheet.Cell(row, 16).Value = outputPorjec.quarter_4_2 ?? 0;
                    worksheet.Cell(row, 17).Value = outputPorjec.quarter_4_3 ?? 0;

                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                    worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";
                    row++;
                }

                //เป้าหมาย
                foreach (var indicators_list in outputPorject.Indicators_list ?? new List<indicators_list>())
                {

                    // Target rows follow. From this section on, figures are written as given,
                    // without the ?? 0 substitution used in the sections above.
                    worksheet.Cell(row, 1).Value = indicators_list.indicators_list_name;
                    worksheet.Cell(row, 2).Value = indicators_list.budget_unit_name;
                    worksheet.Cell(row, 3).Value = indicators_list.total_1;
                    worksheet.Cell(row, 4).Value = indicators_list.total_2;
                    worksheet.Cell(row, 5).Value = indicators_list.total_3;
                    worksheet.Cell(row, 6).Value = indicators_list.quarter_1_1;
                    worksheet.Cell(row, 7).Value = indicators_list.quarter_1_2;
                    worksheet.Cell(row, 8).Value = indicators_list.quarter_1_3;
                    worksheet.Cell(row, 9).Value = indicators_list.quarter_2_1;
                    worksheet.Cell(row, 10).Value = indicators_list.quarter_2_2;
                    worksheet.Cell(row, 11).Value = indicators_list.quarter_2_3;
                    worksheet.Cell(row, 12).Value = indicators_list.quarter_3_1;
                    worksheet.Cell(row, 13).Value = indicators_list.quarter_3_2;
                    worksheet.Cell(row, 14).Value = indicators_list.quarter_3_3;
                    worksheet.Cell(row, 15).Value = indicators_list.quarter_4_1;
                    worksheet.Cell(row, 16).Value = indicators_list.quarter_4_2;
                    worksheet.Cell(row, 17).Value = indicators_list.quarter_4_3;

                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                    worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";
                    row++;
                }

                //ตัวชี้วัด กิจกรรม
                //ตัวชี้วัด
                if ((outputPorject.IndicatorPlans != null && outputPorject.IndicatorPlans.Any()) || (outputPorject.BudgetActivities != null && outputPorject.BudgetActivities.Any()))
                {
                    // The section 1 heading (operational plan) is written when either the
                    // indicator plans or the activities list exist and are non-empty. Each check
                    // tests for null before calling Any, so a null list and an empty list are
                    // treated alike.
                    worksheet.Cell(row, 1).Value = "1.แผนการปฎิบัติงาน";
                    worksheet.Cell(row, 1).Style.Font.Bold = true;
                    worksheet.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                    // The mid blue 171,204,239 is used only for the two numbered section headings,
                    // 1 and 2, marking where each project's plan detail begins.
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Fill.BackgroundColor = XLColor.FromArgb(171, 204, 239);
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;
                    row++;

                    // The 1.1 indicator subheading sits inside the same if block as the section
                    // heading. It therefore appears whenever section 1 does, including for a
                    // project that has activities but no indicator plans.
                    worksheet.Cell(row, 1).Value = "1.1 ตัวชี้วัด :";
                    worksheet.Cell(row, 1).Style.Font.Bold = true;
                    worksheet.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;
                    // Gainsboro is shared by all three subheadings (1.1, 1.2 and 2.1), setting
                    // them apart from the blue section headings.
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                    row++;
                }

                // Indicator plan rows carry no number prefix. A null list is swapped for an empty
                // one, so this loop adds nothing when only activities exist.
                foreach (var indicatiorPlan in outputPorject.IndicatorPlans ?? new List<indicator_plan>())
                {

                    worksheet.Cell(row, 1).Value = indicatiorPlan.indicator_plan_name;
                    worksheet.Cell(row, 2).Value = indicatiorPlan.budget_unit_name;
                    worksheet.Cell(row, 3).Value = indicatiorPlan.total_1;
                    worksheet.Cell(row, 4).Value = indicatiorPlan.total_2;
                    worksheet.Cell(row, 5).Value = indicatiorPlan.total_3;
                    worksheet.Cell(row, 6).Value = indicatiorPlan.quarter_1_1;
                    worksheet.Cell(row, 7).Value = indicatiorPlan.quarter_1_2;
                    worksheet.Cell(row, 8).Value = indicatiorPlan.quarter_1_3;
                    worksheet.Cell(row, 9).Value = indicatiorPlan.quarter_2_1;
                    worksheet.Cell(row, 10).Value = indicatiorPlan.quarter_2_2;
                    worksheet.Cell(row, 11).Value = indicatiorPlan.quarter_2_3;
                    worksheet.Cell(row, 12).Value = indicatiorPlan.quarter_3_1;
                    worksheet.Cell(row, 13).Value = indicatiorPlan.quarter_3_2;
                    worksheet.Cell(row, 14).Value = indicatiorPlan.quarter_3_3;
                    worksheet.Cell(row, 15).Value = indicatiorPlan.quarter_4_1;
                    worksheet.Cell(row, 16).Value = indicatiorPlan.quarter_4_2;
                    worksheet.Cell(row, 17).Value = indicatiorPlan.quarter_4_3;

                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                    worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";
                    row++;
                }
                //กิจกรรม
                if (outputPorject.BudgetActivities != null && outputPorject.BudgetActivities.Any())
                {
                    // The 1.2 main-activity subheading has its own check, unlike 1.1. It appears
                    // only when at least one activity exists, directly before the first activity
                    // row.
                    worksheet.Cell(row, 1).Value = "1.2. กิจกรรมหลัก :";
                    worksheet.Cell(row, 1).Style.Font.Bold = true;
                    worksheet.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                    row++;
                }
                foreach (var budget_Activitie in outputPorject.BudgetActivities ?? new List<budget_activitie>())
                {

                    // Each activity is labelled with the Thai word for activity, its number and
                    // its name, and the label is bold. The counter rises right after use, so the
                    // next activity gets the next number within this project.
                    worksheet.Cell(row, 1).Value = $"กิจกรรม {index_activity}: {budget_Activitie.budget_activitie_name}";
                    worksheet.Cell(row, 1).Style.Font.Bold = true;
                    index_activity++;
                    // From here the activity row fills B–Q in the same layout as every other
                    // section, with figures written as given.
                    worksheet.Cell(row, 2).Value = budget_Activitie.budget_unit_name;
                    worksheet.Cell(row, 3).Value = budget_Activitie.total_1;
                    worksheet.Cell(row, 4).Value = budget_Activitie.total_2;
                    worksheet.Cell(row, 5).Value = budget_Activitie.total_3;
                    worksheet.Cell(row, 6).Value = budget_Activitie.quarter_1_1;
                    worksheet.Cell(row, 7).Value = budget_Activitie.quarter_1_2;
                    worksheet.Cell(row, 8).Value = budget_Activitie.quarter_1_3;
                    worksheet.Cell(row, 9).Value = budget_Activitie.quarter_2_1;
                    worksheet.Cell(row, 10).Value = budget_Activitie.quarter_2_2;
                    worksheet.Cell(row, 11).Value = budget_Activitie.quarter_2_3;
                    worksheet.Cell(row, 12).Value = budget_Activitie.quarter_3_1;
                    worksheet.Cell(row, 13).Value = budget_Activitie.quarter_3_2;
                    worksheet.Cell(row, 14).Value = budget_Activitie.quarter_3_3;
                    worksheet.Cell(row, 15).Value = budget_Activitie.quarter_4_1;
                    worksheet.Cell(row, 16).Value = budget_Activitie.quarter_4_2;
                    worksheet.Cell(row, 17).Value = budget_Activitie.quarter_4_3;

                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                    worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";
                    row++;
                }


                //งบประมาณ
                if (outputPorject.BudgetSpendingPlans != null && outputPorject.BudgetSpendingPlans.Any())
                {
                    // The section 2 heading (budget spending plan) is written only when the
                    // project has at least one spending plan.
                    worksheet.Cell(row, 1).Value = "2.แผนการใช้จ่ายงบประมาณ";
                    worksheet.Cell(row, 1).Style.Font.Bold = true;
                    worksheet.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Fill.BackgroundColor = XLColor.FromArgb(171, 204, 239);
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;
                    row++;
                }

                // The same test is repeated for the 2.1 budget subheading. Nothing between the two
                // blocks changes the list, so heading and subheading always appear together and in
                // this order.
                if (outputPorject.BudgetSpendingPlans != null && outputPorject.BudgetSpendingPlans.Any())
                {
                    worksheet.Cell(row, 1).Value = "2.1 งบประมาณ :";
                    worksheet.Cell(row, 1).Style.Font.Bold = true;
                    worksheet.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Left);
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                    row++;
                }

                // Each spending plan row is labelled "n. name" and followed at once by its own
                // sub-items. Numbering counts only top-level plans. For example, plan A with two
                // sub-items and plan B with none give the rows "1. A", sub, sub, "2. B".
                foreach (var budgetSpending in outputPorject.BudgetSpendingPlans ?? new List<budget_spending_plan>())
                { 
                    worksheet.Cell(row, 1).Value = $"{index_spending}. {budgetSpending.budget_spending_plan_name}";
                    index_spending++;
                    worksheet.Cell(row, 2).Value = budgetSpending.budget_unit_name;
                    worksheet.Cell(row, 3).Value = budgetSpending.total_1;
                    worksheet.Cell(row, 4).Value = budgetSpending.total_2;
                    worksheet.Cell(row, 5).Value = budgetSpending.total_3;
                    worksheet.Cell(row, 6).Value = budgetSpending.quarter_1_1;
                    worksheet.Cell(row, 7).Value = budgetSpending.quarter_1_2;
                    worksheet.Cell(row, 8).Value = budgetSpending.quarter_1_3;
                    worksheet.Cell(row, 9).Value = budgetSpending.quarter_2_1;
                    worksheet.Cell(row, 10).Value = budgetSpending.quarter_2_2;
                    worksheet.Cell(row, 11).Value = budgetSpending.quarter_2_3;
                    worksheet.Cell(row, 12).Value = budgetSpending.quarter_3_1;
                    worksheet.Cell(row, 13).Value = budgetSpending.quarter_3_2;
                    worksheet.Cell(row, 14).Value = budgetSpending.quarter_3_3;
                    worksheet.Cell(row, 15).Value = budgetSpending.quarter_4_1;
                    worksheet.Cell(row, 16).Value = budgetSpending.quarter_4_2;
                    worksheet.Cell(row, 17).Value = budgetSpending.quarter_4_3;

                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                    worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                    worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                    worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";
                    // The counter advances before the nested loop, so each plan's sub-items start
                    // on the line below the plan they belong to.
                    row++;
                    //เจาะลึก 
                    foreach (var subbudgetSpending in budgetSpending.SubBudgetSpending ?? new List<sub_budget_spending_plan>())
                    {

                        // Sub-item rows have no number prefix and no bold. The nested loop
                        // advances the same shared counter, so the next top-level plan follows the
                        // last sub-item with no gap.
                        worksheet.Cell(row, 1).Value = subbudgetSpending.sub_budget_spending_plan_name;
                        worksheet.Cell(row, 2).Value = subbudgetSpending.budget_unit_name;
                        worksheet.Cell(row, 3).Value = subbudgetSpending.total_1;
                        worksheet.Cell(row, 4).Value = subbudgetSpending.total_2;
                        worksheet.Cell(row, 5).Value = subbudgetSpending.total_3;
                        worksheet.Cell(row, 6).Value = subbudgetSpending.quarter_1_1;
                        worksheet.Cell(row, 7).Value = subbudgetSpending.quarter_1_2;
                        worksheet.Cell(row, 8).Value = subbudgetSpending.quarter_1_3;
                        worksheet.Cell(row, 9).Value = subbudgetSpending.quarter_2_1;
                        worksheet.Cell(row, 10).Value = subbudgetSpending.quarter_2_2;
                        worksheet.Cell(row, 11).Value = subbudgetSpending.quarter_2_3;
                        worksheet.Cell(row, 12).Value = subbudgetSpending.quarter_3_1;
                        worksheet.Cell(row, 13).Value = subbudgetSpending.quarter_3_2;
                        worksheet.Cell(row, 14).Value = subbudgetSpending.quarter_3_3;
                        worksheet.Cell(row, 15).Value = subbudgetSpending.quarter_4_1;
                        worksheet.Cell(row, 16).Value = subbudgetSpending.quarter_4_2;
                        worksheet.Cell(row, 17).Value = subbudgetSpending.quarter_4_3;

                        worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
                        worksheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Font.FontSize = 14;

                        worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                        worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 17)).Style.Border.RightBorder = XLBorderStyleValues.Medium;

                        worksheet.Range(worksheet.Cell(row, 3), worksheet.Cell(row, 17)).Style.NumberFormat.Format = "#,##0.0000";

                        // After the last sub-item of the last plan, row points at the line where
                        // the next project's strategy rows begin.
                        row++;
                    }
                }




            }
            }

            // Saving happens on both the null and non-null paths, so even an empty body yields a
            // valid file holding just the header. The using block disposes the stream, but ToArray
            // has already copied the bytes out, so content stays valid.
            using (var stream = new MemoryStream())
                {
                    // SaveAs serializes the whole workbook, with all the styles and merges set
                    // above, into the stream in xlsx format.
                    workbook.SaveAs(stream);
                    var content = stream.ToArray();

                    // The bytes are returned with the Open XML spreadsheet content type and a Thai
                    // download file name. The File helper wraps them in a result that the client
                    // receives as an attachment.
                    return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "สงป301.xlsx");
                }
        }
    }
}
