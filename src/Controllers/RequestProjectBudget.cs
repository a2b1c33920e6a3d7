/*
 * Serves a POST endpoint that fills a FastReport template with one posted request_project_budget
 * and returns the rendered report as PDF, Excel or Word, chosen by the route's type segment. The
 * template is loaded from the configured report path, given the object as its data source and
 * prepared, then exported into an in-memory stream that is rewound and returned as a file result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน ง.5-1")]
    public class RequestProjectBudget : Controller
    {
        /// <summary>
        /// Only report_path is read, and it is joined to the template name by plain concatenation,
        /// so it needs a trailing path separator.
        /// </summary>
        private readonly Setting _setting;
        public RequestProjectBudget(Setting setting)
        {
            _setting = setting;
        }

        [HttpPost]
        [Route("reports/request_project_budget/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRequestProjectBudgetReport(
            [FromRoute] string type,
            [FromBody] request_project_budget project
        )
        {
            // The single posted object is wrapped in a one-element list because RegisterData is
            // given a collection as the report's data source.
            List<request_project_budget> list = new List<request_project_budget>
            {
                project
            };

            using FastReport.Report report = new FastReport.Report();
            report.Load(_setting.report_path + "request_project_budget.frx");
            report.RegisterData(list, "request_project_budget");
            // Prepare builds the report pages, so it has to run before any Export call.
            report.Prepare();

            MemoryStream stream = new MemoryStream();
            // The match is case-sensitive, and "xls" and "doc" still produce the 2007 OOXML
            // formats. Any other value returns an empty 200 response with no file.
            switch (type)
            {
                case "pdf":
                    PDFExport pDFExport = new PDFExport();
                    report.Export(pDFExport, stream);
                    // Export leaves the stream position at the end, so without this rewind the
                    // response body would be empty.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel2007Export = new Excel2007Export();
                    report.Export(excel2007Export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Only the Excel response gets a download name: a 14-digit local timestamp,
                    // year through seconds, plus ".xlsx".
                    string filename_excel = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(
                        stream,
                        "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                        filename_excel + ".xlsx"
                    );
                case "doc":
                case "docx":
                    Word2007Export word2007Export = new Word2007Export();
                    report.Export(word2007Export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                default:
                    return Ok();
            }
        }
    }
}
