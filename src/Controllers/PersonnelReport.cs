/*
 * Exposes an HTTP endpoint that takes personnel figures in the request body and returns them as a
 * rendered report file. The request's detail rows are totalled column by column onto the header
 * object, and three combined totals are then recomputed from other totals. The resulting single
 * object is bound as the data source of a FastReport template loaded from the configured report
 * folder. The prepared report is then exported to PDF or Excel according to the route's type
 * segment.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using FastReport.Export;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using ClosedXML.Excel;
using braberio.Models;
using braberio.Models.Personnel;
using FastReport;
using Swashbuckle.AspNetCore.Annotations;
using System.IO;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานบุคลากร")]
    public partial class PersonnelReport : Controller
    {
        /// <summary>
        /// Injected configuration whose report_path is used as the folder prefix for template
        /// files.
        /// </summary>
        private readonly Setting _setting;
        public PersonnelReport(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// The type route segment selects the export format: pdf, xls or xlsx.
        /// </summary>
        [HttpPost]
        [Route("reports/personnel_1/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel1Report([FromRoute] string type, [FromBody] personnel_report personnelReport1)
        {
            // Each header field gets the sum of the matching field over all detail rows. An empty
            // detail list gives zeros, while a null list makes Sum throw before any report is
            // built.
            personnelReport1.value_1 = personnelReport1.personnel_report_detail.Sum(d=>d.value_1);
            personnelReport1.value_2 = personnelReport1.personnel_report_detail.Sum(d=>d.value_2);
            personnelReport1.value_3=personnelReport1.personnel_report_detail.Sum(d=>d.value_3);
            personnelReport1.value_4=personnelReport1.personnel_report_detail.Sum(d=>d.value_4);
            personnelReport1.value_5=personnelReport1.personnel_report_detail.Sum(d=>d.value_5);
            personnelReport1.value_6=personnelReport1.personnel_report_detail.Sum(d=>d.value_6);
            personnelReport1.value_7=personnelReport1.personnel_report_detail.Sum(d=>d.value_7);
            personnelReport1.value_8=personnelReport1.personnel_report_detail.Sum(d=>d.value_8);
            personnelReport1.value_9=personnelReport1.personnel_report_detail.Sum(d=>d.value_9);
            personnelReport1.value_10=personnelReport1.personnel_report_detail.Sum(d=>d.value_10);
            personnelReport1.value_11=personnelReport1.personnel_report_detail.Sum(d=>d.value_11);
            personnelReport1.value_12=personnelReport1.personnel_report_detail.Sum(d=>d.value_12);
            personnelReport1.value_13=personnelReport1.personnel_report_detail.Sum(d=>d.value_13);
            personnelReport1.value_14=personnelReport1.personnel_report_detail.Sum(d=>d.value_14);
            personnelReport1.value_15=personnelReport1.personnel_report_detail.Sum(d=>d.value_15);
            personnelReport1.value_16=personnelReport1.personnel_report_detail.Sum(d=>d.value_16);
            personnelReport1.value_17=personnelReport1.personnel_report_detail.Sum(d=>d.value_17);
            personnelReport1.value_18=personnelReport1.personnel_report_detail.Sum(d=>d.value_18);
            personnelReport1.value_19=personnelReport1.personnel_report_detail.Sum(d=>d.value_19);
            personnelReport1.value_20=personnelReport1.personnel_report_detail.Sum(d=>d.value_20);
            personnelReport1.value_21=personnelReport1.personnel_report_detail.Sum(d=>d.value_21);
            personnelReport1.value_22=personnelReport1.personnel_report_detail.Sum(d=>d.value_22);
            personnelReport1.value_23=personnelReport1.personnel_report_detail.Sum(d=>d.value_23);
            personnelReport1.value_24=personnelReport1.personnel_report_detail.Sum(d=>d.value_24);
            personnelReport1.value_25=personnelReport1.personnel_report_detail.Sum(d=>d.value_25);
            personnelReport1.value_26=personnelReport1.personnel_report_detail.Sum(d=>d.value_26);
            personnelReport1.value_27=personnelReport1.personnel_report_detail.Sum(d=>d.value_27);
            personnelReport1.value_28=personnelReport1.personnel_report_detail.Sum(d=>d.value_28);
            
            // These combined totals replace the column sums just stored in value_24, value_26 and
            // value_28. For example, if value_2=3, value_9=1, value_15=0 and value_20=2, then
            // value_24=6.
            personnelReport1.value_24 = personnelReport1.value_2 + personnelReport1.value_9 + personnelReport1.value_15 + personnelReport1.value_20;
            personnelReport1.value_26 = personnelReport1.value_4 + personnelReport1.value_13 + personnelReport1.value_17 + personnelReport1.value_22;
            // This must run after the two lines above so that it adds the recomputed value_24 and
            // value_26.
            personnelReport1.value_28 = personnelReport1.value_24 + personnelReport1.value_26;
            // The report data source is registered as a sequence, so the single object is wrapped
            // in a one-row list.
            List<personnel_report> dbs = new List<personnel_report>();
            dbs.Add(personnelReport1);
            using Report report = new Report();
            // The path is plain concatenation, so report_path has to end with a directory
            // separator.
            report.Load(_setting.report_path + "personnel_table_1.frx");
            // The name "personnel_report" has to match the data source name the template refers
            // to.
            report.RegisterData(dbs, "personnel_report");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // The export leaves the position at the end, so it is rewound to let the
                    // response read the bytes from the start.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                // "xls" produces the same Office Open XML output as "xlsx", but it is labelled
                // application/vnd.ms-excel and sent with no download file name.
                case "xls":
                    Excel2007Export xlsExport = new Excel2007Export();
                    report.Export(xlsExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "xlsx":
                    Excel2007Export excel2007Export = new Excel2007Export();
                    report.Export(excel2007Export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Passing a file name makes the response offer the file as a download called
                    // personnelReport1.xlsx.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnelReport1.xlsx");
            }
            // Any other type value still prepares the report, but then returns 200 with an empty
            // body.
            return Ok();
        }
        
        
    }
}
