/*
 * Builds a report from one posted record by loading a template file from the configured report
 * folder, binding the record as its only data row, preparing the report and exporting it in the
 * format named by the route. The export is written to an in-memory stream, which is rewound and
 * returned as the response body. Route values that match no case get an empty 200 response.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;
using FastReport;
using FastReport.Export.Pdf;
using System.IO;
using FastReport.Export.Csv;
using FastReport.Export.Mht;
using FastReport.Export.OoXML;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน ง.3")]
    public class DurableArticlesThree : Controller
    {
        /// <summary>
        /// Supplies report_path, which is joined directly to the template file name, so it has to
        /// end with a path separator.
        /// </summary>
        private readonly Setting _setting; 
        public DurableArticlesThree(Setting setting)
        {
            _setting = setting;  
        }
        [HttpPost]
        [Route("reports/durable_articles_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrReport([FromRoute]string type,[FromBody]durable_articles_three durable_articles_threes)
        {
            // The report binds a collection, so the single posted object becomes a one-row list.
            List<durable_articles_three> data = new List<durable_articles_three>();
            data.Add(durable_articles_threes);
            using Report report = new Report();
            report.Load(_setting.report_path + "durable_articles_three.frx");
            // The name given here has to match the data source name used inside the template.
            report.RegisterData(data, "durable_articles_three");
            report.Prepare();

            var stream = new MemoryStream();

            // Matching is case sensitive, so a value such as "PDF" falls through to the default
            // branch.
            switch (type)
            {
                case "view":
                    // The view is rendered as PDF so the client can display the report.
                    report.Export(new PDFExport(), stream);
                    // Export leaves the stream position at the end, so without rewinding the
                    // response body would be empty.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "pdf":
                    PDFExport PDF = new PDFExport();
                    report.Export(PDF, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "mht":
                    MHTExport MHT = new MHTExport();
                    report.Export(MHT, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport CSV = new CSVExport();
                    report.Export(CSV, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                case "doc":
                // Both extensions produce the same Word 2007 output.
                case "docx":
                    Word2007Export Word = new Word2007Export();
                    report.Export(Word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                case "xls":
                case "xlsx":
                    Excel2007Export Excel = new Excel2007Export();
                    report.Export(Excel, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
                default:
                    return Ok();
            }
        }
    }
}
