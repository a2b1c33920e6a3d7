/*
 * Builds an Excel workbook from a posted revenue-estimate report and returns it as an .xlsx
 * download. One POST action fills a single sheet in three parts: four merged title rows from the
 * body's top-level fields, a two-row header of nine paired amount columns, and one row per entry
 * in revenue_estimates_details. Each entry is styled and summed by its topic_type. Type 2 rows
 * total the type 3 rows that follow them, type 1 and type 4 rows total the type 2 entries, and
 * type 3 rows show their own amounts. An entry flagged is_footer adds a three-line signature
 * block, and the running row counter is the only state every branch shares and advances.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using ClosedXML.Excel;
using ClosedXML;
using braberio.Models;
using System.IO;
using Microsoft.AspNetCore.Authorization;

namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        /// <summary>
        /// Takes the report data from the JSON body. A null body still returns a workbook, holding
        /// only the four title rows with their interpolated parts empty, because every table step
        /// sits inside the null check below.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettings(GroupName = "reports"), SwaggerOperation("สรุปรายรับและจัดสรรตามเกณฑ์")]
        [HttpPost]
        [Route("reports/revenue_estimates/{type}")]
        public IActionResult GetRevenueEstimatesReport([FromRoute] string type, [FromBody] revenue_estimates revenue_estimate)
        {
            // Create Workbook
            XLWorkbook workbook = new XLWorkbook();
            // The whole report goes on this one worksheet. Every title, header and data row spans
            // the 19 columns A to S. Changing the column count means changing each A:S range, each
            // header merge, and each branch that writes columns 1 to 19.
            IXLWorksheet wsheet = workbook.Worksheets.Add("สรุปรายรับและจัดสรรตามเกณฑ์");

            // Title rows 1 to 4 each merge A:S and center their text. The ?. operator keeps a null
            // body from throwing here, and a null member concatenates as an empty string, so the
            // title ends right after the fixed prefix.
            wsheet.Range("A1:S1").Merge().Value = "งบประมาณรายจ่ายจากเงินรายได้ ประจำปีงบประมาณ พ.ศ. " + revenue_estimate?.academic_year_name_th;
            wsheet.Range("A1:S1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            wsheet.Range("A1:S1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            wsheet.Range("A1:S1").Style.Font.FontName = "TH SarabunPSK";
            // SetBold returns the font, so FontSize can be chained onto it; the same chain styles
            // every bold range in this method.
            wsheet.Range("A1:S1").Style.Font.SetBold().Font.FontSize = 16;

            // The period text goes inside parentheses exactly as supplied; no date formatting
            // happens here, so start_and_end_date_report must arrive already formatted.
            wsheet.Range("A2:S2").Merge().Value = "( " + revenue_estimate?.start_and_end_date_report + " )";
            wsheet.Range("A2:S2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            wsheet.Range("A2:S2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            wsheet.Range("A2:S2").Style.Font.FontName = "TH SarabunPSK";
            wsheet.Range("A2:S2").Style.Font.SetBold().Font.FontSize = 16;

            // education_level is appended directly with no separator, so any spacing before it
            // must be part of the value.
            wsheet.Range("A3:S3").Merge().Value = "สรุปประมาณการรายรับ และการจัดสรรตามเกณฑ์รายจ่าย การจัดการศึกษาระดับ" + revenue_estimate?.education_level;
            wsheet.Range("A3:S3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            wsheet.Range("A3:S3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            wsheet.Range("A3:S3").Style.Font.FontName = "TH SarabunPSK";
            wsheet.Range("A3:S3").Style.Font.SetBold().Font.FontSize = 16;

            // Faculty and area names both come from the body; with a null body both parts are
            // empty and only the fixed words remain.
            wsheet.Range("A4:S4").Merge().Value = "คณะ/วิทยาลัย " + revenue_estimate?.faculty_name_th + " พื้นที่ " + revenue_estimate?.agency_name_th;
            wsheet.Range("A4:S4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            wsheet.Range("A4:S4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            wsheet.Range("A4:S4").Style.Font.FontName = "TH SarabunPSK";
            wsheet.Range("A4:S4").Style.Font.SetBold().Font.FontSize = 16;

            //กำหนดความกว้างของเซลล์ ตรงนี้เป็นคอลัม
            wsheet.Column(1).Width = 30;
            // Column 1 holds the row topic and is wider. Columns 2 to 19 form nine pairs: each
            // even column holds an amount and the odd column after it holds the fixed currency
            // unit label. That is why every data row writes amounts to 2, 4, ..., 18 and the label
            // to 3, 5, ..., 19.
            wsheet.Column(2).Width = 15;
            wsheet.Column(3).Width = 15;
            wsheet.Column(4).Width = 15;
            wsheet.Column(5).Width = 15;
            wsheet.Column(6).Width = 15;
            wsheet.Column(7).Width = 15;
            wsheet.Column(8).Width = 15;
            wsheet.Column(9).Width = 15;
            wsheet.Column(10).Width = 15;
            wsheet.Column(11).Width = 15;
            wsheet.Column(12).Width = 15;
            wsheet.Column(13).Width = 15;
            wsheet.Column(14).Width = 15;
            wsheet.Column(15).Width = 15;
            wsheet.Column(16).Width = 15;
            wsheet.Column(17).Width = 15;
            wsheet.Column(18).Width = 15;
            wsheet.Column(19).Width = 15;

            //เพิ่มความสูงของบรรทัด
            wsheet.Row(5).Height = 30;
            // Rows 5 and 6 are the header, and each heading merges across both, so with wrapping a
            // heading's text has about 60 points of height.
            wsheet.Row(6).Height = 30;

            //แถวที่ 7 เป็นต้นไป ให้วนลูปใส่ข้อมูล
            int row = 7;
            // Offset from the signature row to the position line of a footer block.
            int footerspace = 1;
            // Offset from the signature row to the phone line. The footer styling below uses
            // literal row + 1 and row + 2, so these two offsets must stay 1 and 2, or values and
            // styles will land on different rows.
            int topfooter = 2;

            // Everything from the header down depends on the body. A non-null body must also carry
            // a non-null revenue_estimates_details, since Where and foreach throw on a null
            // sequence.
            if (revenue_estimate != null)
            {
                // หัวข้อ
                wsheet.Range("A5:A6").Merge().Value = "ผลผลิต / ภาคการศึกษา / ภาคเรียน";
                // The column A heading covers the topic column and merges only vertically over
                // rows 5 and 6. The other headings also merge across their amount and unit column
                // pair.
                wsheet.Range("A5:A6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("A5:A6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("A5:A6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("A5:A6").Style.Font.SetBold().Font.FontSize = 14;
                // Every header block shares this fill and a thin outer border; the border goes
                // around the merged block, not around each cell inside it.
                wsheet.Range("A5:A6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("A5:A6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Each of the nine amount headings merges one amount column with its unit column
                // over rows 5 and 6, in the order the loop writes the fields: revenue_estimates
                // into B, less_revenue_estimates into D, and so on to expenditure_limit into R.
                // Moving a heading means moving the matching Value and Sum lines in all four
                // branches.
                wsheet.Range("B5:C6").Merge().Value = "ประมาณการรายรับ";
                wsheet.Range("B5:C6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("B5:C6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("B5:C6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("B5:C6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("B5:C6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("B5:C6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                wsheet.Range("D5:E6").Merge().Value = "หัก ประมาณการรายรับคณะศิลปศาสตร์ ( ศึกษาทั่วไป )";
                wsheet.Range("D5:E6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("D5:E6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("D5:E6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("D5:E6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("D5:E6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("D5:E6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                wsheet.Range("F5:G6").Merge().Value = "คงเหลือ ประมาณการรายรับก่อนหักรายได้สะสม และจัดสรรตามเกณฑ์";
                wsheet.Range("F5:G6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("F5:G6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("F5:G6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("F5:G6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("F5:G6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("F5:G6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The percentages named in this and the following headings are text only. The
                // method computes no percentage; every amount is taken as supplied in the body or
                // summed from it.
                wsheet.Range("H5:I6").Merge().Value = "หัก รายได้สะสม ร้อยละ 10";
                wsheet.Range("H5:I6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("H5:I6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("H5:I6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("H5:I6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("H5:I6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("H5:I6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                wsheet.Range("J5:K6").Merge().Value = "คงเหลือ ประมาณการรายรับ ก่อนจัดสรรตามเกณฑ์";
                wsheet.Range("J5:K6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("J5:K6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("J5:K6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("J5:K6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("J5:K6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("J5:K6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                wsheet.Range("L5:M6").Merge().Value = "สมทบค่าสาธารณูปโภคมหาวิทยาลัย ร้อยละ 5";
                wsheet.Range("L5:M6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("L5:M6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("L5:M6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("L5:M6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("L5:M6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("L5:M6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                wsheet.Range("N5:O6").Merge().Value = "สมทบงบกลาง มหาวิทยาลัย ร้อยละ 15";
                wsheet.Range("N5:O6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("N5:O6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("N5:O6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("N5:O6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("N5:O6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("N5:O6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                wsheet.Range("P5:Q6").Merge().Value = "สมทบรายจ่ายส่วนกลางมหาวิทยาลัย ร้อยละ 40/50/60";
                wsheet.Range("P5:Q6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("P5:Q6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("P5:Q6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("P5:Q6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("P5:Q6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("P5:Q6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                wsheet.Range("R5:S6").Merge().Value = "กรอบวงเงินรายจ่ายของคณะ/วิทยาลัย ร้อยละ 40/50/60";
                wsheet.Range("R5:S6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                wsheet.Range("R5:S6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                wsheet.Range("R5:S6").Style.Font.FontName = "TH SarabunPSK";
                wsheet.Range("R5:S6").Style.Font.SetBold().Font.FontSize = 14;
                wsheet.Range("R5:S6").Style.Fill.BackgroundColor = XLColor.FromArgb(248, 203, 173);
                wsheet.Range("R5:S6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Wrapping is applied once to the whole header block after the merges, so the long
                // headings fit the 15-wide columns within the two tall rows.
                wsheet.Range(wsheet.Cell(5, 1), wsheet.Cell(6, 19)).Style.Alignment.WrapText = true;

                // topic_rows is a deferred query, so each of the nine Sum calls below enumerates
                // the detail list again. The totals are computed once before the loop, so every
                // type 1 and type 4 row shows the same figures wherever it sits in the list.
                var topic_rows = revenue_estimate.revenue_estimates_details.Where(j => j.topic_type == 2);
                // These totals add the amounts stored on the type 2 entries themselves, not the
                // sums the type 2 branch computes from its type 3 rows. If there are no type 2
                // entries, each total is 0.
                var sum_topic_revenue_estimates = topic_rows.Sum(d => d.revenue_estimates);
                var sum_topic_less_revenue_estimates = topic_rows.Sum(d => d.less_revenue_estimates);
                var sum_topic_balance_revenue_estimates = topic_rows.Sum(d => d.balance_revenue_estimates);
                var sum_topic_less_accumulated_income = topic_rows.Sum(d => d.less_accumulated_income);
                var sum_topic_balance_before_allocating_according = topic_rows.Sum(d => d.balance_before_allocating_according);
                var sum_topic_contribution_utility_bills = topic_rows.Sum(d => d.contribution_utility_bills);
                var sum_topic_contribution_central_budget = topic_rows.Sum(d => d.contribution_central_budget);
                var sum_topic_contribution_central_expenditure = topic_rows.Sum(d => d.contribution_central_expenditure);
                var sum_topic_expenditure_limit = topic_rows.Sum(d => d.expenditure_limit);

                // Entries are written in list order starting at row 7, one sheet row per entry of
                // type 1 to 4. The type checks are separate ifs, and is_footer is checked after
                // them, so one entry can write its own row and then a footer block. An entry whose
                // type is none of 1 to 4 and that is not a footer writes nothing and leaves row
                // unchanged.
                foreach (var item in revenue_estimate.revenue_estimates_details)
                {
                    // A type 1 row is a top-level heading that carries the grand totals of all
                    // type 2 entries, in bold at size 16 with a light fill.
                    if (item.topic_type == 1)
                    {
                        wsheet.Cell(row, 1).Value = item.topic;
                        wsheet.Cell(row, 2).Value = sum_topic_revenue_estimates;
                        wsheet.Cell(row, 3).Value = "บาท";
                        wsheet.Cell(row, 4).Value = sum_topic_less_revenue_estimates;
                        wsheet.Cell(row, 5).Value = "บาท";
                        wsheet.Cell(row, 6).Value = sum_topic_balance_revenue_estimates;
                        wsheet.Cell(row, 7).Value = "บาท";
                        wsheet.Cell(row, 8).Value = sum_topic_less_accumulated_income;
                        wsheet.Cell(row, 9).Value = "บาท";
                        wsheet.Cell(row, 10).Value = sum_topic_balance_before_allocating_according;
                        wsheet.Cell(row, 11).Value = "บาท";
                        wsheet.Cell(row, 12).Value = sum_topic_contribution_utility_bills;
                        wsheet.Cell(row, 13).Value = "บาท";
                        wsheet.Cell(row, 14).Value = sum_topic_contribution_central_budget;
                        wsheet.Cell(row, 15).Value = "บาท";
                        wsheet.Cell(row, 16).Value = sum_topic_contribution_central_expenditure;
                        wsheet.Cell(row, 17).Value = "บาท";
                        wsheet.Cell(row, 18).Value = sum_topic_expenditure_limit;
                        wsheet.Cell(row, 19).Value = "บาท";

                        // Range styling covers columns 1 to 19 at once. The per-cell border lines
                        // further down then give each cell its own thin outline, on top of the
                        // outline set here around the whole row.
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Alignment.WrapText = true;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        wsheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // Amounts and unit labels are right-aligned; only the topic in column 1 is
                        // left-aligned.
                        wsheet.Range(wsheet.Cell(row, 2), wsheet.Cell(row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        // Type 1 and type 4 rows share this lighter fill, which differs from the
                        // header fill, so the total rows stand apart from type 2 and type 3 rows.
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(252, 228, 214);

                        // "#,#0" shows a thousands separator and no decimals. It changes only the
                        // display, so the cell keeps the full value; for example, 1234567.6
                        // displays as 1,234,568.
                        wsheet.Cell(row, 2).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 4).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 6).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 8).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 10).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 12).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 14).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 16).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 18).Style.NumberFormat.SetFormat("#,#0");

                        wsheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Advancing row after each written row keeps rows contiguous, so the next
                        // entry of any type writes directly below.
                        row++;
                    }
                    // A type 2 row is a sub-heading showing the totals of the type 3 rows under
                    // it. It is bold at size 14 and has no fill.
                    if (item.topic_type == 2)
                    {
                        // The type 3 items that follow this row, up to the next type 1, 2 or 4
                        // item. Sum over an empty selection gives 0, so a heading with no type 3
                        // items under it shows zeros.
                        var detail_rows = revenue_estimate.revenue_estimates_details.SkipWhile(d => !ReferenceEquals(d, item)).Skip(1).TakeWhile(d => d.topic_type != 1 && d.topic_type != 2 && d.topic_type != 4).Where(d => d.topic_type == 3);
                        // Each Sum runs the whole chain again from the start of the list. Example:
                        // in the list [1 A, 2 B, 3 c1, 3 c2, 2 D, 3 e1, 4 total], B finds itself
                        // by reference, skips itself, takes c1 and c2 and stops at D, so B shows
                        // c1 + c2 and D shows only e1. Entries of any other type inside that span
                        // pass TakeWhile but are dropped by Where. Matching by reference keeps two
                        // entries with equal fields from being confused.
                        var sum_detail_revenue_estimates = detail_rows.Sum(d => d.revenue_estimates);
                        var sum_detail_less_revenue_estimates = detail_rows.Sum(d => d.less_revenue_estimates);
                        var sum_detail_balance_revenue_estimates = detail_rows.Sum(d => d.balance_revenue_estimates);
                        var sum_detail_less_accumulated_income = detail_rows.Sum(d => d.less_accumulated_income);
                        var sum_detail_balance_before_allocating_according = detail_rows.Sum(d => d.balance_before_allocating_according);
                        var sum_detail_contribution_utility_bills = detail_rows.Sum(d => d.contribution_utility_bills);
                        var sum_detail_contribution_central_budget = detail_rows.Sum(d => d.contribution_central_budget);
                        var sum_detail_contribution_central_expenditure = detail_rows.Sum(d => d.contribution_central_expenditure);
                        var sum_detail_expenditure_limit = detail_rows.Sum(d => d.expenditure_limit);
                        // Column 1 keeps the entry's own topic, but the amount columns come from
                        // the detail sums, so amounts stored on the type 2 entry itself are not
                        // shown in its row.
                        wsheet.Cell(row, 1).Value = item.topic;
                        wsheet.Cell(row, 2).Value = sum_detail_revenue_estimates;
                        wsheet.Cell(row, 3).Value = "บาท";
                        wsheet.Cell(row, 4).Value = sum_detail_less_revenue_estimates;
                        wsheet.Cell(row, 5).Value = "บาท";
                        wsheet.Cell(row, 6).Value = sum_detail_balance_revenue_estimates;
                        wsheet.Cell(row, 7).Value = "บาท";
                        wsheet.Cell(row, 8).Value = sum_detail_less_accumulated_income;
                        wsheet.Cell(row, 9).Value = "บาท";
                        wsheet.Cell(row, 10).Value = sum_detail_balance_before_allocating_according;
                        wsheet.Cell(row, 11).Value = "บาท";
                        wsheet.Cell(row, 12).Value = sum_detail_contribution_utility_bills;
                        wsheet.Cell(row, 13).Value = "บาท";
                        wsheet.Cell(row, 14).Value = sum_detail_contribution_central_budget;
                        wsheet.Cell(row, 15).Value = "บาท";
                        wsheet.Cell(row, 16).Value = sum_detail_contribution_central_expenditure;
                        wsheet.Cell(row, 17).Value = "บาท";
                        wsheet.Cell(row, 18).Value = sum_detail_expenditure_limit;
                        wsheet.Cell(row, 19).Value = "บาท";

                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        // Type 2 rows are bold at size 14 with no background fill, which sets them
                        // apart from the filled type 1 and type 4 rows.
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Font.SetBold().Font.FontSize = 14;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Alignment.WrapText = true;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        wsheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        wsheet.Range(wsheet.Cell(row, 2), wsheet.Cell(row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        wsheet.Cell(row, 2).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 4).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 6).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 8).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 10).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 12).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 14).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 16).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 18).Style.NumberFormat.SetFormat("#,#0");

                        wsheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        row++;
                    }
                    // A type 3 row is a detail line written from its own fields, with no summing.
                    if (item.topic_type == 3)
                    {
                        wsheet.Cell(row, 1).Value = item.topic;
                        wsheet.Cell(row, 2).Value = item.revenue_estimates;
                        wsheet.Cell(row, 3).Value = "บาท";
                        wsheet.Cell(row, 4).Value = item.less_revenue_estimates;
                        wsheet.Cell(row, 5).Value = "บาท";
                        wsheet.Cell(row, 6).Value = item.balance_revenue_estimates;
                        wsheet.Cell(row, 7).Value = "บาท";
                        wsheet.Cell(row, 8).Value = item.less_accumulated_income; ;
                        wsheet.Cell(row, 9).Value = "บาท";
                        wsheet.Cell(row, 10).Value = item.balance_before_allocating_according;
                        wsheet.Cell(row, 11).Value = "บาท";
                        wsheet.Cell(row, 12).Value = item.contribution_utility_bills;
                        wsheet.Cell(row, 13).Value = "บาท";
                        wsheet.Cell(row, 14).Value = item.contribution_central_budget;
                        wsheet.Cell(row, 15).Value = "บาท";
                        wsheet.Cell(row, 16).Value = item.contribution_central_expenditure;
                        wsheet.Cell(row, 17).Value = "บาท";
                        wsheet.Cell(row, 18).Value = item.expenditure_limit;
                        wsheet.Cell(row, 19).Value = "บาท";

                        // Type 3 rows are not bolded. Their font size is set cell by cell further
                        // down rather than on this range, with the same result of size 14 across
                        // columns 1 to 19.
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Alignment.WrapText = true;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        wsheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        wsheet.Range(wsheet.Cell(row, 2), wsheet.Cell(row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;

                        wsheet.Cell(row, 2).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 4).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 6).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 8).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 10).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 12).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 14).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 16).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 18).Style.NumberFormat.SetFormat("#,#0");

                        wsheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Setting the size on each of the 19 cells one by one gives the same
                        // result as one setting on the row range.
                        wsheet.Cell(row, 1).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 2).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 3).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 4).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 5).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 6).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 7).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 8).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 9).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 10).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 11).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 12).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 13).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 14).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 15).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 16).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 17).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 18).Style.Font.FontSize = 14;
                        wsheet.Cell(row, 19).Style.Font.FontSize = 14;
                        // Type 3 rows advance row like every other type, so detail lines follow
                        // their heading without gaps.
                        row++;
                    }
                    // A type 4 row is the closing total line. It repeats the precomputed type 2
                    // totals used by the type 1 branch, so a report with one type 1 and one type 4
                    // entry shows equal amounts in both rows.
                    if (item.topic_type == 4)
                    {
                        // Column 1 gets a fixed label instead of item.topic, so the entry's topic
                        // text is not shown.
                        wsheet.Cell(row, 1).Value = "รวม";
                        wsheet.Cell(row, 2).Value = sum_topic_revenue_estimates;
                        wsheet.Cell(row, 3).Value = "บาท";
                        wsheet.Cell(row, 4).Value = sum_topic_less_revenue_estimates;
                        wsheet.Cell(row, 5).Value = "บาท";
                        wsheet.Cell(row, 6).Value = sum_topic_balance_revenue_estimates;
                        wsheet.Cell(row, 7).Value = "บาท";
                        wsheet.Cell(row, 8).Value = sum_topic_less_accumulated_income;
                        wsheet.Cell(row, 9).Value = "บาท";
                        wsheet.Cell(row, 10).Value = sum_topic_balance_before_allocating_according;
                        wsheet.Cell(row, 11).Value = "บาท";
                        wsheet.Cell(row, 12).Value = sum_topic_contribution_utility_bills;
                        wsheet.Cell(row, 13).Value = "บาท";
                        wsheet.Cell(row, 14).Value = sum_topic_contribution_central_budget;
                        wsheet.Cell(row, 15).Value = "บาท";
                        wsheet.Cell(row, 16).Value = sum_topic_contribution_central_expenditure;
                        wsheet.Cell(row, 17).Value = "บาท";
                        wsheet.Cell(row, 18).Value = sum_topic_expenditure_limit;
                        wsheet.Cell(row, 19).Value = "บาท";

                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Font.FontName = "TH SarabunPSK";
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Font.SetBold().Font.FontSize = 16;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Alignment.WrapText = true;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // The fixed label is centered, unlike the left-aligned topics of the other
                        // row types.
                        wsheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        wsheet.Range(wsheet.Cell(row, 2), wsheet.Cell(row, 19)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        wsheet.Range(wsheet.Cell(row, 1), wsheet.Cell(row, 19)).Style.Fill.BackgroundColor = XLColor.FromArgb(252, 228, 214);

                        wsheet.Cell(row, 2).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 4).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 6).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 8).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 10).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 12).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 14).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 16).Style.NumberFormat.SetFormat("#,#0");
                        wsheet.Cell(row, 18).Style.NumberFormat.SetFormat("#,#0");

                        wsheet.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        wsheet.Cell(row, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        row++;
                    }
                    // A footer block starts at the current row, after any row this same entry has
                    // just written. It fills columns N to Q over three rows: signature and role
                    // label, position, and phone. Example: with row at 20 the block uses rows 20,
                    // 21 and 22, and the next entry starts at row 24, leaving row 23 empty.
                    if (item.is_footer == true)
                    {
                        wsheet.Cell(row, 14).Value = "ลงชื่อ";
                        // author_name, position_name and phone come from the body's top level, so
                        // every footer block in one report shows the same person.
                        wsheet.Cell(row, 15).Value = revenue_estimate.author_name;
                        // The role label goes in column 17, and column 16 between it and the name
                        // stays empty.
                        wsheet.Cell(row, 17).Value = "ผู้จัดทำ";

                        wsheet.Cell(row + footerspace, 14).Value = "ตำแหน่ง";
                        wsheet.Cell(row + footerspace, 15).Value = revenue_estimate.position_name;

                        wsheet.Cell(row + topfooter, 14).Value = "เบอร์โทรติดต่อ";
                        wsheet.Cell(row + topfooter, 15).Value = "'" + revenue_estimate.phone;

                        // Bold size-14 font is set on the first footer row across columns 14 to
                        // 17; the lines below style the position and phone rows one cell at a
                        // time.
                        wsheet.Range(wsheet.Cell(row, 14), wsheet.Cell(row, 17)).Style.Font.FontName = "TH SarabunPSK";
                        wsheet.Range(wsheet.Cell(row, 14), wsheet.Cell(row, 17)).Style.Font.SetBold().Font.FontSize = 14;

                        wsheet.Cell(row, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        // Labels in column 14 are right-aligned so they sit against the values
                        // centered in column 15.
                        wsheet.Cell(row + 1, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        wsheet.Cell(row + 2, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        wsheet.Cell(row + 1, 14).Style.Font.FontName = "TH SarabunPSK";
                        wsheet.Cell(row + 2, 14).Style.Font.FontName = "TH SarabunPSK";
                        wsheet.Cell(row + 1, 14).Style.Font.SetBold().Font.FontSize = 14;
                        wsheet.Cell(row + 2, 14).Style.Font.SetBold().Font.FontSize = 14;

                        // Name, position and phone values in column 15 are bold, size 14 and
                        // centered; on the signature row the range also covers column 16.
                        wsheet.Range(wsheet.Cell(row, 15), wsheet.Cell(row, 16)).Style.Font.FontName = "TH SarabunPSK";
                        wsheet.Range(wsheet.Cell(row + 1, 15), wsheet.Cell(row, 16)).Style.Font.FontName = "TH SarabunPSK";
                        wsheet.Cell(row + 2, 15).Style.Font.FontName = "TH SarabunPSK";

                        wsheet.Range(wsheet.Cell(row, 15), wsheet.Cell(row, 16)).Style.Font.SetBold().Font.FontSize = 14;
                        wsheet.Range(wsheet.Cell(row + 1, 15), wsheet.Cell(row, 16)).Style.Font.SetBold().Font.FontSize = 14;
                        wsheet.Cell(row + 2, 15).Style.Font.SetBold().Font.FontSize = 14;

                        wsheet.Range(wsheet.Cell(row, 15), wsheet.Cell(row, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        wsheet.Range(wsheet.Cell(row + 1, 15), wsheet.Cell(row, 16)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        wsheet.Cell(row + 2, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        // These three steps move row by 1 + footerspace + topfooter, which is 4 in
                        // total, past the three footer lines plus one blank row.
                        row++;
                        row += footerspace;
                        row += topfooter;

                    }
                }
            }

            // ToArray copies the saved bytes into a new array, so the response content does not
            // depend on the stream, which is disposed when the using block exits.
            using (MemoryStream stream = new MemoryStream())
            {
                // SaveAs writes the whole workbook in xlsx format into memory; nothing is written
                // to disk.
                workbook.SaveAs(stream);
                var content = stream.ToArray();

                // Uses local server time to the second, so two downloads in the same second get
                // the same file name.
                string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The content type is the standard one for xlsx workbooks, and passing a file name
                // makes the response a download under that name.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "revenue_estimates_" + timestamp + ".xlsx");
            }
        }
    }
}
