/*
 * Turns posted budget-request data into FastReport documents for three report endpoints, each
 * returning PDF, Excel or Word according to the route's type segment. Each action fills in derived
 * fields on the request model: column sums, per-row totals, comma-grouped numbers, Thai text lines
 * or Thai-calendar date parts. It then wraps the model in a one-element list, registers that list
 * as the report's only data source, prepares the template from the configured report folder and
 * exports it. The only shared state is the injected Setting, and its report_path is all that is
 * read from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน ร.(คำของบประมาณรายจ่ายจากเงินรายได้)")]
    public partial class Ro : Controller
    {
        private readonly Setting _setting;

        /// <summary>
        /// Setting comes in through the constructor; the actions use it only to find the .frx
        /// templates.
        /// </summary>
        public Ro(Setting setting)
        {
            _setting = setting;
        }


        //ร5
        [SwaggerOperation("ร5. คำชี้แจงงบลงทุน ค่าที่ดินและสิ่งก่อสร้าง")]
        [HttpPost]
        [Route("reports/ro_five/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRoFiveReport([FromRoute] string type,
            [FromBody] ro_five building_fours)
        {
            //building_fours
            foreach (var y in building_fours.building_type)
            {
                // Any entry with usage_per_target sets the totals again from the whole list, so
                // the result is the same however many entries have data. With no such entry, the
                // totals stay as the request sent them.
                if (y.usage_per_target != null)
                {
                    // The six report totals span every entry in building_type that has a
                    // usage_per_target. Sum over decimal? skips null values and gives 0 for an
                    // empty list.
                    var usage = building_fours.building_type.Where(b => b.usage_per_target != null).SelectMany(b => b.usage_per_target);
                    // A nullable value always equals itself, null included, so the Where keeps
                    // every row. The columns shift by one: sum_year1 comes from used_year,
                    // sum_year2 from year1, and so on, up to sum_year6 from year5.
                    decimal? sum_year1 = usage.Where(d => d.used_year == d.used_year)
                        .Sum(o => o.used_year);
                    building_fours.sum_year1 = sum_year1;
                    decimal? sum_year2 = usage.Where(d => d.year1 == d.year1)
                        .Sum(o => o.year1);
                    building_fours.sum_year2 = sum_year2;
                    decimal? sum_year3 = usage.Where(d => d.year2 == d.year2)
                        .Sum(o => o.year2);
                    building_fours.sum_year3 = sum_year3;
                    decimal? sum_year4 = usage.Where(d => d.year3 == d.year3)
                        .Sum(o => o.year3);
                    building_fours.sum_year4 = sum_year4;
                    decimal? sum_year5 = usage.Where(d => d.year4 == d.year4)
                        .Sum(o => o.year4);
                    building_fours.sum_year5 = sum_year5;
                    decimal? sum_year6 = usage.Where(d => d.year5 == d.year5)
                        .Sum(o => o.year5);
                    building_fours.sum_year6 = sum_year6;
                }
            }

            foreach (var x in building_fours.budget_limit)
            {
                if (x != null)
                {
                    // Sums amount over the whole budget_limit list, with nulls adding nothing:
                    // 100, null and 50 give 150, and all nulls give 0.
                    decimal? amount = building_fours.budget_limit.Where(d => d.amount == d.amount)
                        .Sum(o => o.amount);

                    building_fours.amount = amount;

                    if (x.outside_amount != null)
                    {
                        decimal? outside_amount = building_fours.budget_limit.Where(d => d.outside_amount == d.outside_amount)
                            .Sum(o => o.outside_amount);
                        building_fours.outside_amount = outside_amount;
                    }

                    // A null outside_amount on the current element clears the grand outside total
                    // only when no element has an outside_amount.
                    if (x.outside_amount == null && !building_fours.budget_limit.Any(d => d.outside_amount != null))
                    {
                        building_fours.outside_amount = null;

                    }

                    // A row's own total is written only when both parts are present. A row missing
                    // either part keeps whatever total_amount it was sent with.
                    if (x.amount != null && x.outside_amount != null)
                    {
                        x.total_amount = x.amount + x.outside_amount;
                    }
                    // The grand total is redone after each row, so once the loop ends it covers
                    // every row's total_amount, whether sent or set here.
                    decimal? total_amount = building_fours.budget_limit.Where(d => d.total_amount == d.total_amount)
                        .Sum(o => o.total_amount);
                    building_fours.total_amount = total_amount;
                }
            }

            foreach (var z in building_fours.basic_information)
            {
                if (z.list != null)
                {
                    string number = z.list;
                    // Only the digits before any decimal point are kept, so existing commas are
                    // dropped before regrouping. A decimal part other than zeros is added back
                    // afterwards.
                    int point = number.IndexOf('.');
                    // Example: "1234567.50" has its point at index 7, giving the digits "1234567".
                    // Commas and other non-digits before the point are dropped, so "1,234" also
                    // becomes "1234".
                    string digits = string.Concat((point >= 0 ? number.Substring(0, point) : number).Where(c => c >= '0' && c <= '9'));
                    // Only lengths 4 to 8 get commas. Each loop runs once because its step equals
                    // the length. For any other length list stays as sent, and the z.list !=
                    // number test below then keeps the decimal part from being appended a second
                    // time.
                    if (digits.Length == 4)
                    {
                        for (int i = 1; i <= digits.Length - 1; i += 4)
                        {
                            z.list = digits.Insert(i, ",");
                        }
                    }

                    else if (digits.Length == 5)
                    {
                        for (int i = 2; i <= digits.Length - 1; i += 5)
                        {
                            z.list = digits.Insert(i, ",");
                        }
                    }

                    else if (digits.Length == 6)
                    {
                        for (int i = 3; i <= digits.Length - 1; i += 6)
                        {
                            z.list = digits.Insert(i, ",");
                        }
                    }

                    else if (digits.Length == 7)
                    {
                        // Seven digits: inserting at 1 gives "1,234567", and inserting at 5 in
                        // that string gives "1,234,567". The second index counts the comma already
                        // added.
                        for (int i = 1, j = 5; i <= digits.Length - 1; i += 7, j += 7)
                        {
                            z.list = digits.Insert(i, ",").Insert(j, ",");
                        }
                    }

                    else if (digits.Length == 8)
                    {
                        // Eight digits: "12345678" becomes "12,345678" and then "12,345,678".
                        for (int i = 2, j = 6; i <= digits.Length - 1; i += 8, j += 8)
                        {
                            z.list = digits.Insert(i, ",").Insert(j, ",");
                        }
                    }

                    // The original decimal part is added back only when it holds a digit other
                    // than zero. ".50" trims to "5", so "1,234,567.50" results, while ".0000"
                    // trims to nothing and is dropped.
                    if (point >= 0 && z.list != number && number.Substring(point + 1).Trim('0') != "")
                    {
                        z.list += number.Substring(point);
                    }

                    // This raw string gets a fixed display form.
                    if (number == "20000000.0000")
                    {
                        z.list = "20,000,000";
                    }


                }

            }


            // Each boq entry becomes bullet lines of Thai text, chosen by is_data. Entries whose
            // is_data is neither "1" nor "2" keep their text fields as sent.
            foreach (var is_data in building_fours.boq)
            {

                if (is_data.is_data == "1")
                {
                    string have = is_data.have;

                    // Unlike list, have is grouped as it stands, with no stripping of commas or
                    // decimals, so its length counts every character. The comma places are the
                    // same as for list, and other lengths are left alone.
                    if (have.Length == 4)
                    {
                        for (int i = 1; i <= have.Length - 1; i += 4)
                        {
                            is_data.have = have.Insert(i, ",");
                        }
                    }

                    else if (have.Length == 5)
                    {
                        for (int i = 2; i <= have.Length - 1; i += 5)
                        {
                            is_data.have = have.Insert(i, ",");
                        }
                    }

                    else if (have.Length == 6)
                    {
                        for (int i = 3; i <= have.Length - 1; i += 6)
                        {
                            is_data.have = have.Insert(i, ",");
                        }
                    }

                    else if (have.Length == 7)
                    {
                        for (int i = 1, j = 5; i <= have.Length - 1; i += 7, j += 7)
                        {
                            is_data.have = have.Insert(i, ",").Insert(j, ",");
                        }
                    }

                    else if (have.Length == 8)
                    {
                        for (int i = 2, j = 6; i <= have.Length - 1; i += 8, j += 8)
                        {
                            is_data.have = have.Insert(i, ",").Insert(j, ",");
                        }
                    }

                    // Case "1" fills five lines: the budget amount, the months when BOQ
                    // preparation is pending, when it is done and when it is approved, and the
                    // construction contract month.
                    is_data.text1 = "- มี วงเงิน " + is_data.have + " บาท";
                    is_data.text2 = "- ดำเนินการจัดทำ BOQ เดือน " + is_data.pending_boq_month;
                    is_data.text3 = "- BOQ แล้วเสร็จเดือน " + is_data.done_boq_month ;
                    is_data.text4 = "- ขออนุมัติ BOQ เดือน " + is_data.approval_month ;
                    is_data.text5 = "- ทำสัญญาก่อสร้าง  เดือน " + is_data.construction_contract_month ;
                }

                // Case "2" fills only three lines: none, the expected month and year, and the
                // current step. text4 and text5 keep whatever they held.
                if (is_data.is_data == "2")
                {

                    is_data.text1 = "- ไม่มี";
                    is_data.text2 = "- กรณีไม่มีคาดว่าจะแล้วเสร็จ เดือน " + is_data.months + " ปี " + is_data.years;
                    is_data.text3 = "- ขณะนี้อยูในขั้นตอน " + is_data.step;
                }

            }


            // The report is prepared from a single record, and the wrapping list gives that record
            // the collection shape RegisterData takes.
            var buildingFourList = new List<ro_five>
            {
                building_fours
            };
            using var report = new FastReport.Report();

            // The folder and file name are joined by plain concatenation, so report_path must end
            // with a path separator.
            report.Load(_setting.report_path + "ro_five.frx");
            report.RegisterData(buildingFourList, "ro_five");
            report.Prepare();

            // Each export writes into this stream, which is then handed to the File result.
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();

                    report.Export(pdfExport, stream);

                    // Exporting leaves the position at the end, and without this rewind the
                    // response body would be empty.
                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/pdf");
                // "xls" and "xlsx" both produce an Excel 2007 workbook with an .xlsx name.
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();

                    report.Export(excelExport, stream);

                    stream.Seek(0, SeekOrigin.Begin);

                    // The download name is the server's local time to the second, for example
                    // 20240102030405.xlsx when the request is handled at 03:04:05.
                    var timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                        timestamp + ".xlsx");

                // "doc" and "docx" both export Word 2007 content. It is returned with no download
                // name.
                case "doc":
                case "docx":
                    var wordExport = new Word2007Export();

                    report.Export(wordExport, stream);

                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/vnd.ms-word");

                // Any other type still prepares the report but answers 200 with no body.
                default:
                    return Ok();
            }



        }
        //ร5

        //ร8
        [SwaggerOperation("ร8. ประมาณการรายรับจากงานวิจัยภายนอก")]
        [HttpPost]
        [Route("reports/external_research/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetExReport([FromRoute] string type, [FromBody] external_research external)
        {
            // Sum over nullable decimals gives 0, not null, when every value is null or the list
            // is empty. These sums therefore come back as numbers whenever data itself is present.
            decimal? budget_1 = external.data.Sum(g => g.budget_1);
            decimal? budget_2 = external.data.Sum(g => g.budget_2);
            decimal? budget_3 = external.data.Sum(g => g.budget_3);
            decimal? budget_4 = external.data.Sum(g => g.budget_4);
            decimal? budget_5 = external.data.Sum(g => g.budget_5);
            decimal? budget_6 = external.data.Sum(g => g.budget_received);
            decimal? budget_7 = external.data.Sum(g => g.total_budget);
            decimal? budget_8 = external.data.Sum(g => g.expenses);

            // Totals map as follows: total_1 is budget received, total_2 is expenses, and total_3
            // to total_7 are budget_1 to budget_5. project_amount repeats the budget received.
            if (budget_1 != null && budget_2 != null && budget_3 != null && budget_4 != null &&
                    budget_5 != null)
                {
                    external.project_amount = budget_6;
                    external.total_1 = budget_6;
                    external.total_2 = budget_8;
                    external.total_3 = budget_1;
                    external.total_4 = budget_2;
                    external.total_5 = budget_3;
                    external.total_6 = budget_4;
                    external.total_7 = budget_5;
                }

            // The th-TH culture formats with the Thai Buddhist calendar, so data_year is 543 more
            // than the Gregorian year and data_month is the Thai month name.
            CultureInfo thCl = new CultureInfo("th-TH");
            if (external.data_date != null)
            {
                
                external.data_day = external.data_date.Value.ToString("dd", thCl);
                external.data_month = external.data_date.Value.ToString("MMMM", thCl);
                external.data_year = external.data_date.Value.ToString("yyyy", thCl);
            }
            // With no date, the three parts become empty strings rather than null.
            if (external.data_date == null)
            {
                external.data_day = "";
                external.data_month = "";
                external.data_year = "";
            }


            if (external.data != null)
                foreach (var s in external.data)
                {
                    // Lifted addition makes the row total null if any of the five budgets is null.
                    // For example, 100 + null + 50 + 0 + 0 gives null, not 150.
                    s.total_budget = s.budget_1 + s.budget_2 + s.budget_3 + s.budget_4 + s.budget_5;

                    // The column sum is redone on every pass, so it includes all row totals only
                    // after the last row. Null row totals add nothing.
                    decimal? institutional_subsidy_fee = external.data.Sum(y => y.total_budget);
                    external.institutional_subsidy_fee = institutional_subsidy_fee;
                    external.total_8 = external.institutional_subsidy_fee;
                }


            var externalList = new List<external_research>
            {
                external
            };
            using var report = new FastReport.Report();

            report.Load(_setting.report_path + "external_research.frx");
            report.RegisterData(externalList, "external_research");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();

                    report.Export(pdfExport, stream);

                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();

                    report.Export(excelExport, stream);

                    stream.Seek(0, SeekOrigin.Begin);

                    var nowss = DateTime.Now.ToString("yyyyMMddHHmmss");

                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                        nowss + ".xlsx");
                default:
                    return Ok();
            }
            

        }
        //ร8

        //ร9
        [SwaggerOperation("ร9. ประมาณการรายรับจากงานบริการวิชาการ")]
        [HttpPost]
        [Route("reports/ro_nine/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetNineReport([FromRoute] string type, [FromBody] ro_nine external)
        {
            // Same aggregation as the external research report. The difference is that no
            // project_amount is set and the column sum goes straight into total_8.
            decimal? budget_1 = external.data.Sum(g => g.budget_1);
            decimal? budget_2 = external.data.Sum(g => g.budget_2);
            decimal? budget_3 = external.data.Sum(g => g.budget_3);
            decimal? budget_4 = external.data.Sum(g => g.budget_4);
            decimal? budget_5 = external.data.Sum(g => g.budget_5);
            decimal? budget_6 = external.data.Sum(g => g.budget_received);
            decimal? budget_7 = external.data.Sum(g => g.total_budget);
            decimal? budget_8 = external.data.Sum(g => g.expenses);

            // Because nullable Sum never returns null, this mapping runs whenever the sums above
            // complete. The total_1 to total_7 order is the same as in the external research
            // report.
            if (budget_1 != null && budget_2 != null && budget_3 != null && budget_4 != null &&
                budget_5 != null)
            {
                external.total_1 = budget_6;
                external.total_2 = budget_8;
                external.total_3 = budget_1;
                external.total_4 = budget_2;
                external.total_5 = budget_3;
                external.total_6 = budget_4;
                external.total_7 = budget_5;
            }

            // th-TH means Buddhist Era years and Thai month names here too.
            CultureInfo thCl = new CultureInfo("th-TH");
            if (external.data_date != null)
            {

                external.data_day = external.data_date.Value.ToString("dd", thCl);
                external.data_month = external.data_date.Value.ToString("MMMM", thCl);
                external.data_year = external.data_date.Value.ToString("yyyy", thCl);
            }
            if (external.data_date == null)
            {
                external.data_day = "";
                external.data_month = "";
                external.data_year = "";
            }


            if (external.data != null)
                foreach (var s in external.data)
                {
                    // A row total is null when any of its five budgets is null, and it then adds
                    // nothing to total_8.
                    s.total_budget = s.budget_1 + s.budget_2 + s.budget_3 + s.budget_4 + s.budget_5;

                    decimal? total_8 = external.data.Sum(y => y.total_budget);
                    external.total_8 = total_8;
                }


            var externalList = new List<ro_nine>
            {
                external
            };
            using var report = new FastReport.Report();

            report.Load(_setting.report_path + "ro_nine.frx");
            report.RegisterData(externalList, "ro_nine");
            report.Prepare();

            var stream = new MemoryStream();
            // This report offers only PDF and Excel. "doc" and "docx" fall to the empty 200 reply.
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();

                    report.Export(pdfExport, stream);

                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();

                    report.Export(excelExport, stream);

                    stream.Seek(0, SeekOrigin.Begin);

                    var nowss = DateTime.Now.ToString("yyyyMMddHHmmss");

                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                        nowss + ".xlsx");
                default:
                    return Ok();
            }
        }
        //ร9
    }
}
