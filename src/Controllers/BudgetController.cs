/*
 * Builds downloadable budget reports from data posted in the request body. Each action may first
 * fill in display fields on the posted model, such as fixed Thai labels, unit captions and running
 * row numbers. It then wraps the model in a one-element list, registers it as the data source of a
 * FastReport template loaded from _setting.report_path, prepares the report and streams it back.
 * The route's type segment picks PDF or an Excel 2007 workbook. Any other type gives an empty 200
 * response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using FastReport.Export.OoXML;
using braberio.Models;
using Microsoft.Extensions.Configuration;
using System.Data;
using FastReport;


namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        /// <summary>
        /// Passes the posted summary straight to the template with no changes; the report only
        /// shows what the caller sent.
        /// </summary>
        [SwaggerOperation("ตารางสรุปงบประมาณประจำปี แยกตามผลผลิตของมหาวิทยาลัย")]
        [HttpPost("reports/summary_budget_university/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSumBudgetUniReport([FromRoute] string type, [FromBody] summary_budget_university summary)
        {
            // RegisterData takes a collection, so the single posted object is wrapped to act as a
            // one-row data source under the name the template binds to.
            List<summary_budget_university> summary_budget_universities = new List<summary_budget_university>() { summary};
            using Report report = new Report();
            // The template path is built by plain string concatenation, so report_path must
            // already end with a directory separator.
            report.Load(_setting.report_path + "summary_budget_university.frx");
            report.RegisterData(summary_budget_universities, "summary_budget_university");
            // Prepare must run after RegisterData and before Export, because it builds the pages
            // from the registered data. Here it runs even when type later falls to the default
            // branch.
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    //export to pdf
                    FastReport.Export.Pdf.PDFExport pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    // Export leaves the stream position at its end. Rewinding is needed because
                    // File streams from the current position, so skipping this would send an empty
                    // body.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                // Both xls and xlsx produce the OpenXML xlsx format, and the download name always
                // ends in .xlsx.
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new Excel2007Export();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    // Uses server local time, so a request at 14:05:09 on the 3rd of a month gives
                    // a name like summary_budget_university_yyyyMM03140509.xlsx.
                    string dt = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_budget_university_" + dt + ".xlsx");
                default:
                    return Ok();//end default
            }//end switch
        }

        /// <summary>
        /// Walks the nested budget tree in place, adding labels and row numbers for the template,
        /// then renders it the same way as the summary report.
        /// </summary>
        [SwaggerOperation("แบบฟอร์มสรุปรายจ่าย v1")]
        [HttpPost("reports/budget_expenditure_report_from_revenue/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetExpenditureRevenueReport([FromRoute] string type, [FromBody] budget_expenditure_report_from_revenue budget)
        {
            // Used only as the total of the placeholder row added at the line that fills empty
            // details2 lists.
            int total_sum = 999999999;
            // Declared at method scope, so topic numbering of budget_personnel_list_2 entries runs
            // on across every budget and personnel list in the request rather than restarting. For
            // example, two budgets with two titled entries each are numbered 1, 2, 3, 4.
            int row_no1 = 1;


            budget[] work_down_budgets = budget.budgets.ToArray();
            foreach (budget work_list in work_down_budgets)
            {
                // Replaces personnel_list_s with a new list holding only the single
                // personnel_lists object. The loop below therefore runs exactly once per budget,
                // over that object.
                work_list.personnel_list_s = new List<personnel_list> { work_list.personnel_lists };

                foreach (personnel_list work_list2 in work_list.personnel_list_s)
                {
                    foreach (budget_personnel_list work_list3 in work_list2.budget_personnel_lists)
                    {
                        if (work_list3.rate != null)
                        {
                            work_list3.text1 = "อัตรา";
                        }

                        // Counted on every pass of the enclosing loop. With exactly one entry, the
                        // first entry gets the fixed topic label; the two-entry case is handled
                        // after the nested loops.
                        int rs = work_list2.budget_personnel_lists.Count();
                        if (rs == 1)
                        {
                            work_list2.budget_personnel_lists[0].topic = "งบบุคลากร";
                        }

                        foreach (budget_personnel_list_2 work_list4 in work_list3.budget_personnel_lists_2)
                        {
                            if (work_list4.rate != null)
                            {
                                work_list4.text1 = "อัตรา";
                            }

                            // Declared inside the budget_personnel_list_2 loop, so budget_rates
                            // numbering restarts at 1 for each such entry. It only advances for
                            // rates that have a topic, so untitled rates leave no gap.
                            int row_no2 = 1;
                            if (work_list4.topic != null)
                            {
                                work_list4.row_no = row_no1;
                                row_no1 = row_no1 + 1;
                            }

                            foreach (budget_rate work_list5 in work_list4.budget_rates)
                            {
                                if (work_list5.rate != null)
                                {
                                    work_list5.text1 = "อัตรา";
                                }
                                // Restarts the details numbering for each budget_rate. Only
                                // details with a position_level get a number and advance it.
                                int row_no3 = 1;
                                if (work_list5.topic != null)
                                {
                                    work_list5.row_no = row_no2;
                                    row_no2 = row_no2 + 1;
                                }

                                foreach (details work_list6 in work_list5.details)
                                {
                                    // Restarts for each detail, so details2 rows are numbered 1,
                                    // 2, … within their own parent. Only rows with a topic are
                                    // counted and labelled.
                                    int row_no4 = 1;

                                    if (work_list6.rate != null)
                                    {
                                        work_list6.text1 = "อัตรา";
                                    }

                                    if (work_list6.position_level != null)
                                    {
                                        work_list6.row_no = row_no3;
                                        row_no3 = row_no3 + 1;
                                    }
                                    if (work_list6.details2 != null)
                                    {
                                        foreach (details2 work_list7 in work_list6.details2)
                                        {
                                            if (work_list7.topic != null)
                                            {
                                                work_list7.row_no = row_no4;
                                                row_no4 = row_no4 + 1;
                                                work_list7.text1 = "บาท";

                                            }
                                        }
                                    }

                                    // Runs after the numbering loop, so the placeholder added to
                                    // an empty but non-null details2 list gets no row number or
                                    // unit label. A null details2 is left null.
                                    if (work_list6.details2 != null && !work_list6.details2.Any())
                                    {
                                        work_list6.details2.Add(new details2
                                        {
                                            topic = "",
                                            total = total_sum
                                        });
                                    }
                                }
                            }
                        }

                        // Runs after the nested loops for each entry. Once the list has exactly
                        // two entries, the second one is relabelled and the labels and row numbers
                        // on the first item of each of its nested levels are cleared. This
                        // overrides what the loops above set on those items.
                        if (rs == 2)
                        {
                            work_list2.budget_personnel_lists[0].topic = "งบบุคลากร";
                            work_list2.budget_personnel_lists[1].topic = "งบดําเนินงาน";
                            work_list2.budget_personnel_lists[1].text1 = null;
                            work_list2.budget_personnel_lists[1].budget_personnel_lists_2[0].text1 = null;
                            work_list2.budget_personnel_lists[1].budget_personnel_lists_2[0].row_no = null;
                            work_list2.budget_personnel_lists[1].budget_personnel_lists_2[0].budget_rates[0].row_no = null;
                            work_list2.budget_personnel_lists[1].budget_personnel_lists_2[0].budget_rates[0].text1 = null;
                            work_list2.budget_personnel_lists[1].budget_personnel_lists_2[0].budget_rates[0].details[0].text1 = null;
                        }
                    }
                }
            }

            // The mutated request object itself becomes the single data row, so every change above
            // is what the template sees.
            List<budget_expenditure_report_from_revenue> budget_expenditure_report_from_revenues = new List<budget_expenditure_report_from_revenue>() { budget };

            using Report report = new Report();
            report.Load(_setting.report_path + "budget_expenditure_report_from_revenue.frx");
            report.RegisterData(budget_expenditure_report_from_revenues, "budget_expenditure_report_from_revenue");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    //export to pdf
                    FastReport.Export.Pdf.PDFExport pdf = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new Excel2007Export();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    string dt = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "budgetExpenditure_" + dt + ".xlsx");
                default:
                    return Ok();//end default
            }//end switch
        }


        /// <summary>
        /// A second overload of the same action name, told apart by its route and body type. It
        /// numbers a flat details list whose topic_type values act as a hierarchy given only by
        /// list order.
        /// </summary>
        [SwaggerOperation("แบบฟอร์มสรุปรายจ่าย v2")]
        [HttpPost("reports/budget_expenditure_report_from_revenue_v2/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetExpenditureRevenueReport([FromRoute] string type, [FromBody] budget_expenditure_report_from_revenue_v2 budget)
        {
            // row_no1, row_no5 and row_no7 count once across the whole list. The other counters
            // are reset to 1 whenever their parent topic type appears, so child numbering restarts
            // under each parent.
            int row_no1 = 1;

            int row_no2 = 0;
            int row_no3 = 0;
            int row_no4 = 0;
            int row_no5 = 1;
            int row_no6 = 0;
            int row_no7 = 1;
            int row_no8 = 0;
            int row_no9 = 0;
            int row_no10 = 0;

            // Each flag turns true when its parent type is first seen and is never reset. Child
            // types that appear before any such parent are left unmapped and unnumbered.
            bool field_1 = false;
            bool field_2 = false;
            bool field_2_2 = false;
            bool field_2_3 = false;
            bool field_3 = false;
            bool field_3_2 = false;
            bool field_3_3 = false;

            foreach (budget_expenditure_report_from_revenue_v2_detail detail in budget.details)
            {
                // Each type copies topic and values into its own set of numbered fields, so the
                // template can show each level in its own columns. The conditions are separate
                // ifs, not else-ifs, so one detail can match more than one block, as type 13 does.
                if (detail.topic_type == 1)
                {
                    detail.topic1 = detail.topic;
                    detail.amount1 = detail.value1;
                    detail.text1 = "บาท";
                }
                if (detail.topic_type == 2)
                {
                    detail.topic2 = detail.topic;
                    detail.amount2 = detail.value2;
                    detail.text2 = "บาท";
                }
                if (detail.topic_type == 3)
                {
                    detail.topic3 = detail.topic;
                    detail.amount3 = detail.value1;
                    detail.amount4 = detail.value2;
                    detail.text3 = "อัตรา";
                    detail.text4 = "บาท";
                }
                if (detail.topic_type == 4)
                {
                    detail.topic4 = detail.topic;
                    detail.amount5 = detail.value1;
                    detail.amount6 = detail.value2;
                    detail.text5 = "อัตรา";
                    detail.text6 = "บาท";
                    detail.row_no1 = row_no1;
                    row_no1 = row_no1 + 1;

                    field_1 = true;
                    row_no2 = 1;
                }
                // A trace of the order 4, 5, 6, 6, 4, 5, 6. The two type 4 rows get 1 and 2. Each
                // type 5 row gets 1, because each type 4 resets row_no2. The type 6 rows get 1, 2,
                // then 1 again, because each type 5 resets row_no3.
                if (field_1 && detail.topic_type == 5)
                {
                    detail.topic5 = detail.topic;
                    detail.amount7 = detail.value1;
                    detail.amount8 = detail.value2;
                    detail.text7 = "อัตรา";
                    detail.text8 = "บาท";
                    detail.row_no2 = row_no2;
                    row_no2 = row_no2 + 1;

                    field_2 = true;
                    row_no3 = 1;
                }
                if (field_2 && detail.topic_type == 6)
                {
                    detail.topic9 = detail.topic;
                    detail.topic10 = detail.qualification;
                    detail.amount9 = detail.value1;
                    detail.amount10 = detail.value2;
                    detail.text9 = "อัตรา";
                    detail.text10 = "บาท";
                    detail.row_no3 = row_no3;
                    row_no3 = row_no3 + 1;
                }

                if (detail.topic_type == 8)
                {
                    detail.topic12 = detail.topic;
                    detail.amount12 = detail.value1;
                    detail.text12 = "บาท";
                    detail.row_no5 = row_no5;
                    row_no5 = row_no5 + 1;
                }
                if (detail.topic_type == 9)
                {
                    detail.text13 = "รายการ";
                    detail.text14 = "จำนวน";
                    detail.text15 = "หน่วยนับ";
                    detail.text16 = "ราคาต่อหน่วย";
                    detail.text17 = "รวมเงิน";

                    field_3 = true;
                    row_no6 = 1;
                }
                // Type 10 rows are numbered only after some type 9 header. Each type 9 header
                // restarts their numbering at 1.
                if (field_3 && detail.topic_type == 10)
                {
                    detail.topic13 = detail.topic;
                    detail.amount13 = detail.value1;

                    detail.amount14 = detail.value2;
                    detail.amount15 = detail.value3;
                    detail.text18 = "บาท";
                    detail.text19 = ".";
                    detail.row_no6 = row_no6;
                    row_no6 = row_no6 + 1;
                }

                if (detail.topic_type == 11)
                {
                    detail.topic14 = detail.topic;
                    detail.amount16 = detail.value2;
                    detail.text20 = "บาท";

                    field_2_2 = true;
                    row_no10 = 1;
                }
                if (detail.topic_type == 12)
                {
                    detail.topic15 = detail.topic;

                    detail.amount17 = detail.value1;
                    detail.text21 = "บาท";
                    detail.text22 = ".";
                    detail.row_no7 = row_no7;
                    row_no7 = row_no7 + 1;
                }
                // This block must come before the row_no10 check below. Otherwise field_2_3 and
                // row_no8 would not yet be updated when later type 14 rows are read.
                if (detail.topic_type == 13)
                {
                    detail.topic16 = detail.topic;
                    detail.amount18 = detail.value2;
                    detail.text23 = "บาท";

                    field_2_3 = true;
                    row_no8 = 1;
                }
                // Type 13 rows with either of the two listed topics get no row_no10. Every other
                // type 13 row is numbered only after a type 11 row, restarting at each type 11.
                if (field_2_2 && detail.topic_type == 13 && detail.topic != "ค่าตอบแทน ค่าใช้สอยและค่าวัสดุ" && detail.topic != "ค่าใช้จ่ายดำเนินงาน")
                {
                    detail.row_no10 = row_no10;
                    row_no10 = row_no10 + 1;
                }
                if (field_2_3 && detail.topic_type == 14)
                {
                    detail.topic17 = detail.topic;
                    detail.amount19 = detail.value2;
                    detail.text24 = "บาท";
                    detail.row_no8 = row_no8;
                    row_no8 = row_no8 + 1;

                    field_3_2 = true;
                    row_no4 = 1;
                }
                // Type 7 splits by is_other. Rows with a null is_other are numbered under the
                // latest type 14 row and reset the numbering of the is_other rows that follow
                // them. A false is_other matches neither block.
                if (field_3_2 && detail.topic_type == 7 && detail.is_other == null)
                {
                    detail.topic11 = detail.topic;
                    detail.amount11 = detail.value1;
                    detail.text11 = "บาท";
                    detail.row_no4 = row_no4;
                    row_no4 = row_no4 + 1;

                    field_3_3 = true;
                    row_no9 = 1;
                }
                if (field_3_3 && detail.topic_type == 7 && detail.is_other == true)
                {
                    detail.topic18 = detail.topic;
                    detail.amount20 = detail.value1;
                    detail.text25 = "บาท";
                    detail.text26 = ".";
                    detail.row_no9 = row_no9;
                    row_no9 = row_no9 + 1;
                }

            }

            // academic_year_name_th must hold a plain integer string or Convert throws. For
            // example, "2566" gives academic_year_1 "2565" and academic_year_2 "2566". A null
            // string converts to 0, giving "-1" and "0".
            int Year = Convert.ToInt32(budget.academic_year_name_th);
            budget.academic_year_1 = (Year - 1).ToString();
            budget.academic_year_2 = Year.ToString();


            // Sum gives zero when no detail matches, so the total is never empty just because a
            // type is missing.
            decimal? sumvalue1 = budget.details.Where(f => f.topic_type == 1).Sum(d => d.value1);
            // Only type 2 rows whose topic equals this exact Thai string count. Any other type 2
            // topic is left out of the total.
            decimal? sumvalue2 = budget.details.Where(f => f.topic_type == 2 && f.topic == "รายการบุคลากร").Sum(d => d.value2);

            // For example, type 1 values 100 and 50 plus a matching type 2 value2 of 200 give a
            // total of 350.
            budget.total = sumvalue1 + sumvalue2;
            List<budget_expenditure_report_from_revenue_v2> budget_expenditure_report_from_revenues = new List<budget_expenditure_report_from_revenue_v2>() { budget };
            using Report report = new Report();
            MemoryStream stream = new MemoryStream();
            // Unlike the other actions, the template is loaded only inside a branch. PDF and Excel
            // use different templates but register the same data name, and an unknown type returns
            // before any template is loaded.
            if (type == "pdf")
            {
                report.Load(_setting.report_path + "budget_expenditure_report_from_revenue_v2.frx");
                report.RegisterData(budget_expenditure_report_from_revenues, "budget_expenditure_report_from_revenue_v2");
                report.Prepare();
                FastReport.Export.Pdf.PDFExport pdf = new FastReport.Export.Pdf.PDFExport();
                report.Export(pdf, stream);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                return File(stream, "application/pdf");
            }
            else if (type == "xls" || type == "xlsx")
            {
                // The Excel output uses its own template,
                // budget_expenditure_report_from_revenue_excel2_color.frx, rather than the PDF
                // layout.
                report.Load(_setting.report_path + "budget_expenditure_report_from_revenue_excel2_color.frx");
                report.RegisterData(budget_expenditure_report_from_revenues, "budget_expenditure_report_from_revenue_v2");
                report.Prepare();
                Excel2007Export excel = new Excel2007Export();
                report.Export(excel, stream);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                // The same local-time stamp as the other actions is used to keep repeated
                // downloads from sharing a file name.
                string dt = DateTime.Now.ToString("yyyyMMddHHmmss");
                return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "budgetExpenditureV2_" + dt + ".xlsx");
            }
            else
            {
                // An unknown type still runs all the field mapping above. Only the loading and
                // export are skipped.
                return Ok();//end default
            }//end if
        }//End function budget expenditure revenue report v2

    }
}
