/*
 * Builds an Excel summary of budget requests across plans with ClosedXML and returns it as an
 * .xlsx download from one POST action. The posted request_summary supplies a budget year, a list
 * of plans that become value columns, and a three-level tree of rows (data_1, each item's data_2,
 * and each data_2 entry's data_3), written top to bottom in that nesting order. Rows 1 and 2 hold
 * titles, rows 3 to 5 hold the plan headers and totals, and data starts at row 6. A shared row
 * counter moves down by one after every data row written. The number of plans picks the layout:
 * one plan puts every value in column B, while more than one spreads values across columns B
 * onward by list position.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using ClosedXML.Excel;
using System.IO;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Swashbuckle.AspNetCore.SwaggerGen;
using Microsoft.Extensions.Configuration;
namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        /// <summary>
        /// Action behind POST reports/request_summary_all_plans/{type}, listed under the "reports"
        /// Swagger group with a Thai summary. The {type} segment is bound from the route and the
        /// request_summary model from the JSON body. The method builds one worksheet named Sheet1
        /// in memory and fills it in a fixed order: column widths, two title rows, plan headers,
        /// then data rows. It returns the workbook bytes as a file result, so callers get a
        /// spreadsheet rather than JSON. The body's plans count decides how much is drawn: zero
        /// plans or a null body leaves only the titles.
        /// </summary>
        [SwaggerOperation("รวมทุกแผน")]
        [HttpPost]
        [Route("reports/request_summary_all_plans/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRequestSummaryAllReport([FromRoute] string type,
                            [FromBody] Models.RoThree.request_summary requestSummary)
        {
            //create workbook (file excel).
            //เพิ่มไฟล์ excel ลงใน memory.
            var excelWorkbook = new XLWorkbook();
            //ตั้งชื่อ sheet (หน้า sheet)
            var worksheet = excelWorkbook.Worksheets.Add("Sheet1");

            // Column A is wider (45) because it holds the row labels, built from rowno plus list.
            // The plan value columns get width 20; these widths cover up to eleven plan columns in
            // the multi-plan layout before later columns fall back to the default width.
            worksheet.Column(1).Width = 45;
            worksheet.Column(2).Width = 20;
            worksheet.Column(3).Width = 20;
            worksheet.Column(4).Width = 20;
            worksheet.Column(5).Width = 20;
            worksheet.Column(6).Width = 20;
            worksheet.Column(8).Width = 20;
            worksheet.Column(9).Width = 20;
            worksheet.Column(10).Width = 20;
            worksheet.Column(11).Width = 20;
            worksheet.Column(12).Width = 20;
            // The ?. operator keeps a null body from throwing here. Concatenating a null
            // budget_year yields an empty string, so the title is still written without a year.
            // This is the only use of requestSummary that is guarded before the null check further
            // down.
            worksheet.Cell("A1").Value = "งบประมาณแผ่นดิน ปีงบประมาณ พ.ศ. " + requestSummary?.budget_year + " (คำขอ)";
            // SetBold() returns the style object, so this chain makes A1 bold and then sets its
            // font name on the same style. The same pattern is used throughout the method to set
            // bold together with a font name or size.
            worksheet.Cell("A1").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A1").Style.Font.FontSize = 10;

            // Second title row is fixed text that does not depend on the posted body. It gets the
            // same bold 10-point font as A1.
            worksheet.Cell("A2").Value = "สถาบันตัวอย่าง";
            worksheet.Cell("A2").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A2").Style.Font.FontSize = 10;

            // Column of the plan currently being written. It starts at 2 (column B) and is
            // advanced only in the multi-plan header loop, so in the single-plan layout every
            // value lands in column B.
            var col_cell = 2;
            // Fixed first plan column. It is used as the left edge of the merged year header in
            // row 3, and it never changes.
            var col_row = 2;
            // Row 3 holds the budget-year header above the plan columns.
            var coler_cell = 3;
            // Row 4 holds one plan name per plan column.
            var coler_row = 4;
            // Row 5 holds each plan's overall value, drawn from requestSummary.plans.
            var coler1_row = 5;
            // First data row, just below the three header rows. Every data row written below
            // increments it, so the rows come out in the order of the nested loops.
            var row = 6;
            int rowno = 1;
            // With a null body, nothing below runs and the file holds only the two title rows.
            // Inside this block, plans, data_1 and every nested plans, data_2 and data_3 list are
            // dereferenced without checks, so they must be non-null.
            if (requestSummary != null)
            {
                // The plan count selects the layout. A count of 1 uses the single-column branch
                // and a count above 1 uses the multi-column branch. A count of 0 matches neither,
                // so the file gets no header in rows 3 to 5 and no data rows.
                int count = requestSummary.plans.Count;
                // Single-plan layout: one value column, B, with headers in B3 to B5.
                if (count == 1)
                {
                    // Runs exactly once, because count is 1 in this branch.
                    foreach (var budget_plan in requestSummary.plans)
                    {
                        // A3:A5 is merged into one tall label cell that sits left of the three
                        // header rows. Later styles on A3 and on the range apply to this merged
                        // block.
                        worksheet.Range("A3:A5").Merge().Value = "งบรายจ่าย";
                        worksheet.Cell(coler_cell, col_cell).Value = "งบประมาณ " + requestSummary.budget_year + " (คำขอ)";
                        // The plan name goes in B4 and the plan total in B5. Both come from the
                        // single entry of requestSummary.plans.
                        worksheet.Cell(coler_row, col_cell).Value = budget_plan.budget_plan_name;
                        // GetValueOrDefault turns a missing plan value into 0, so a null value
                        // still shows as 0 rather than an empty cell. Every value cell in the
                        // method uses this same rule.
                        worksheet.Cell(coler1_row, col_cell).Value = budget_plan.value.GetValueOrDefault();

                        // style
                        worksheet.Cell(coler_row, col_cell).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(coler_row, col_cell).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(coler_row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler_row, col_cell).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler_row, col_cell).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Cell(coler_row, col_cell).Style.Font.FontSize = 10;
                        worksheet.Cell(coler_row, col_cell).Style.Alignment.WrapText = true;

                        // A3 is the anchor cell of the merged A3:A5 block. That is why its wrap,
                        // bold and font settings are made on A3 alone, while fill, alignment and
                        // border go on the whole range.
                        worksheet.Cell("A3").Style.Alignment.WrapText = true;
                        worksheet.Cell("A3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        worksheet.Cell("A3").Style.Font.FontSize = 10;
                        worksheet.Range("A3:A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        // RGB 255,153,204 is the fill used for the whole header area: the
                        // row-label block, the year header, plan names and plan totals.
                        worksheet.Range("A3:A5").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        worksheet.Range("A3:A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Range("A3:A5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler_cell, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler_cell, col_cell).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        worksheet.Cell(coler_cell, col_cell).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        worksheet.Cell(coler_cell, col_cell).Style.Font.FontSize = 10;
                        worksheet.Cell(coler_cell, col_cell).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(coler_cell, col_cell).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(coler_cell, col_cell).Style.Alignment.WrapText = true;

                        worksheet.Cell(coler_row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler_row, col_cell).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        worksheet.Cell(coler_row, col_cell).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        worksheet.Cell(coler_row, col_cell).Style.Font.FontSize = 10;
                        worksheet.Cell(coler_row, col_cell).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        // "#,#0" shows whole numbers with thousands separators. For example,
                        // 1234567 displays as 1,234,567 and a null value (written as 0) displays
                        // as 0.
                        worksheet.Cell(coler1_row, col_cell).Style.NumberFormat.SetFormat("#,#0");
                        worksheet.Cell(coler1_row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler1_row, col_cell).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        worksheet.Cell(coler1_row, col_cell).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        worksheet.Cell(coler1_row, col_cell).Style.Font.FontSize = 10;
                        worksheet.Cell(coler1_row, col_cell).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(coler1_row, col_cell).Style.Alignment.WrapText = true;
                    }
                    // Each data_1 item produces one top-level row. Its data_2 entries follow below
                    // it, and each data_2 row is followed by its own data_3 rows before the next
                    // data_2 entry.
                    foreach (var item in requestSummary.data_1)
                    {
                        // The label is rowno followed directly by list, with nothing added between
                        // them. Any separator or spacing has to already be part of one of those
                        // values.
                        worksheet.Cell(row, 1).Value = item.rowno + item.list;
                        // col_cell is never advanced in this branch, so every value of item.plans
                        // is written to column B. If the list held more than one value, only the
                        // last one would remain in the cell.
                        foreach (var plan in item.plans)
                        {
                            worksheet.Cell(row, col_cell).Value = plan.value.GetValueOrDefault();
                        }

                        worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        // Re-centres the plan total cell B5 on every data_1 item. Repeating it has
                        // no further effect after the first item.
                        worksheet.Cell(coler1_row, col_cell).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                        // RGB 204,153,255 marks top-level data_1 rows. The fill covers columns A
                        // and B, which are the only columns used in this layout.
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 153, 255);
                        worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row, col_cell).Style.NumberFormat.SetFormat("#,#0");
                        worksheet.Cell(row, 1).Style.Alignment.WrapText = true;
                        worksheet.Cell(row, 2).Style.Alignment.WrapText = true;
                        // Advancing here, before the children are written, puts the data_2 rows
                        // directly below their parent row.
                        row++;
                        // Each data_2 entry is matched against four colour and bold combinations.
                        // Because each case compares color to a different value, at most one of
                        // them writes a row.
                        foreach (var dt2 in item.data_2)
                        {
                            // Case color "1" with is_bold true writes only list without rowno. The
                            // row is centred, bold and filled with RGB 153,204,255.
                            if (dt2.color == "1" && dt2.is_bold == true)
                            {
                                worksheet.Cell(row, 1).Value = dt2.list;
                                foreach (var plan in dt2.plans)
                                {
                                    worksheet.Cell(row, col_cell).Value = plan.value.GetValueOrDefault();
                                }
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(153, 204, 255);
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cell).Style.NumberFormat.SetFormat("#,#0");
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;
                                worksheet.Cell(row, 2).Style.Alignment.WrapText = true;
                                // The row moves down only inside a matched case. A data_2 entry
                                // whose color and is_bold fit none of the four cases, such as
                                // color "1" with is_bold false, writes no row of its own. Its
                                // data_3 rows are still written below.
                                row++;
                            }

                            // Case color "2" with is_bold null also writes list without rowno. It
                            // is centred and bold with fill RGB 255,204,153, and it needs is_bold
                            // to be null, not false.
                            if (dt2.color == "2" && dt2.is_bold == null)
                            {
                                worksheet.Cell(row, 1).Value = dt2.list;
                                foreach (var plan in dt2.plans)
                                {
                                    worksheet.Cell(row, col_cell).Value = plan.value.GetValueOrDefault();
                                }
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 153);
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cell).Style.NumberFormat.SetFormat("#,#0");
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;
                                worksheet.Cell(row, 2).Style.Alignment.WrapText = true;
                                row++;
                            }

                            // Case color "3" with is_bold null adds rowno in front of list. It is
                            // centred, not bold, and filled with RGB 255,255,204.
                            if (dt2.color == "3" && dt2.is_bold == null)
                            {
                                worksheet.Cell(row, 1).Value = dt2.rowno + dt2.list;
                                foreach (var plan in dt2.plans)
                                {
                                    worksheet.Cell(row, col_cell).Value = plan.value.GetValueOrDefault();
                                }
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 255, 204);
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cell).Style.NumberFormat.SetFormat("#,#0");
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;
                                worksheet.Cell(row, 2).Style.Alignment.WrapText = true;
                                row++;
                            }

                            // Case with both color and is_bold null is the plain row. It shows
                            // rowno plus list, left-aligned, not bold and with no fill.
                            if (dt2.color == null && dt2.is_bold == null)
                            {
                                worksheet.Cell(row, 1).Value = dt2.rowno + dt2.list;
                                foreach (var plan in dt2.plans)
                                {
                                    worksheet.Cell(row, col_cell).Value = plan.value.GetValueOrDefault();
                                }
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cell).Style.NumberFormat.SetFormat("#,#0");
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;
                                worksheet.Cell(row, 2).Style.Alignment.WrapText = true;
                                row++;
                            }

                            // In the single-plan layout, every data_3 entry produces a row, and
                            // only entries with is_bold true are shown bold.
                            foreach (var dt3 in dt2.data_3)
                            {
                                {
                                    // Each data_3 row is labelled rowno plus list. Column A is
                                    // left-aligned and the value in column B is centred.
                                    worksheet.Cell(row, 1).Value = dt3.rowno + dt3.list;
                                    foreach (var plan in dt3.plans)
                                    {
                                        worksheet.Cell(row, col_cell).Value = plan.value.GetValueOrDefault();
                                    }
                                    worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    // SetBold takes the result of is_bold == true, so a null or
                                    // false is_bold gives a regular-weight row.
                                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.SetBold(dt3.is_bold == true).Font.FontName = "TH SarabunPSK";
                                    worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                    worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(row, col_cell).Style.NumberFormat.SetFormat("#,#0");
                                    worksheet.Cell(row, 1).Style.Alignment.WrapText = true;
                                    worksheet.Cell(row, 2).Style.Alignment.WrapText = true;
                                    row++;
                                }
                            }
                        }
                    }
                }

                // Multi-plan layout: one value column per plan, starting at column B. This block
                // and the single-plan one cannot both run, because count cannot equal 1 and exceed
                // 1 at the same time.
                if (count > 1)
                {
                    // Each plan is written into column col_cell, which the loop advances at its
                    // end. Plan columns therefore follow the order of requestSummary.plans.
                    foreach (var budget_plan in requestSummary.plans)
                    {
                        // The same A3:A5 merge and label are applied again on every iteration, so
                        // the result does not depend on the number of plans.
                        worksheet.Range("A3:A5").Merge().Value = "งบรายจ่าย";
                        // Row 3 is merged from column col_row across count columns. For example,
                        // three plans give columns 2 to 4, which is B3:D3, so one year header
                        // spans all plan columns.
                        worksheet.Range(worksheet.Cell(coler_cell, col_row), worksheet.Cell(coler_cell, col_row + count - 1)).Merge().Value = "งบประมาณ " + requestSummary.budget_year + " (คำขอ)";
                        // Plan name in row 4 and plan total in row 5 of this plan's column. Unlike
                        // in the single-plan layout, the plan name here is not bold.
                        worksheet.Cell(coler_row, col_cell).Value = budget_plan.budget_plan_name;
                        worksheet.Cell(coler1_row, col_cell).Value = budget_plan.value.GetValueOrDefault();

                        // style
                        worksheet.Range(worksheet.Cell(coler_cell, col_row), worksheet.Cell(coler_cell, col_row + count - 1)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // Styles for the merged year header are set on the whole range, because it
                        // covers a different number of columns for each plan count.
                        worksheet.Range(worksheet.Cell(coler_cell, col_row), worksheet.Cell(coler_cell, col_row + count - 1)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range(worksheet.Cell(coler_cell, col_row), worksheet.Cell(coler_cell, col_row + count - 1)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Range(worksheet.Cell(coler_cell, col_row), worksheet.Cell(coler_cell, col_row + count - 1)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(coler_cell, col_row), worksheet.Cell(coler_cell, col_row + count - 1)).Style.Font.FontSize = 10;
                        worksheet.Range(worksheet.Cell(coler_cell, col_row), worksheet.Cell(coler_cell, col_row + count - 1)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        worksheet.Range(worksheet.Cell(coler_cell, col_row), worksheet.Cell(coler_cell, col_row + count - 1)).Style.Alignment.WrapText = true;

                        worksheet.Cell(coler_row, col_cell).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(coler_row, col_cell).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(coler_row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler_row, col_cell).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler_row, col_cell).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Cell(coler_row, col_cell).Style.Font.FontSize = 10;
                        worksheet.Cell(coler_row, col_cell).Style.Alignment.WrapText = true;
                        worksheet.Cell(coler_row, col_cell).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                        // The row-label block gets its border and fill again here, in the same way
                        // as in the single-plan layout.
                        worksheet.Range("A3:A5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("A3").Style.Alignment.WrapText = true;
                        worksheet.Cell("A3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        worksheet.Cell("A3").Style.Font.FontSize = 10;
                        worksheet.Range("A3:A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A3:A5").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        worksheet.Range("A3:A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        worksheet.Cell(coler1_row, col_cell).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(coler1_row, col_cell).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        worksheet.Cell(coler1_row, col_cell).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        worksheet.Cell(coler1_row, col_cell).Style.Font.FontSize = 10;
                        worksheet.Cell(coler1_row, col_cell).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(coler1_row, col_cell).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(coler1_row, col_cell).Style.NumberFormat.SetFormat("#,#0");

                        // row is still 6 at this point, so this only pre-centres the first data
                        // row's cell in this plan column. Data rows set their own alignment when
                        // they are written.
                        worksheet.Cell(row, col_cell).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(coler1_row, col_cell).Style.Alignment.WrapText = true;
                        // The cell at row 3 in this column lies inside the merged year header.
                        // Setting wrap on it has no visible effect apart from the merged range's
                        // own settings.
                        worksheet.Cell(coler_cell, col_cell).Style.Alignment.WrapText = true;

                        // Moves to the next plan column. With three plans, col_cell goes 2, 3, 4
                        // and ends at 5, which the data loops below do not use.
                        col_cell = col_cell + 1;
                    }
                    // Data rows for the multi-plan layout. Here the values are spread across plan
                    // columns instead of all being written to column B.
                    foreach (var item in requestSummary.data_1)
                    {
                        // col_cut tracks the value column inside a row and restarts at column B
                        // for each data_1 item.
                        var col_cut = 2;

                        worksheet.Cell(row, 1).Value = item.rowno + item.list;
                        worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                        worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 153, 255);
                        worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(row, 1).Style.Alignment.WrapText = true;
                        worksheet.Cell(row, 2).Style.Alignment.WrapText = true;

                        // Values are placed by position: the first entry of item.plans goes under
                        // the first plan header, the second under the second, and so on. Plan
                        // names are not matched. A row with more entries than there are plans runs
                        // past the headers, and a row with fewer leaves cells blank.
                        foreach (var row1 in item.plans)
                        {
                            worksheet.Cell(row, col_cut).Value = row1.value.GetValueOrDefault();
                            worksheet.Cell(row, col_cut).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, col_cut).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 153, 255);
                            worksheet.Cell(row, col_cut).Style.Font.FontName = "TH SarabunPSK";
                            worksheet.Cell(row, col_cut).Style.Font.SetBold().Font.FontSize = 10;
                            worksheet.Cell(row, col_cut).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            worksheet.Cell(row, col_cut).Style.NumberFormat.SetFormat("#,#0");
                            worksheet.Cell(row, col_cut).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            // col_row is fixed at 2, so this sets wrap on column B of the row on
                            // each pass of the loop.
                            worksheet.Cell(row, col_row).Style.Alignment.WrapText = true;
                            col_cut++;
                        }
                        // Moves below the top-level row so its data_2 children follow directly
                        // under it.
                        row++;

                        // Same four mutually exclusive colour and bold cases as the single-plan
                        // layout. Here too all data_3 entries are written, none of them bold.
                        foreach (var dt2 in item.data_2)
                        {
                            // Case color "1" with is_bold true writes list without rowno, centred
                            // and bold. Both the label and each value cell get the fill RGB
                            // 153,204,255.
                            if (dt2.color == "1" && dt2.is_bold == true)
                            {
                                worksheet.Cell(row, 1).Value = dt2.list;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(153, 204, 255);
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;

                                // col_cut must be reset before every value loop. Otherwise it
                                // would continue from the previous row's last column and shift
                                // these values to the right.
                                col_cut = 2;
                                foreach (var cut in dt2.plans)
                                {
                                    worksheet.Cell(row, col_cut).Value = cut.value.GetValueOrDefault();
                                    worksheet.Cell(row, col_cut).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(row, col_cut).Style.Fill.BackgroundColor = XLColor.FromArgb(153, 204, 255);
                                    worksheet.Cell(row, col_cut).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Cell(row, col_cut).Style.Font.SetBold().Font.FontSize = 10;
                                    worksheet.Cell(row, col_cut).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.NumberFormat.SetFormat("#,#0");
                                    worksheet.Cell(row, col_cut).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.Alignment.WrapText = true;
                                    col_cut++;
                                }
                                row++;
                            }

                            // Case color "2" with is_bold null uses fill RGB 255,204,153. Here the
                            // row is left-aligned and not bold, while the single-plan layout
                            // centres it and makes it bold.
                            if (dt2.color == "2" && dt2.is_bold == null)
                            {
                                worksheet.Cell(row, 1).Value = dt2.list;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 153);
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;

                                // Same reset so that this row's values start under the first plan
                                // header.
                                col_cut = 2;
                                foreach (var cut in dt2.plans)
                                {
                                    worksheet.Cell(row, col_cut).Value = cut.value.GetValueOrDefault();
                                    worksheet.Cell(row, col_cut).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(row, col_cut).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 204, 153);
                                    worksheet.Cell(row, col_cut).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Cell(row, col_cut).Style.Font.FontSize = 10;
                                    worksheet.Cell(row, col_cut).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.NumberFormat.SetFormat("#,#0");
                                    worksheet.Cell(row, col_cut).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.Alignment.WrapText = true;
                                    col_cut++;
                                }
                                row++;
                            }

                            // Case color "3" with is_bold null shows rowno plus list and is not
                            // bold. Unlike the single-plan version it is left-aligned, and its
                            // value cells carry the RGB 255,255,204 fill as well.
                            if (dt2.color == "3" && dt2.is_bold == null)
                            {
                                worksheet.Cell(row, 1).Value = dt2.rowno + dt2.list;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 255, 204);
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;

                                col_cut = 2;
                                foreach (var cut in dt2.plans)
                                {
                                    worksheet.Cell(row, col_cut).Value = cut.value.GetValueOrDefault();
                                    worksheet.Cell(row, col_cut).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(row, col_cut).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 255, 204);
                                    worksheet.Cell(row, col_cut).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Cell(row, col_cut).Style.Font.FontSize = 10;
                                    worksheet.Cell(row, col_cut).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.NumberFormat.SetFormat("#,#0");
                                    worksheet.Cell(row, col_cut).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.Alignment.WrapText = true;
                                    col_cut++;
                                }
                                row++;
                            }

                            // Case with both color and is_bold null has no fill. Unlike the
                            // single-plan layout, both the label and the values are bold here.
                            if (dt2.color == null && dt2.is_bold == null)
                            {
                                worksheet.Cell(row, 1).Value = dt2.rowno + dt2.list;
                                worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.SetBold().Font.FontSize = 10;
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, col_cut).Style.NumberFormat.SetFormat("#,#0");
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;

                                // Reset so the plain row's values line up with the plan columns
                                // from column B.
                                col_cut = 2;
                                foreach (var cut in dt2.plans)
                                {
                                    worksheet.Cell(row, col_cut).Value = cut.value.GetValueOrDefault();
                                    worksheet.Cell(row, col_cut).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(row, col_cut).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Cell(row, col_cut).Style.Font.SetBold().Font.FontSize = 10;
                                    worksheet.Cell(row, col_cut).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.Alignment.WrapText = true;
                                    col_cut++;
                                }
                                row++;
                            }

                            // data_3 rows in this layout use the plan columns like every other
                            // row. Their value cells are centred, use the thousands format and
                            // have no fill.
                            foreach (var dt3 in dt2.data_3)
                            {
                                worksheet.Cell(row, 1).Value = dt3.rowno + dt3.list;
                                worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 2)).Style.Font.FontSize = 10;
                                worksheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Cell(row, 1).Style.Alignment.WrapText = true;

                                // Reset per data_3 row, for the same column-alignment reason as
                                // the data_2 cases.
                                col_cut = 2;
                                foreach (var cut in dt3.plans)
                                {
                                    worksheet.Cell(row, col_cut).Value = cut.value.GetValueOrDefault();
                                    worksheet.Cell(row, col_cut).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(row, col_cut).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Cell(row, col_cut).Style.Font.FontSize = 10;
                                    worksheet.Cell(row, col_cut).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    worksheet.Cell(row, col_cut).Style.NumberFormat.SetFormat("#,#0");
                                    worksheet.Cell(row, col_cut).Style.Alignment.WrapText = true;
                                    col_cut++;
                                }
                                // Each data_3 row takes one line. The next data_3 entry, the next
                                // data_2 entry or the next data_1 item continues below it.
                                row++;
                            }
                        }
                    }
                }

            }

            //Save the Workbook to Memorystream.
            using (MemoryStream stream = new System.IO.MemoryStream())
            {
                // SaveAs writes the finished workbook in xlsx format into the memory stream, with
                // no file written to disk.
                excelWorkbook.SaveAs(stream);
                // The bytes are taken out of the stream before the using block disposes it, so the
                // returned result does not depend on the stream.
                var content = stream.ToArray();
                // The MIME type marks the content as an xlsx spreadsheet, and "all_plans.xlsx"
                // becomes the suggested download name whatever {type} was in the route.
                return File(
                   content,
                   "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                   "all_plans.xlsx");
            }
        }
    }
}
