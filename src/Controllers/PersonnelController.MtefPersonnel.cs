/*
 * Builds an Excel workbook in memory from a posted budget body and sends it back as a downloadable
 * .xlsx file. The method writes a title in A1 and sets column widths first, whether or not a body
 * came in. Only when the body is present does it write a two-row header (rows 3–4) and then one
 * row per detail item from row 5 down. Each detail's topic_type picks one of five row styles. The
 * finished workbook is saved to a byte array, which becomes the response.
 */
using System.IO;
using System;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models.Personnel;

namespace braberio.Controllers {
    public partial class PersonnelController : Controller {
        /// <summary>
        /// POST endpoint listed under the "reports" API explorer group. The JSON body binds to
        /// mtef_personnel; if binding gives null, the response is still a valid workbook holding
        /// only the title and column widths. The route segment type is bound but is not read
        /// anywhere in the body, so it does not change the output.
        /// </summary>
        [SwaggerOperation("งบประมาณ MTEF")]
        [HttpPost]
        [Route("reports/mtef_personnel/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetMtefReport([FromRoute] string type, [FromBody] mtef_personnel personnel) {
            // สร้าง Excel
            var workbook = new XLWorkbook();
            // The sheet name is a fixed literal, so every download has the same single sheet name
            // whatever year labels the body carries.
            var worksheet = workbook.Worksheets.Add("แผนบุคลากร 67 คุมกรอบ");
            // Title
            worksheet.Cell("A1").Value = "งบประมาณ MTEF สถาบันตัวอย่าง";
            // A1 is styled cell by cell rather than merged, so the title text spills to the right
            // over the empty cells of row 1.
            worksheet.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            worksheet.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Every styled cell in this sheet uses this same font name and size 16; a new row
            // style should set both to match.
            worksheet.Cell("A1").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A1").Style.Font.FontSize = 16;
            worksheet.Cell("A1").Style.Font.Bold = true;

            //ความกว้าง column
            worksheet.Column(1).Width = 40;
            worksheet.Column(2).Width = 15;
            worksheet.Column(3).Width = 15;
            worksheet.Column(4).Width = 15;
            worksheet.Column(5).Width = 15;
            worksheet.Column(6).Width = 15;
            worksheet.Column(7).Width = 15;
            worksheet.Column(8).Width = 15;
            worksheet.Column(9).Width = 15;
            worksheet.Column(10).Width = 15;
            worksheet.Column(11).Width = 15;

            // Detail rows start at row 5 because the header uses rows 3 and 4 and row 2 stays
            // empty as a spacer. This counter is the only row cursor, and each detail that is
            // written moves it down one.
            int current_rows = 5;

            // A null body skips both the header and the detail rows. Only the title and widths
            // reach the file in that case.
            if(personnel != null){
                // Head
                worksheet.Cell("A3").Value = "รายการ";
                // A3 and A4 are not merged. The borders set just below (top on A3, right on A3:A4,
                // bottom on A4) frame the two cells as one block beside the two-row header.
                worksheet.Cell("A3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("A3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
                // SetBold() returns the same style object, so the FontSize set through its .Font
                // applies to this cell too. The same chained pattern is used for the other bold
                // cells in this method.
                worksheet.Cell("A3").Style.Font.SetBold().Font.FontSize = 16;
                // The order matters only in that these three border calls together outline A3:A4.
                // Dropping any one leaves a gap where the block meets the row-4 cells or the
                // detail rows below.
                worksheet.Cell("A3").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                worksheet.Range("A3:A4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("A4").Style.Border.BottomBorder = XLBorderStyleValues.Thin;

                // Merge() returns the merged range, and its Value lands in the top-left cell B3.
                // B3:C3 sits over the two act-year columns filled in row 4.
                worksheet.Range("B3:C3").Merge().Value = "พรบ.งบประมาณ";
                worksheet.Range("B3:C3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("B3:C3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("B3:C3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("B3:C3").Style.Font.SetBold().Font.FontSize = 16;
                // OutsideBorder on a merged range draws only the outer box. The cells in row 4 get
                // their own boxes below.
                worksheet.Range("B3:C3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                
                // D3:K3 spans the seven plan-year columns (D–J) and the total column K. The merged
                // width must stay in step with the number of columns written per detail row, which
                // is eleven.
                worksheet.Range("D3:K3").Merge().Value = "แผนงาน บุคลากรภาครัฐ";
                worksheet.Range("D3:K3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("D3:K3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("D3:K3").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Range("D3:K3").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Range("D3:K3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The row-4 labels come from the body's own year fields, so the header shows
                // whatever years the caller sends. B4 and C4 are the two act years under the
                // merged B3:C3.
                worksheet.Cell("B4").Value = personnel.act_year1;
                worksheet.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("B4").Style.Font.SetBold().Font.FontSize = 16;
                // Wrap text lets a long year label break onto more lines inside the 15-wide column
                // instead of being cut off visually.
                worksheet.Cell("B4").Style.Alignment.WrapText = true;
                worksheet.Cell("B4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Same styling as B4. Every row-4 header cell repeats this block with only the
                // address and source field changed.
                worksheet.Cell("C4").Value = personnel.act_year2;
                worksheet.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("C4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("C4").Style.Alignment.WrapText = true;
                worksheet.Cell("C4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // D4 through J4 take plans_year1 through plans_year7 in order. That is the same
                // order the detail rows later use for columns 4 through 10.
                worksheet.Cell("D4").Value = personnel.plans_year1;
                worksheet.Cell("D4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("D4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("D4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("D4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("D4").Style.Alignment.WrapText = true;
                worksheet.Cell("D4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("E4").Value = personnel.plans_year2;
                worksheet.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("E4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("E4").Style.Alignment.WrapText = true;
                worksheet.Cell("E4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("F4").Value = personnel.plans_year3;
                worksheet.Cell("F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("F4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("F4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("F4").Style.Alignment.WrapText = true;
                worksheet.Cell("F4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("G4").Value = personnel.plans_year4;
                worksheet.Cell("G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("G4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("G4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("G4").Style.Alignment.WrapText = true;
                worksheet.Cell("G4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // H4 is the fifth plan-year label. Its column lines up with column 8 in the detail
                // rows.
                worksheet.Cell("H4").Value = personnel.plans_year5;
                worksheet.Cell("H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("H4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("H4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("H4").Style.Alignment.WrapText = true;
                worksheet.Cell("H4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("I4").Value = personnel.plans_year6;
                worksheet.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("I4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("I4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("I4").Style.Alignment.WrapText = true;
                worksheet.Cell("I4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Cell("J4").Value = personnel.plans_year7;
                worksheet.Cell("J4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("J4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("J4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("J4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("J4").Style.Alignment.WrapText = true;
                worksheet.Cell("J4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // K4 gets a fixed label rather than a body field, because column 11 in the detail
                // rows holds each item's total value.
                worksheet.Cell("K4").Value = "รวม";
                worksheet.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                worksheet.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
                worksheet.Cell("K4").Style.Font.SetBold().Font.FontSize = 16;
                worksheet.Cell("K4").Style.Alignment.WrapText = true;
                worksheet.Cell("K4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Items are written in list order with no sorting or grouping, so the caller
                // controls the row order and the grouping of the sheet. When the body is present,
                // mtef_personnel_details must not be null, because foreach reads it directly. An
                // empty list leaves just the header.
                foreach (var base_item in personnel.mtef_personnel_details) {
                    // Each topic_type has its own independent if block. A topic_type other than 1
                    // through 5 matches none of them, so that item writes nothing and current_rows
                    // does not move, leaving no gap row.
                    if (base_item.topic_type == 1) {
                        // Type 1 rows write the topic as-is, bold and centred, on a light cyan
                        // fill (RGB 204,255,255).
                        worksheet.Cell(current_rows, 1).Value = base_item.topic;
                        worksheet.Cell(current_rows, 2).Value = base_item.act_year1;
                        worksheet.Cell(current_rows, 3).Value = base_item.act_year2;
                        worksheet.Cell(current_rows, 4).Value = base_item.plans_year1;
                        worksheet.Cell(current_rows, 5).Value = base_item.plans_year2;
                        worksheet.Cell(current_rows, 6).Value = base_item.plans_year3;
                        worksheet.Cell(current_rows, 7).Value = base_item.plans_year4;
                        worksheet.Cell(current_rows, 8).Value = base_item.plans_year5;
                        worksheet.Cell(current_rows, 9).Value = base_item.plans_year6;
                        worksheet.Cell(current_rows, 10).Value = base_item.plans_year7;
                        // Column 11 takes the item's own total field. Nothing here adds up columns
                        // 2–10, so the sheet shows whatever total the caller computed.
                        worksheet.Cell(current_rows, 11).Value = base_item.total;
                        // Font
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.FontName = "TH SarabunPSK";
                        // Bold is set only for types 1, 2 and 4. Types 3 and 5 set the size
                        // without SetBold, so they render in regular weight.
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                        // The number format covers columns 2–11 only, leaving the topic text in
                        // column 1 alone. "#,#0" groups thousands and shows no decimals. For
                        // example, 1234567 displays as 1,234,567, 1234.6 displays as 1,235 while
                        // the cell keeps 1234.6, and 0 still shows 0 because the last placeholder
                        // is a 0.
                        worksheet.Range(worksheet.Cell(current_rows,2),worksheet.Cell(current_rows,11)).Style.NumberFormat.Format = "#,#0";
                        // This draws a box around the whole A–K span. The per-cell OutsideBorder
                        // calls further down then add the vertical lines between the columns.
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // In type 1 rows every column, including the topic in column A, is centred
                        // horizontally.
                        worksheet.Cell(current_rows,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        // The fill is applied to the whole A–K span in one call after the
                        // alignment steps. Borders and fill are independent style parts, so this
                        // order does not undo the borders.
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Fill.BackgroundColor = XLColor.FromArgb(204,255,255);
                        // Per-cell outside borders on all eleven cells give the row a full grid of
                        // cell lines. The range border alone would only outline the row as a
                        // single box.
                        worksheet.Cell(current_rows,1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        
                        // The cursor moves only after the whole row is written and styled, so
                        // every Cell(current_rows, …) call above targets the same row.
                        current_rows++;
                    }
                    // Type 2 rows use the same layout as type 1, but with a gray fill (RGB
                    // 201,201,201) and red text across all eleven cells.
                    if (base_item.topic_type == 2) {
                        worksheet.Cell(current_rows, 1).Value = base_item.topic;
                        worksheet.Cell(current_rows, 2).Value = base_item.act_year1;
                        worksheet.Cell(current_rows, 3).Value = base_item.act_year2;
                        worksheet.Cell(current_rows, 4).Value = base_item.plans_year1;
                        worksheet.Cell(current_rows, 5).Value = base_item.plans_year2;
                        worksheet.Cell(current_rows, 6).Value = base_item.plans_year3;
                        worksheet.Cell(current_rows, 7).Value = base_item.plans_year4;
                        worksheet.Cell(current_rows, 8).Value = base_item.plans_year5;
                        worksheet.Cell(current_rows, 9).Value = base_item.plans_year6;
                        worksheet.Cell(current_rows, 10).Value = base_item.plans_year7;
                        worksheet.Cell(current_rows, 11).Value = base_item.total;
                        // Font
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                        worksheet.Range(worksheet.Cell(current_rows,2),worksheet.Cell(current_rows,11)).Style.NumberFormat.Format = "#,#0";
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        worksheet.Cell(current_rows,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        // This fill replaces nothing from earlier in the block, because this row
                        // has not had a fill set before in this call.
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Fill.BackgroundColor = XLColor.FromArgb(201,201,201);
                        // The red font colour covers the number cells too, so both the topic and
                        // the values of type 2 rows show in red.
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.FontColor = XLColor.Red;
                        worksheet.Cell(current_rows,1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        current_rows++;
                    }
                    // Type 3 rows are sub-items. The topic is prefixed with the literal "'- ", the
                    // weight is regular, column A is left-aligned, and there is no fill, so these
                    // rows keep the sheet's default background.
                    if (base_item.topic_type == 3) {
                        // The prefix is joined to the topic as a plain string. If base_item.topic
                        // is null, C# concatenation gives just the prefix, so no exception is
                        // thrown here.
                        worksheet.Cell(current_rows, 1).Value = "'- "+ base_item.topic;
                        worksheet.Cell(current_rows, 2).Value = base_item.act_year1;
                        worksheet.Cell(current_rows, 3).Value = base_item.act_year2;
                        worksheet.Cell(current_rows, 4).Value = base_item.plans_year1;
                        worksheet.Cell(current_rows, 5).Value = base_item.plans_year2;
                        worksheet.Cell(current_rows, 6).Value = base_item.plans_year3;
                        worksheet.Cell(current_rows, 7).Value = base_item.plans_year4;
                        worksheet.Cell(current_rows, 8).Value = base_item.plans_year5;
                        worksheet.Cell(current_rows, 9).Value = base_item.plans_year6;
                        worksheet.Cell(current_rows, 10).Value = base_item.plans_year7;
                        worksheet.Cell(current_rows, 11).Value = base_item.total;
                        // Font
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.FontName = "TH SarabunPSK";
                        // Only the size is set here, with no SetBold(). That keeps type 3 text in
                        // regular weight.
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                        worksheet.Range(worksheet.Cell(current_rows,2),worksheet.Cell(current_rows,11)).Style.NumberFormat.Format = "#,#0";
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // The left alignment on column A is what visually indents type 3 and type
                        // 5 topics under the centred type 1 and type 2 headings.
                        worksheet.Cell(current_rows,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        worksheet.Cell(current_rows,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        // The grid borders are still drawn on every cell even though type 3 rows
                        // have no fill.
                        worksheet.Cell(current_rows,1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Advancing here keeps the type 3 row to exactly one line of the sheet,
                        // like the other types.
                        current_rows++;
                    }
                    // Type 4 rows are summary rows. Column A always shows the fixed label, and
                    // base_item.topic is ignored. The values are bold and centred, with no fill.
                    if (base_item.topic_type == 4) {
                        // Because the label is fixed, two type 4 items in a row show the same
                        // label, and only their numbers tell them apart.
                        worksheet.Cell(current_rows, 1).Value = "รวม";
                        worksheet.Cell(current_rows, 2).Value = base_item.act_year1;
                        worksheet.Cell(current_rows, 3).Value = base_item.act_year2;
                        worksheet.Cell(current_rows, 4).Value = base_item.plans_year1;
                        worksheet.Cell(current_rows, 5).Value = base_item.plans_year2;
                        worksheet.Cell(current_rows, 6).Value = base_item.plans_year3;
                        worksheet.Cell(current_rows, 7).Value = base_item.plans_year4;
                        worksheet.Cell(current_rows, 8).Value = base_item.plans_year5;
                        worksheet.Cell(current_rows, 9).Value = base_item.plans_year6;
                        worksheet.Cell(current_rows, 10).Value = base_item.plans_year7;
                        // As in every row type, column 11 takes base_item.total as given by the
                        // caller.
                        worksheet.Cell(current_rows, 11).Value = base_item.total;
                        // Font
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                        worksheet.Range(worksheet.Cell(current_rows,2),worksheet.Cell(current_rows,11)).Style.NumberFormat.Format = "#,#0";
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        worksheet.Cell(current_rows,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        worksheet.Cell(current_rows,1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        current_rows++;
                    }
                    // Type 5 rows are laid out like type 3 (prefix, regular weight, left-aligned
                    // topic) but add a pale yellow fill (RGB 255,242,204) across A–K.
                    if (base_item.topic_type == 5) {
                        // The topic gets the same literal prefix as type 3, so the two types
                        // differ on screen only by fill.
                        worksheet.Cell(current_rows, 1).Value = "'- "+ base_item.topic;
                        worksheet.Cell(current_rows, 2).Value = base_item.act_year1;
                        worksheet.Cell(current_rows, 3).Value = base_item.act_year2;
                        worksheet.Cell(current_rows, 4).Value = base_item.plans_year1;
                        worksheet.Cell(current_rows, 5).Value = base_item.plans_year2;
                        worksheet.Cell(current_rows, 6).Value = base_item.plans_year3;
                        worksheet.Cell(current_rows, 7).Value = base_item.plans_year4;
                        worksheet.Cell(current_rows, 8).Value = base_item.plans_year5;
                        worksheet.Cell(current_rows, 9).Value = base_item.plans_year6;
                        worksheet.Cell(current_rows, 10).Value = base_item.plans_year7;
                        worksheet.Cell(current_rows, 11).Value = base_item.total;
                        // Font
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.FontName = "TH SarabunPSK";
                        // As in type 3, there is no SetBold(), so the text stays regular weight.
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;     
                        worksheet.Range(worksheet.Cell(current_rows,2),worksheet.Cell(current_rows,11)).Style.NumberFormat.Format = "#,#0";
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        worksheet.Cell(current_rows,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        worksheet.Cell(current_rows,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(current_rows,11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        // The fill covers A–K, the same eleven columns as the data, so the shaded
                        // band matches the width of the merged header above.
                        worksheet.Range(worksheet.Cell(current_rows,1),worksheet.Cell(current_rows,11)).Style.Fill.BackgroundColor = XLColor.FromArgb(255,242,204);
                        worksheet.Cell(current_rows,1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(current_rows,11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // This is the last of the five branches. Adding a sixth row style means
                        // adding another block like this one and keeping its own increment of
                        // current_rows.
                        current_rows++;
                    }
                }
            }

            // The whole workbook is serialised into memory instead of a file on disk, and the
            // stream's using scope ends when the method returns.
            using (var stream = new MemoryStream()) {
                // SaveAs writes the complete .xlsx package into the stream, so everything styled
                // above must be finished before this call.
                workbook.SaveAs(stream);

                // ToArray copies the stream's bytes into a new array. That array, not the stream,
                // goes into the response, so disposing the stream at the end of the using block
                // does not affect what is sent.
                var content = stream.ToArray();
                // The timestamp uses server local time with second resolution, giving 14 digits.
                // Two downloads within the same second get the same file name.
                string date_now = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                // The content type is the standard one for .xlsx packages. The third argument sets
                // the download file name, formed as mtef_personnel_ plus the 14-digit timestamp
                // plus .xlsx.
                return File(
                    content,
                    "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                    "mtef_personnel_" + date_now + ".xlsx");
            }
        }
    }
}
