/*
 * Builds the personnel statement report from a posted personnel_statement and returns it as a
 * file. Start dates in both detail lists are turned into Thai-culture date strings, and the rows
 * with topic_type 2 in each list are numbered. The object is then bound to the FastReport template
 * under the configured report path and prepared. Finally it is exported to PDF, Excel or Word in
 * memory, depending on the route's type segment.
 */
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;

using System;
using System.Collections.Generic;
using System.IO;

using braberio.Models;
using braberio.Models.Personnel;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace braberio.Controllers {
    [SwaggerTag("สำหรับรายงาน ร.2 คำขอชี้แจงงบบุคลากร")]
    public class RoTwo : Controller {
        /// <summary>
        /// Supplies report_path, which is joined directly to the template file name, so it must end
        /// with a path separator.
        /// </summary>
        private readonly Setting _setting;
        public RoTwo(Setting setting) {
            _setting = setting;
        }

        /// <summary>
        /// สำหรับรายงาน คำของชี้แจงงบบุคลากร (ร.2)
        /// </summary>
        /// <param name="type">รูปแบบของรายงาน</param>
        [HttpPost]
        [Route("reports/personnel_statement/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRoThreeReport([FromRoute] string type, [FromBody] personnel_statement personnel_statements) {
            // Each list keeps its own counter, so both numberings start at 1. Only rows with
            // topic_type 2 get a row_no, and other rows keep whatever row_no was posted.
            int row_no = 1;
            int row_no_2 = 1;
            
            foreach(var item in personnel_statements.personnel_statement_details) {
                if(item.start_date != null) {
                    // The th-TH culture uses the Buddhist calendar, so the year is 543 higher,
                    // e.g. 5 March 2024 becomes "05/03/2567".
                    item.start_dates = item.start_date.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
                } else {
                    item.start_dates = "";
                }
                if(item.topic_type == 2) {
                    item.row_no = row_no;
                    row_no++;
                }
            } 
            foreach(var item in personnel_statements.personnel_statement_details_2) {
                if(item.start_date != null) {
                    item.start_dates = item.start_date.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
                } else {
                    item.start_dates = "";
                }
                if(item.topic_type == 2) {
                    item.row_no = row_no_2;
                    row_no_2++;
                }
            } 

            // RegisterData takes a collection, so the single statement is wrapped as a one-row
            // data source.
            List<personnel_statement> personnel_statementss = new List<personnel_statement> { personnel_statements };

            using Report report = new Report();

            report.Load (_setting.report_path + "personnel_statement.frx");
            report.RegisterData(personnel_statementss, "personnel_statement");
            // Prepare must come after Load and RegisterData and before any Export.
            report.Prepare();

            MemoryStream stream = new MemoryStream();
            switch(type) {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // Export leaves the stream positioned at its end, and without rewinding the
                    // response body would be empty.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                
                case "xls":
                // Both "xls" and "xlsx" produce an .xlsx file.
                case "xlsx":
                    Excel2007Export xlsExport = new Excel2007Export();
                    report.Export(xlsExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // The download name gets a local timestamp, e.g.
                    // personnel_statement_20240305143000.xlsx.
                    var fileDownloadName = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnel_statement_" + fileDownloadName + ".xlsx");
                
                case "doc":
                case "docx":
                    Word2007Export wordExport = new Word2007Export();
                    report.Export(wordExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                
                default:
                    // Any other type returns an empty 200 response, even though the report was
                    // already prepared.
                    return Ok();
            }
        }
    }
}
