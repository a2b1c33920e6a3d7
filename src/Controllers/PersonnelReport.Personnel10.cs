/*
 * Handles a POST of a personnel report, fills its seven totals from the detail rows, and renders
 * it through a FastReport template into the format named in the route. The report is wrapped in a
 * one-item list so the template sees it as a single data row. The prepared report is exported into
 * an in-memory stream that is returned as the file.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;
using braberio.Models.Personnel;
using ClosedXML.Excel;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;


namespace braberio.Controllers {
    public partial class PersonnelReport : Controller
    {
        [HttpPost]
        [Route("reports/personnel_10/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel10Report([FromRoute] string type, [FromBody] personnel_report personnelReport1)
        {
            // Each total overwrites whatever the client sent; for example, details with value_1 of
            // 2 and 5 give 7, and an empty detail list gives 0.
            personnelReport1.value_1 = personnelReport1.personnel_report_detail.Sum(d => d.value_1);
            personnelReport1.value_2 = personnelReport1.personnel_report_detail.Sum(d => d.value_2);
            personnelReport1.value_3 = personnelReport1.personnel_report_detail.Sum(d => d.value_3);
            personnelReport1.value_4 = personnelReport1.personnel_report_detail.Sum(d => d.value_4);
            personnelReport1.value_5 = personnelReport1.personnel_report_detail.Sum(d => d.value_5);
            personnelReport1.value_6 = personnelReport1.personnel_report_detail.Sum(d => d.value_6);
            personnelReport1.value_7 = personnelReport1.personnel_report_detail.Sum(d => d.value_7);
            List<personnel_report> personnel_Reports = ( new List<personnel_report>() { personnelReport1 });
            using FastReport.Report report = new Report();

            report.Load(_setting.report_path + "personnel_table_10.frx");
            // The template finds this data by the name given here.
            report.RegisterData(personnel_Reports, "personnel_report");
            // Prepare has to run after the data is registered and before any export.
            report.Prepare();

            MemoryStream memoryStream = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, memoryStream);
                    // The export leaves the position at the end, so the stream is rewound or the
                    // response body would be empty.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    return File(memoryStream, "application/pdf");
                case "xls":
                    Excel2007Export excel2007Export = new Excel2007Export();
                    report.Export(excel2007Export, memoryStream);
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    // "xls" uses the same Excel 2007 export as "xlsx", but sends a different
                    // content type and no download file name.
                    return File(memoryStream, "application/vnd.ms-excel");
                case "xlsx":
                    Excel2007Export excel2007Export2 = new Excel2007Export();
                    report.Export(excel2007Export2, memoryStream);
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    return File(memoryStream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnelReport10.xlsx");
                default:
                    // Any other type gets an empty 200 response.
                    return Ok();
            }
        }
        
    }
}
