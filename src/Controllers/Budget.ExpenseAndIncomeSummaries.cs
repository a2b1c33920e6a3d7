/*
 * Serves four POST endpoints that each take one JSON body, fill a FastReport template with it and
 * send the result back as a PDF or Excel file. Every action follows the same path. It wraps the
 * body in a one-item list and loads a .frx file from _setting.report_path. It then registers the
 * list under a data source name, prepares the report and exports into a memory stream picked by
 * the type route segment. Only lowercase pdf, xls and xlsx produce a file.
 */
using System.Collections.Generic;
using System.IO;
using FastReport;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;

namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        [SwaggerOperation("สรุปงบประมาณรายจ่าย")]
        [HttpPost, Route("reports/summary_budget_expense/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetSummaryExpenseReport([FromRoute] string type, [FromBody] summary_budget_expense budget)
        {
            // The template reads its rows from a collection, so the single posted object becomes a
            // one-row data source.
            var DATA = new List<summary_budget_expense>()
            {
                budget
            };

            using Report report = new Report();
            // report_path is joined by plain concatenation, so it must end with a path separator;
            // "Reports/" gives "Reports/summary_budget_expense.frx".
            report.Load(_setting.report_path + "summary_budget_expense.frx");
            // This name must match the data source name the template binds to.
            report.RegisterData(DATA, "summary_budget_expense");
            // Prepare runs before the switch, so the report is built even when type matches no
            // export branch.
            report.Prepare();

            // This stream is not wrapped in using because the File result writes it to the
            // response after the action returns; disposing it here would break that.
            MemoryStream stream = new MemoryStream();

            // Matching is case-sensitive, so "PDF" falls to the default branch.
            switch (type)
            {
                case "pdf":
                    var export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    // Export leaves the position at the end of the data; without rewinding, the
                    // response body would be empty.
                    stream.Seek(0, SeekOrigin.Begin);
                    // No file name is passed, unlike the Excel branch, so the PDF is sent without
                    // a download name.
                    return File(stream, "application/pdf");
                case "xls":
                // Both xls and xlsx produce an Excel 2007 file, named with the .xlsx extension.
                case "xlsx":
                    var export_excel = new Excel2007Export();
                    report.Export(export_excel, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_budget_expense.xlsx");
                default:
                    // An unrecognised type returns an empty 200 rather than an error status.
                    return Ok();
            }
        }

        [SwaggerOperation("สรุปงบประมาณรายจ่าย V2")]
        [HttpPost, Route("reports/summary_budget_expense_2/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetSummaryExpenseReport([FromRoute] string type, [FromBody] summary_budget_expense_report budget)
        {
            // This action shares its method name with the first one but takes a different body
            // type; each route binds to only one of them.
            var DATA = new List<summary_budget_expense_report>()
            {
                budget
            };

            using Report report = new Report();
            // The template file name differs from the data source name registered below.
            report.Load(_setting.report_path + "summary_budget_expense_1.frx");
            report.RegisterData(DATA, "summary_budget_expense_report");
            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    var export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var export_excel = new Excel2007Export();
                    report.Export(export_excel, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_budget_expense_report.xlsx");
                default:
                    return Ok();
            }
        }

        [SwaggerOperation("ประมาณการรายรับ รายจ่าย")]
        [HttpPost, Route("reports/estimate_income_expenses/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetEstimateReport([FromRoute] string type, [FromBody] estimate_income_expenses budget)
        {
            var DATA = new List<estimate_income_expenses>()
            {
                budget
            };

            using Report report = new Report();
            report.Load(_setting.report_path + "estimate_income_expenses.frx");
            report.RegisterData(DATA, "estimate_income_expenses");
            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    var export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var export_excel = new Excel2007Export();
                    report.Export(export_excel, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "estimate_income_expenses.xlsx");
                default:
                    return Ok();
            }
        }

        [SwaggerOperation("สรุปรายรับ และการจัดสรร")]
        [HttpPost, Route("reports/summary_income_allocation/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetAllocationReport([FromRoute] string type, [FromBody] estimate_income_expenses budget)
        {
            // This action takes the same body type as the estimate report but renders it through a
            // different template.
            var DATA = new List<estimate_income_expenses>()
            {
                budget
            };

            using Report report = new Report();
            report.Load(_setting.report_path + "summary_income_allocation.frx");
            // It registers the data under the same name as the estimate report, so
            // summary_income_allocation.frx must bind to estimate_income_expenses.
            report.RegisterData(DATA, "estimate_income_expenses");
            report.Prepare();

            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    var export_pdf = new PDFExport();
                    report.Export(export_pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var export_excel = new Excel2007Export();
                    report.Export(export_excel, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // The download name follows the template, not the data source name.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_income_allocation.xlsx");
                default:
                    return Ok();
            }
        }
    }
}
