/*
 * Two POST endpoints fill in the header totals of a posted personnel_report from its detail rows,
 * load a FastReport template from the configured report path, and return the prepared report as a
 * PDF or spreadsheet file. Each endpoint changes the posted object before binding it, so the
 * template reads the recalculated value fields rather than what the client sent. Load,
 * RegisterData, Prepare and Export run in that order, since Prepare builds the pages that Export
 * writes. The route segment type chooses the export format.
 */
using FastReport;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.Personnel;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace braberio.Controllers
{
    public partial class PersonnelReport : Controller
    {
        /// <summary>
        /// Only detail rows with topic_type 2 or 6 count toward the header. personnel_report_detail
        /// must not be null, because Where throws on a null source; an empty list gives zero sums.
        /// </summary>
        [HttpPost]
        [Route("reports/personnel_4/{type}")]
        [ApiExplorerSettings(GroupName ="reports")]
        public IActionResult GetPersonnel4Report([FromRoute] string type, [FromBody]personnel_report personnelReport1 )
        {
            //new sum 
            var newSumV1 = personnelReport1.personnel_report_detail.Where(x=>x.topic_type == 2).Sum(d => d.value_1) +
                personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_1);
            // For example, type 2 rows with value_1 of 3 and 4 plus a type 6 row with value_1 of 5
            // give value_1 = 12. Rows of any other type are ignored.
            var newSumV2 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 2).Sum(d => d.value_2) +
                personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_2);
            var newSumV3 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 2).Sum(d => d.value_3) +
                personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_3);


            personnelReport1.value_1 = newSumV1;
            personnelReport1.value_2 = newSumV2;
            personnelReport1.value_3 = newSumV3;

            // value_4 is the total of the three filtered sums, e.g. 12 + 5 + 1 = 18. It runs after
            // the assignments above, so it uses the new sums and not the client's values.
            personnelReport1.value_4 = personnelReport1.value_1 + personnelReport1.value_2 + personnelReport1.value_3;


            // The data source is registered as an enumerable, so the single report is wrapped in a
            // one-item list.
            List<personnel_report> personnelReports = new List<personnel_report> { personnelReport1 };
            using Report report = new Report();
        
            // The file name is appended directly to report_path, so that setting must end with a
            // path separator.
            report.Load(_setting.report_path  + "personnel_table_4.frx");

            // This name must match the data source name used inside the .frx template.
            report.RegisterData(personnelReports, "personnel_report");
      
            report.Prepare();

            MemoryStream stream = new MemoryStream();
            switch (type)
            {

                case "pdf":
                    PDFExport PDFExport = new PDFExport();
                    report.Export(PDFExport, stream);
                    // Export leaves the stream position at the end. Rewinding lets File send the
                    // content from the first byte instead of an empty body.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                // xls uses the same Excel2007Export as xlsx and differs only in content type and
                // in having no download file name.
                case "xls":
                    Excel2007Export ExcelExport = new Excel2007Export();
                    report.Export(ExcelExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");


                case "xlsx":
        
                    Excel2007Export excelExport = new Excel2007Export();
                    report.Export(excelExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Supplying a file name makes the response a download named
                    // personnelReport4.xlsx.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnelReport4.xlsx");

                // Any other type returns 200 with no body, and the prepared report and empty
                // stream are discarded.
                default:
                    return Ok();
            }
        }


        /// <summary>
        /// Unlike report 4, every detail row counts regardless of topic_type, and value_1 through
        /// value_11 each get their own column sum.
        /// </summary>
        [HttpPost]
        [Route("reports/personnel_5/{type}")]
        [ApiExplorerSettings(GroupName ="reports")]
        public IActionResult GetPersonnel5Report([FromRoute] string type, [FromBody] personnel_report personnelReport1) 
        { 
           
        // Sum v1 - v11
            var sumV1 = personnelReport1.personnel_report_detail.Sum(d => d.value_1);
            var sumV2 = personnelReport1.personnel_report_detail.Sum(d => d.value_2);
            var sumV3 = personnelReport1.personnel_report_detail.Sum(d => d.value_3);
            var sumV4 = personnelReport1.personnel_report_detail.Sum(d => d.value_4);
            var sumV5 = personnelReport1.personnel_report_detail.Sum(d => d.value_5);
            var sumV6 = personnelReport1.personnel_report_detail.Sum(d => d.value_6);
            var sumV7 = personnelReport1.personnel_report_detail.Sum(d => d.value_7);
            var sumV8 = personnelReport1.personnel_report_detail.Sum(d => d.value_8);
            var sumV9 = personnelReport1.personnel_report_detail.Sum(d => d.value_9);
            var sumV10 = personnelReport1.personnel_report_detail.Sum(d => d.value_10);
            var sumV11 = personnelReport1.personnel_report_detail.Sum(d => d.value_11);


            //set V
            personnelReport1.value_1 = sumV1 ;
            // Here value_4 takes the column sum of detail value_4, not a total of the first three
            // header values.
            personnelReport1.value_2 = sumV2 ;
            personnelReport1.value_3 = sumV3 ;
            personnelReport1.value_4 = sumV4 ;
            personnelReport1.value_5 = sumV5 ;
            personnelReport1.value_6 = sumV6;
            personnelReport1.value_7 = sumV7 ;
            personnelReport1.value_8 = sumV8 ;
            personnelReport1.value_9 = sumV9 ;
            personnelReport1.value_10 = sumV10 ;
            personnelReport1.value_11 = sumV11 ;


            List<personnel_report> personnelReports = new List<personnel_report> { personnelReport1 };

            using Report report = new Report();

 
            // This follows the same load, bind, prepare and export sequence as report 4, but uses
            // the personnel_table_5 template.
            report.Load(_setting.report_path + "personnel_table_5.frx");


            report.RegisterData(personnelReports, "personnel_report");


            report.Prepare();

            MemoryStream stream = new MemoryStream();
            switch (type)
            {

                case "pdf":
                    PDFExport PDFExport = new PDFExport();
                    report.Export(PDFExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export ExcelExport = new Excel2007Export();
                    report.Export(ExcelExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");


                case "xlsx":

                    Excel2007Export excelExport = new Excel2007Export();
                    report.Export(excelExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // The download is named personnelReport5.xlsx.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" , "personnelReport5.xlsx");

                // An unrecognised type returns 200 with no file.
                default:
                    return Ok();
            }
        }


    }
}
