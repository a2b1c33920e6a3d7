/*
 * Builds the integrated strategic-plan budget request summary as an Excel workbook with ClosedXML
 * and returns it from a POST endpoint as a file download. The request body supplies the budget
 * year, a list of header plans and a three-level tree of rows (data_1 nodes holding data_2 nodes
 * holding data_3 nodes), and each node carries a row label and its own list of plan values. The
 * header fills rows 3 to 5, and the tree is written depth first from row 6, one sheet row per
 * node. The layout depends on how many header plans there are. One plan gives a single value
 * column B, more plans give one column per plan starting at B, and zero plans or a null body leave
 * only the two title rows.
 */
using FastReport;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using braberio.Models.RoThree;
using Microsoft.Extensions.Primitives;

namespace braberio.Controllers
{
    public partial class Budget: Controller
    {

        // POST: Budget
        [SwaggerOperation("แผนบูรณาการแผนยุทธศาสตร์")]
        [HttpPost, Route("reports/request_summary_integrated_strategic/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRequestSummary2Report([FromRoute] string type, [FromBody] request_summary requestSummary)
        {
            // The workbook and its one sheet exist only for this request and are serialized at the
            // end; cells are addressed as (row, column) with 1-based numbers, so Cell(4, 2) is B4.
            XLWorkbook wb = new XLWorkbook();
            var ws = wb.Worksheets.Add("Sheet1");
            //กำหนดความกว้างของคอลัมบ์
            ws.Column(1).Width = 45;
            // Value columns get width 20; column A is wider for the wrapped row labels, and with
            // more than eleven plans the columns past L keep the default width.
            ws.Column(2).Width = 20;
            ws.Column(3).Width = 20;
            ws.Column(4).Width = 20;
            ws.Column(5).Width = 20;
            ws.Column(6).Width = 20;
            ws.Column(8).Width = 20;
            ws.Column(9).Width = 20;
            ws.Column(10).Width = 20;
            ws.Column(11).Width = 20;
            ws.Column(12).Width = 20;

            // The ?. lets the title line survive a null body; string concatenation turns the null
            // year into nothing, so the title still renders with an empty year.
            ws.Cell("A1").Value = "งบประมาณแผ่นดิน ปีงบประมาณ พ.ศ. " + requestSummary?.budget_year + " (คำขอ)";
            // SetBold() returns the font style, so the chained FontName lands on the same cell;
            // font name and size are set cell by cell or range by range throughout.
            ws.Cell("A1").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
            ws.Cell("A1").Style.Font.FontSize = 10;
            ws.Cell("A2").Value = "สถาบันตัวอย่าง";
            ws.Cell("A2").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
            ws.Cell("A2").Style.Font.FontSize = 10;

            // Header cursors: ai is the column of the plan being written in the multi-plan header
            // and moves right once per plan, aii is the fixed first column of the merged year
            // cell, and aiii, aiv and av are the rows for the year title, plan names and plan
            // totals.
            int ai = 2;
            int aii = 2;
            int aiii = 3;
            int aiv = 4;
            int av = 5;
            // avi is the next free sheet row for the tree; it starts under the three header rows
            // and only increases, so rows are written strictly top to bottom.
            int avi = 6;


            int na = 1; //fix col 1 no

            // A null body skips all header and detail output and goes straight to the download
            // with just the two title rows.
            if (requestSummary != null)
            {
                // The header plan count picks the layout; a count of 0 matches neither branch
                // below, which again leaves only the title rows.
                int abc = requestSummary.plans.Count;

                // Single-plan layout: the header and every tree row use only columns A and B.
                if (abc == 1)
                {
                    // The list has one element here, so this body runs once: A3:A5 becomes one
                    // merged label cell beside the stacked header cells B3 (year title), B4 (plan
                    // name) and B5 (plan total).
                    foreach (budget_plan z in requestSummary.plans)
                    {
                        ws.Range("A3:A5").Merge().Value = "งบรายจ่าย";
                        ws.Cell(3, 2).Value = ("งบประมาณ " + requestSummary.budget_year + " (คำขอ)");
                        ws.Cell(4, 2).Value = z.budget_plan_name;
                        // A null plan total is written as 0 rather than left blank, so the total
                        // cell always holds a number for the #,#0 format.
                        ws.Cell(5, 2).Value = z.value ?? 0;

                        ws.Cell(4, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(4, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Cell(4, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(4, 2).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(4, 2).Style.Font.FontName = "TH SarabunPSK";
                        ws.Cell(4, 2).Style.Font.FontSize = 10;
                        ws.Cell(4, 2).Style.Alignment.WrapText = true;

                        ws.Range("A3:A5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell("A3").Style.Alignment.WrapText = true;
                        ws.Cell("A3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        ws.Cell("A3").Style.Font.FontSize = 10;
                        ws.Range("A3:A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        // Header cells share one fill colour (255,153,204) and level-one rows use
                        // another (204,153,255), which sets the header apart from the data.
                        ws.Range("A3:A5").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        ws.Cell(3, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(3, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        ws.Cell(3, 2).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        ws.Cell(3, 2).Style.Font.FontSize = 10;
                        ws.Cell(3, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(3, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Cell(3, 2).Style.Alignment.WrapText = true;

                        ws.Cell(4, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(4, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        ws.Cell(4, 2).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        ws.Cell(4, 2).Style.Font.FontSize = 10;
                        ws.Cell(4, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        // #,#0 groups thousands and shows no decimals, so 1234567.8 displays as
                        // 1,234,568.
                        ws.Cell(5, 2).Style.NumberFormat.SetFormat("#,#0");
                        ws.Cell(5, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(5, 2).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        ws.Cell(5, 2).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        ws.Cell(5, 2).Style.Font.FontSize = 10;
                        ws.Cell(5, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Cell(5, 2).Style.Alignment.WrapText = true;



                    }

                    // Level-one rows are bold with the level-one fill across A and B and mark the
                    // top of each group; column A gets the node's rowno + list.
                    foreach (request_summary_detail detail in requestSummary.data_1)
                    {
                        ws.Cell(avi, na).Value = (detail.rowno + detail.list);

                        // Every entry writes the same cell B, so a node with several plans shows
                        // the value of the last one in its list; an empty list leaves B blank but
                        // still styled.
                        foreach (budget_plan p in detail.plans)
                        {
                            ws.Cell(avi, 2).Value = p.value ?? 0;
                        }
                        ws.Cell(avi, na).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        ws.Cell(avi, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(5, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Font.FontSize = 10;
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(204,153,255);

                        ws.Cell(avi, na).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(avi, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(avi, 2).Style.NumberFormat.SetFormat("#,#0");
                        ws.Cell(avi, na).Style.Alignment.WrapText = true;
                        ws.Cell(avi, 2).Style.Alignment.WrapText = true;
                        // Advancing here, before the children, puts each level-two row directly
                        // below its parent.
                        avi++;

                        // Level-two rows are bold without fill, and each is followed at once by
                        // its own level-three rows. With one parent holding two children of one
                        // grandchild each, rows 6 to 10 are parent, child, grandchild, child,
                        // grandchild.
                        foreach (request_summary_detail2 detaild2 in detail.data_2)
                        {
                            ws.Cell(avi, na).Value = (detaild2.rowno + detaild2.list);
                            foreach (budget_plan pd2 in detaild2.plans)
                            {
                                ws.Cell(avi, 2).Value = pd2.value ?? 0;
                            }
                            ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                            ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Font.FontSize = 10;

                            ws.Cell(avi, na).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(avi, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(avi, 2).Style.NumberFormat.SetFormat("#,#0");
                            ws.Cell(avi, na).Style.Alignment.WrapText = true;
                            ws.Cell(avi, 2).Style.Alignment.WrapText = true;
                            avi++;

                            // Level-three rows use the same two cells with regular weight and no
                            // fill, the lightest styling of the three levels.
                            foreach (request_summary_detail3 detaild3 in detaild2.data_3)
                            {
                                ws.Cell(avi, na).Value = (detaild3.rowno + detaild3.list);
                                foreach (budget_plan pd3 in detaild3.plans)
                                {
                                    ws.Cell(avi, 2).Value = pd3.value ?? 0;
                                }
                                ws.Cell(avi, na).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(avi, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Font.FontName = "TH SarabunPSK";
                                ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Font.FontSize = 10;

                                ws.Cell(avi, na).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(avi, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(avi, 2).Style.NumberFormat.SetFormat("#,#0");
                                ws.Cell(avi, na).Style.Alignment.WrapText = true;
                                ws.Cell(avi, 2).Style.Alignment.WrapText = true;
                                avi++;
                            }
                        }

                    }

                }//abc == 1



                // Multi-plan layout: each header plan gets its own column starting at B. With 3
                // plans the year title spans B3:D3, the names sit in B4:D4 and the totals in
                // B5:D5.
                if (abc > 1)
                {
                    foreach (budget_plan z in requestSummary.plans)
                    {
                        ws.Range("A3:A5").Merge().Value = "งบรายจ่าย";
                        // The merged range runs from aii to aii + abc - 1 and depends only on the
                        // plan count, so each pass rewrites the same merged cell with the same
                        // title.
                        ws.Range(ws.Cell(aiii, aii), ws.Cell(aiii, aii + abc - 1)).Merge().Value = ("งบประมาณ " + requestSummary.budget_year + " (คำขอ)");
                        ws.Cell(aiv, ai).Value = z.budget_plan_name;
                        // ai pairs each plan name in row 4 with its total in row 5 in list order,
                        // and it moves one column right at the end of the body.
                        ws.Cell(av, ai).Value = z.value ?? 0;

                        ws.Range(ws.Cell(aiii, aii), ws.Cell(aiii, aii + abc - 1)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(aiii, aii), ws.Cell(aiii, aii + abc - 1)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(aiii, aii), ws.Cell(aiii, aii + abc - 1)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        ws.Range(ws.Cell(aiii, aii), ws.Cell(aiii, aii + abc - 1)).Style.Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(aiii, aii), ws.Cell(aiii, aii + abc - 1)).Style.Font.FontSize = 10;

                        ws.Range(ws.Cell(aiii, aii), ws.Cell(aiii, aii + abc - 1)).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        ws.Range(ws.Cell(aiii, aii), ws.Cell(aiii, aii + abc - 1)).Style.Alignment.WrapText = true;

                        ws.Cell(aiv, ai).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(aiv, ai).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Cell(aiv, ai).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(aiv, ai).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(aiv, ai).Style.Font.FontName = "TH SarabunPSK";
                        ws.Cell(aiv, ai).Style.Font.FontSize = 10;
                        ws.Cell(aiv, ai).Style.Alignment.WrapText = true;
                        ws.Cell(aiv, ai).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                        ws.Range("A3:A5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell("A3").Style.Alignment.WrapText = true;
                        ws.Cell("A3").Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        ws.Cell("A3").Style.Font.FontSize = 10;
                        ws.Range("A3:A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range("A3:A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range("A3:A5").Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);

                        ws.Cell(av, ai).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(av, ai).Style.Fill.BackgroundColor = XLColor.FromArgb(255, 153, 204);
                        ws.Cell(av, ai).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        ws.Cell(av, ai).Style.Font.FontSize = 10;
                        ws.Cell(av, ai).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(av, ai).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Cell(av, ai).Style.NumberFormat.SetFormat("#,#0");
                        ws.Cell(av, ai).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(av, ai).Style.Alignment.WrapText = true;

                        // After the last plan ai sits one column past the header and is not read
                        // again.
                        ai++;
                    }

                    // detail loop

                    foreach (request_summary_detail detail in requestSummary.data_1)
                    {

                        // avd is the value-column cursor for one row and starts again at B for
                        // every row, so values go by position. The n-th entry of a node's plans
                        // lands under the n-th header plan, and columns line up only when each
                        // node lists its plans in the same order and count as
                        // requestSummary.plans.
                        int avd = 2; //col b good

                        ws.Cell(avi, na).Value = (detail.rowno + detail.list);

                        ws.Cell(avi, na).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        ws.Cell(avi, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Font.FontSize = 10;
                        // The fill here covers A and B, and the loop below fills each value cell
                        // too, so a level-one row carries the level-one fill across all of its
                        // value columns.
                        ws.Range(ws.Cell(avi, na), ws.Cell(avi, 2)).Style.Fill.BackgroundColor = XLColor.FromArgb(204,153,255);
                        ws.Cell(avi, na).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        ws.Cell(avi, na).Style.Alignment.WrapText = true;

                        // A node with more plans than the header writes past the last header
                        // column; one with fewer leaves the trailing columns empty.
                        foreach (budget_plan p in detail.plans)
                        {
                            ws.Cell(avi, avd).Value = p.value ?? 0;
                            ws.Cell(avi, avd).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(avi, avd).Style.Fill.BackgroundColor = XLColor.FromArgb(204, 153, 255);
                            ws.Cell(avi, avd).Style.Font.FontName = "TH SarabunPSK";
                            ws.Cell(avi, avd).Style.Font.SetBold().Font.FontSize = 10;
                            ws.Cell(avi, avd).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Cell(avi, avd).Style.NumberFormat.SetFormat("#,#0");
                            ws.Cell(avi, avd).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(avi, avd).Style.Alignment.WrapText = true;
                            avd++;

                        }
                        // The row advances once after all value columns, so each node takes
                        // exactly one sheet row whatever its plan count.
                        avi++;

                        // Level-two rows repeat the level-one pattern, bold but without fill;
                        // column 1 is written directly here, the same column na holds.
                        foreach (request_summary_detail2 detaild2 in detail.data_2)
                        {
                            ws.Cell(avi, 1).Value = (detaild2.rowno + detaild2.list);
                            ws.Cell(avi, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(avi, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Range(ws.Cell(avi, 1), ws.Cell(avi, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Range(ws.Cell(avi, 1), ws.Cell(avi, 2)).Style.Font.SetBold().Font.FontName = "TH SarabunPSK";
                            ws.Range(ws.Cell(avi, 1), ws.Cell(avi, 2)).Style.Font.FontSize = 10;

                            ws.Cell(avi, 1).Style.Alignment.WrapText = true;
                            ws.Cell(avi, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // Without this reset the child's values would continue to the right of
                            // where the parent row stopped instead of starting in column B.
                            avd = 2;
                            foreach (budget_plan pd2 in detaild2.plans)
                            {
                                ws.Cell(avi, avd).Value = pd2.value ?? 0;
                                ws.Cell(avi, avd).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(avi, avd).Style.Font.FontName = "TH SarabunPSK";
                                ws.Cell(avi, avd).Style.Font.SetBold().Font.FontSize = 10;
                                ws.Cell(avi, avd).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Cell(avi, avd).Style.NumberFormat.SetFormat("#,#0");
                                ws.Cell(avi, avd).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(avi, avd).Style.Alignment.WrapText = true;
                                avd++;
                            }
                            avi++;

                            // Level-three rows use the same positional placement, with values in
                            // regular weight and no fill.
                            foreach (request_summary_detail3 detaild3 in detaild2.data_3)
                            {
                                ws.Cell(avi, 1).Value = (detaild3.rowno + detaild3.list);

                                ws.Cell(avi, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(avi, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Range(ws.Cell(avi, 1), ws.Cell(avi, 2)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(avi, 1), ws.Cell(avi, 2)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(avi, 1), ws.Cell(avi, 2)).Style.Font.FontName = "TH SarabunPSK";
                                ws.Range(ws.Cell(avi, 1), ws.Cell(avi, 2)).Style.Font.FontSize = 10;

                                ws.Cell(avi, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(avi, 1).Style.Alignment.WrapText = true;

                                // Reset for the same reason as above: each row's values start
                                // under the first header plan.
                                avd = 2;
                                foreach (budget_plan pd3 in detaild3.plans)
                                {
                                    ws.Cell(avi, avd).Value = pd3.value ?? 0;
                                    ws.Cell(avi, avd).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(avi, avd).Style.Font.FontName = "TH SarabunPSK";
                                    ws.Cell(avi, avd).Style.Font.FontSize = 10;
                                    ws.Cell(avi, avd).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Cell(avi, avd).Style.NumberFormat.SetFormat("#,#0");
                                    ws.Cell(avi, avd).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(avi, avd).Style.Alignment.WrapText = true;
                                    avd++;
                                }
                                avi++;
                            }
                        }

                    }
                } //end budget ab>1


            }

            // The workbook is saved into memory and copied out as a byte array, so the stream can
            // be disposed when this block ends while the response still holds the bytes.
            using (var stream = new System.IO.MemoryStream())
            {
                wb.SaveAs(stream);
                var content = stream.ToArray();

                // The bytes are returned with the xlsx MIME type and a fixed file name; ASP.NET
                // Core sends a named file result as an attachment download.
                return File(
                     content,
                     "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                     "integrated_strategic.xlsx");
            }
        }

    }
}
