/*
 * Turns posted budget and admission data into downloadable reports. Each action takes a model from
 * the request body and may first fill in derived fields such as totals, row numbers and labels. It
 * then wraps a single model in a one-element list (the target-budget action receives a list
 * already) and loads a FastReport template from the configured report_path. It registers the data
 * under the template's name, prepares the report and exports it into a MemoryStream in the format
 * named by the route's type. An unrecognised type returns an empty 200 response.
 */
using ClosedXML.Excel;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;

namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        /// <summary>
        /// Works out per-row, per-category and grand totals, numbers the notes and their details,
        /// then renders the summary_government_budget_plan template as pdf, doc, docx or xlsx.
        /// </summary>
        [SwaggerOperation("สรุปงบประมาณแผนปฏิบัติราชการประจำปี")]
        [HttpPost]
        [Route("reports/summary_government_budget_plan/{type}")]
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSumGovernmentPlanReport([FromRoute] string type, [FromBody] summary_government_budget_plan government_budget)
        {
            // Column totals across all rows, in three per category: government, income, and their
            // sum. Example: rows with personnel_government_budget 100 and 50 give 150, and with
            // personnel_income_budget 20 and 30 give 50, so total_personnel_income_budget is 200.
            // Sum needs data to be non-null.
            var personnel_government_budget_total = government_budget.data.Sum(h => h.personnel_government_budget);
            var personnel_income_budget_total = government_budget.data.Sum(h => h.personnel_income_budget);
            var total_personnel_income_budget = personnel_government_budget_total + personnel_income_budget_total;
            var operating_government_budget_total = government_budget.data.Sum(h => h.operating_government_budget);
            var operating_income_budget_total = government_budget.data.Sum(h => h.operating_income_budget);
            var total_operating_income_budget = operating_government_budget_total + operating_income_budget_total;
            var investment_government_budget_total = government_budget.data.Sum(h => h.investment_government_budget);
            var investment_income_budget_total = government_budget.data.Sum(h => h.investment_income_budget);
            var total_investment_income_budget = investment_government_budget_total + investment_income_budget_total;
            var subsidy_government_budget_total = government_budget.data.Sum(h => h.subsidy_government_budget);
            var subsidy_income_budget_total = government_budget.data.Sum(h => h.subsidy_income_budget);
            var total_subsidy_income_budget = subsidy_government_budget_total + subsidy_income_budget_total;
            var expenses_government_budget_total = government_budget.data.Sum(h => h.expenses_government_budget);
            var expenses_income_budget_total = government_budget.data.Sum(h => h.expenses_income_budget);
            var total_expenses_income_budget = expenses_government_budget_total + expenses_income_budget_total;

            // The grand totals add the five government totals and the five income totals.
            // total_budget_sum therefore also equals the sum of the five combined category totals.
            var government_budget_sum = personnel_government_budget_total + operating_government_budget_total + investment_government_budget_total + subsidy_government_budget_total + expenses_government_budget_total;
            var income_budget_sum = personnel_income_budget_total + operating_income_budget_total + investment_income_budget_total + subsidy_income_budget_total + expenses_income_budget_total;
            var total_budget_sum = government_budget_sum + income_budget_sum;

            // Fills each row's derived fields from its own amounts, overwriting any values the
            // client sent. Example: personnel 100 + 20 gives total_personnel_income_budget 120,
            // and the five government amounts added together give government_budget.
            foreach (var item in government_budget.data)
            {
                item.total_personnel_income_budget = item.personnel_government_budget + item.personnel_income_budget;
                item.total_operating_income_budget = item.operating_government_budget + item.operating_income_budget;
                item.total_investment_income_budget = item.investment_government_budget + item.investment_income_budget;
                item.total_subsidy_income_budget = item.subsidy_government_budget + item.subsidy_income_budget;
                item.total_expenses_income_budget = item.expenses_government_budget + item.expenses_income_budget;

                // government_budget and government_income_budget must be set before
                // total_government_income_budget, which adds them.
                item.government_budget = item.personnel_government_budget + item.operating_government_budget + item.investment_government_budget + item.subsidy_government_budget + item.expenses_government_budget;
                item.government_income_budget = item.personnel_income_budget + item.operating_income_budget + item.investment_income_budget + item.subsidy_income_budget + item.expenses_income_budget;
                item.total_government_income_budget = item.government_budget + item.government_income_budget;

                // Copies the totals into the header fields budget_1 to budget_18. Each category
                // takes three slots in turn (government, income, combined) for personnel,
                // operating, investment, subsidy and expenses, and the last three hold the grand
                // totals. Every pass writes the same values. Because the assignments sit inside
                // the loop, an empty data list leaves these fields as the request sent them.
                government_budget.budget_1 = personnel_government_budget_total;
                government_budget.budget_2 = personnel_income_budget_total;
                government_budget.budget_3 = total_personnel_income_budget;
                government_budget.budget_4 = operating_government_budget_total;
                government_budget.budget_5 = operating_income_budget_total;
                government_budget.budget_6 = total_operating_income_budget;
                government_budget.budget_7 = investment_government_budget_total;
                government_budget.budget_8 = investment_income_budget_total;
                government_budget.budget_9 = total_investment_income_budget;
                government_budget.budget_10 = subsidy_government_budget_total;
                government_budget.budget_11 = subsidy_income_budget_total;
                government_budget.budget_12 = total_subsidy_income_budget;
                government_budget.budget_13 = expenses_government_budget_total;
                government_budget.budget_14 = expenses_income_budget_total;
                government_budget.budget_15 = total_expenses_income_budget;
                government_budget.budget_16 = government_budget_sum;
                government_budget.budget_17 = income_budget_sum;
                government_budget.budget_18 = total_budget_sum;
            }

            // Notes are numbered 1, 2, 3 in list order, and each note's details restart their own
            // sub-number at 1.
            var row_no = 1;
            foreach (var item in government_budget.notations)
            {
                var sub_row = 1;
                item.row_no = row_no.ToString();
                // Only the first note gets a prefixed label in place of its plain number; later
                // notes keep "2", "3" and so on.
                if(item.row_no == "1")
                {
                    item.row_no = "หมายเหตุ : 1";
                }
                // Gives amounts the unit-suffix text when amount is present and clears it
                // otherwise, so the template prints a unit only beside an actual amount.
                if(item.amount != null)
                {
                    item.amounts = " บาท";
                }
                if (item.amount == null)
                {
                    item.amounts = null;
                }
                foreach (var item2 in item.notations_detail)
                {
                    // A detail takes a sub-number only if both list and amount are non-null, and
                    // only those details advance sub_row. Example: for note 2, details (list,
                    // amount), (list, null), (list, amount) become 2.1, unchanged, 2.2.
                    if(item2.list != null && item2.amount != null)
                    {
                        item2.sub_row_no = row_no.ToString() + "." + sub_row.ToString();
                        sub_row++;
                        item2.free_text = "บาท";
                    }
                    // Details with a null or empty list lose any sub-number and unit text,
                    // including one assigned just above, so they print as blank lines.
                    if(item2.list == null || item2.list == "")
                    {
                        item2.sub_row_no = null;
                        item2.free_text = null;
                    }
                }
                row_no++;
            }

            // RegisterData takes a collection, so the single model is wrapped in a one-element
            // list. The registered name is how the template finds its data source.
            List<summary_government_budget_plan> ex = new List<summary_government_budget_plan>()
            {
                government_budget
            };
            // The using declaration disposes the report when the method returns. The stream is not
            // disposed here because the File result still has to read it.
            using var report = new Report();
            // The path is built by plain concatenation, so report_path must end with a directory
            // separator.
            report.Load($"{_setting.report_path}" + "summary_government_budget_plan.frx");
            report.RegisterData(ex, "summary_government_budget_plan");
            // Prepare has to run after RegisterData and before any Export, because exporting
            // writes out the prepared pages.
            report.Prepare();
            MemoryStream report_stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, report_stream);
                    // Export leaves the position at the end of the stream. Rewinding lets File
                    // send the content from the start; without it the response body would be
                    // empty.
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/pdf");
                // "doc" and "docx" both produce the same Word 2007 export, labelled
                // application/vnd.ms-word, with no download file name.
                case "doc":
                    var wordExport1 = new Word2007Export();
                    report.Export(wordExport1, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/vnd.ms-word");
                case "docx":
                    var wordExport2 = new Word2007Export();
                    report.Export(wordExport2, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/vnd.ms-word");
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    // Only the xlsx case sets a download file name. The pdf and Word cases return
                    // the content with no name.
                    return File(report_stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_government_budget_plan.xlsx");
                // Any other type still loads and prepares the report, but returns an empty 200
                // response.
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the budget_projects template from the request body as-is, with no fields derived
        /// first.
        /// </summary>
        [SwaggerOperation("แผนงาน/ผลผลิตของมหาวิทยาลัยฯ")]
        [HttpPost]
        [Route("reports/budget_projects/{type}")]
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetProjectsReport([FromRoute] string type, [FromBody] budget_projects budget)
        {
            List<budget_projects> ex = new List<budget_projects>()
            {
                budget
            };
            using var report = new Report();
            report.Load($"{_setting.report_path}" + "budget_projects.frx");
            report.RegisterData(ex, "budget_projects");
            report.Prepare();
            MemoryStream report_stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/pdf");
                // "xls" falls through to "xlsx", so both return an Excel 2007 workbook.
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    // The file name gets a 14-digit stamp, year to second in server local time, so
                    // downloads made in different seconds have different names.
                    var currentdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(report_stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "budget_project_" + currentdate + ".xlsx");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the total_budget template from the request body unchanged. It follows the same
        /// export steps and timestamped Excel naming as the budget_projects action.
        /// </summary>
        [SwaggerOperation("ข้อมูลงบประมาณเงินแผ่นดิน งบประมาณเงินรายได้")]
        [HttpPost]
        [Route("reports/total_budget/{type}")]
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetTotalReport([FromRoute] string type, [FromBody] total_budget budget)
        {
            List<total_budget> ex = new List<total_budget>()
            {
                budget
            };
            using var report = new Report();
            report.Load($"{_setting.report_path}" + "total_budget.frx");
            report.RegisterData(ex, "total_budget");
            report.Prepare();
            MemoryStream report_stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    var currentdate = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(report_stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "total_budget_" + currentdate + ".xlsx");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Derives a trimmed project name and numbers the topic_type 3 rows before rendering the
        /// summary_subsidy_projects template.
        /// </summary>
        [SwaggerOperation("ร.6 สรุปโครงการงบดำเนินงาน")]
        [HttpPost]
        [Route("reports/summary_subsidy_projects/{type}")]
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetSubsidySummaryReport([FromRoute] string type, [FromBody] summary_subsidy_projects budget)
        {
            var number = 1;

            // Split cuts the name at each occurrence of the marker text, and the loop keeps only
            // the last piece. Example: "A<marker>B" gives "B"; a name without the marker is kept
            // whole; a name ending in the marker gives an empty string. The name must be non-null
            // or the Split call throws.
            string str = budget.budget_project_name_th;
            string[] word = str.Split("ผลผลิต ");
            foreach (string w in word)
            {
                budget.budget_project_name_th2 = w;
            }

            // Only topic_type 3 rows get consecutive numbers; every other row gets a null row_no,
            // so no number prints. Example: types 1, 3, 2, 3 get null, 1, null, 2.
            foreach (var item1 in budget.data)
            {
                if(item1.topic_type == 3)
                {
                    item1.row_no = number;
                    number++;
                }
                else
                {
                    item1.row_no = null;
                }
            }

                List<summary_subsidy_projects> ex = new List<summary_subsidy_projects>()
            {
                budget
            };
            using var report = new Report();
            report.Load($"{_setting.report_path}" + "summary_subsidy_projects.frx");
            report.RegisterData(ex, "summary_subsidy_projects");
            report.Prepare();
            MemoryStream report_stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    // The Excel download always has the same fixed file name, with no timestamp.
                    return File(report_stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "project_summary_subsidy" + ".xlsx");
                default:
                    return Ok();
            }
        }
        /// <summary>
        /// Registers the posted list directly, so each element becomes one row of the
        /// target_budget_project data source. An empty list still produces a prepared report.
        /// </summary>
        [SwaggerOperation("ตารางเป้าหมายผลผลิต")]
        [HttpPost]
        [Route("reports/target_budget_project/{type}")]
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetTargetBudgetReport([FromRoute] string type, [FromBody] List<target_budget_project> targetBudgetProjectsbudget)
        {
            using var report = new Report();
            report.Load($"{_setting.report_path}" + "target_budget_project.frx");
            report.RegisterData(targetBudgetProjectsbudget, "target_budget_project");
            report.Prepare();
            MemoryStream report_stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "target_budget_project.xlsx");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Sets the heading fields from student_type_code and marks sub-topics before rendering the
        /// student_admission_plan template.
        /// </summary>
        [SwaggerOperation("แผนการรับนักศึกษา")]
        [HttpPost]
        [Route("reports/student_admission_plan/{type}")]
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStdAdmissionReport([FromRoute] string type, [FromBody] student_admission_plan studentAdmission)
        {
            // Codes 1, 2 and 3 each set both the type name and the text label. Any other code
            // leaves both fields as the request sent them.
            if(studentAdmission.student_type_code == 1)
            {
                studentAdmission.student_type_name = "นักศึกษารับใหม่";
                studentAdmission.text = "ภาคสมทบ";
            }
            if (studentAdmission.student_type_code == 2)
            {
                studentAdmission.student_type_name = "นักศึกษาทั้งหมด";
                studentAdmission.text = "ภาคสมทบ/ภาคพิเศษ";
            }
            if (studentAdmission.student_type_code == 3)
            {
                studentAdmission.student_type_name = "นักศึกษาสำเร็จ";
                studentAdmission.text = "ภาคสมทบ/ภาคพิเศษ";
            }
            foreach(var item in studentAdmission.data)
            {
                // Rows with topic_type 4 get a dash prefix so they print as sub-items. The prefix
                // is added on every call, so a topic that already starts with a dash gets a second
                // one.
                if (item.topic_type == 4)
                {
                    item.topic = "- "+item.topic;
                }

            }

            // The model is wrapped in a one-element list for RegisterData, as in the other
            // single-model actions.
            List<student_admission_plan> ex = new List<student_admission_plan>()
            {
                studentAdmission
            };
            using var report = new Report();
            report.Load($"{_setting.report_path}" + "student_admission_plan.frx");
            report.RegisterData(ex, "student_admission_plan");
            report.Prepare();
            MemoryStream report_stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/pdf");
                // "xls" and "xlsx" both return the same Excel 2007 workbook under a fixed file
                // name.
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, report_stream);
                    report_stream.Seek(0, SeekOrigin.Begin);
                    return File(report_stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "student_admission_plan.xlsx");
                default:
                    return Ok();
            }
        }
    }
}
