/*
 * Turns one posted operating-expenses record into a report. The template is loaded from the
 * configured folder and the record is bound as a single-row data source. The prepared report is
 * exported as PDF, Excel or Word into a memory stream that is returned to the caller. Unknown
 * formats get an empty 200 response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mime;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานค่าใช้จ่ายในการดำเนินงาน")]
    public class Expenses : Controller
    {
        private readonly Setting _setting;
        public Expenses(Setting setting)
        {
            _setting = setting;
        }

        [HttpPost]
        [Route("reports/operating_expenses/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetExpensesReport([FromRoute] string type, [FromBody] operating_expenses _operating_expenses)
        {
            List<operating_expenses> data = new List<operating_expenses>();
            data.Add(_operating_expenses);

            using Report report = new Report();
            // report_path is prepended without a separator, so it has to end with one.
            report.Load(_setting.report_path + "operating_expenses.frx");
            report.RegisterData(data, "operating_expenses");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                // Unlike the Excel case, the PDF and Word responses carry no download file name.
                case "pdf":
                    PDFExport PDF = new PDFExport();
                    report.Export(PDF, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export Excel = new Excel2007Export();
                    report.Export(Excel, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Uses server local time to the second, so two exports made in the same second
                    // get the same name.
                    string fileName = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "operating_expenses_" + fileName + ".xlsx");
                case "doc":
                case "docx":
                    Word2007Export Word = new Word2007Export();
                    report.Export(Word, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                // This also covers values such as "csv" or "view", which have no case here.
                default:
                    return Ok();
            }
        }
    }
}
