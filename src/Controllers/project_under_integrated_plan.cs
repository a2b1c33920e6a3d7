/*
 * Builds a printable report for one integrated-plan project request posted as JSON. It totals the
 * budget columns of the project's `sixteen` items onto the project itself, then wraps the project
 * in a one-item list as the report's data source. A FastReport template from the configured report
 * folder is filled, prepared, and exported in the format named by the route.
 */
using braberio.Models;
using FastReport.Export.Mht;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Swashbuckle.AspNetCore.Annotations;



namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานคำขอโครงการภายใต้แผนบูรณาการ ง.5-3")]
    public class project_under_integrated_plan : Controller
    {
        /// <summary>
        /// Injected settings; only `report_path` is read, to find the template file.
        /// </summary>
        private readonly Setting _setting;

        public project_under_integrated_plan(Setting setting)
        {
            _setting = setting;
        }
        
        /// <summary>
        /// รายงานคำขอโครงการภายใต้แผนบูรณาการ
        /// </summary>
        [HttpPost]
        [Route("reports/project_under_integrated/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetIntegratedProjectReport([FromRoute] string type, [FromBody] project_under_integrated project)
        {

            // คำนวนยอดรวม
            foreach (var i in project.sixteen)
            {
                // `Sum` over nullable decimals skips null entries and yields 0 for none, so
                // operating budgets of 100, null and 250 give 350. The loop recomputes the same
                // whole-list totals on every pass. If `sixteen` is empty, the body never runs and
                // the posted totals stay unchanged.
                decimal? operating_budget = project.sixteen.Where(p => p.operating_budget == p.operating_budget).Sum(j => j.operating_budget);
                decimal? investment_budget = project.sixteen.Where(p => p.investment_budget == p.investment_budget).Sum(j => j.investment_budget);
                decimal? other_budget = project.sixteen.Where(p => p.other_budget == p.other_budget).Sum(j => j.other_budget);
                decimal? subsidy_budget = project.sixteen.Where(p => p.subsidy_budget == p.subsidy_budget).Sum(j => j.subsidy_budget);
                project.operating_budget = operating_budget;
                project.investment_budget = investment_budget;
                project.other_budget = other_budget;
                project.subsidy_budget = subsidy_budget;
                // Each `Sum` is non-null, so the grand total is never null; for example, 350 + 0 +
                // 50 + 0 gives 600.
                project.total_budget_all = operating_budget + investment_budget + other_budget + subsidy_budget;
            }

            // `RegisterData` takes a collection, so the single project becomes a one-row source.
            // Its name must match the data source used in the .frx template.
            List<project_under_integrated> data = new List<project_under_integrated>
            {
                project
            };

            using FastReport.Report report = new FastReport.Report();

            // The path is joined by plain concatenation, so `report_path` must end with a
            // directory separator.
            report.Load(_setting.report_path + "project_under_integrated_plan.frx");
            report.RegisterData(data, "project_under_integrated");
            // The report must be prepared before any export below.
            report.Prepare();
            MemoryStream stream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    // Rewinding is needed because the export leaves the position at the end, which
                    // would make the response body empty.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                // Both extensions produce the same Excel 2007 export.
                case "xls":
                case "xlsx":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "doc":
                case "docx":
                    Word2007Export doc = new Word2007Export();
                    report.Export(doc, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                // An unrecognised type returns 200 with no body, and the prepared report is
                // discarded.
                default:
                    return Ok();
            }
        }
    
    }
}
