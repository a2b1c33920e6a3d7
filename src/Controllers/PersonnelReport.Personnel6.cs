/*
 * Totals the posted personnel report's detail rows into its summary fields, then renders it
 * through a FastReport template and returns the result as PDF or spreadsheet. The action first
 * writes the figures back onto the request object, then indents the topic text of detail rows
 * whose topic_type is 2, wraps the object as the template's single data row, prepares the report
 * and exports it to memory. The route segment picks the output format, and an unrecognised value
 * returns an empty 200 response.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.Export.OoXML;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    public partial class PersonnelReport: Controller
    {
        [HttpPost]
        [Route("reports/personnel_6/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel6Report(
            [FromRoute] string type,
            [FromBody] personnel_report personnelReport1)
        {

            // Each figure is summed twice, once over rows with topic_type 1 and once over rows
            // with topic_type 3. Rows of any other type, including the indented type 2 rows, never
            // reach a total. An empty detail list gives zero for every sum.
            var value_1_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_1);
            var value_1_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_1);
            var value_2_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_2);
            var value_2_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_2);
            var value_3_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_3);
            var value_3_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_3);
            var value_5_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_5);
            var value_5_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_5);
            var value_6_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_6);
            var value_6_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_6);
            var value_7_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_7);
            var value_7_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_7);
            var value_9_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_9);
            var value_9_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_9);
            var value_10_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_10);
            var value_10_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_10);
            var value_11_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_11);
            var value_11_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_11);
            var value_13_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_13);
            var value_13_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_13);
            var value_14_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_14);
            var value_14_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_14);
            var value_15_pro_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 1).Sum(d => d.value_15);
            var value_15_oth_1 = personnelReport1.personnel_report_detail.Where(x=> x.topic_type == 3).Sum(d => d.value_15);
            
            // Example: type 1 rows with value_1 of 4 and 6, a type 3 row with 2 and a type 2 row
            // with 5 give value_1 = 10 + 2 = 12, and the 5 is ignored.
            personnelReport1.value_1 = value_1_pro_1 + value_1_oth_1;
            personnelReport1.value_2 = value_2_pro_1 + value_2_oth_1;
            personnelReport1.value_3 = value_3_pro_1 + value_3_oth_1;
            // value_4, value_8, value_12 and value_16 each add up the three fields just above
            // them, so they must stay after those assignments. For example, 12 + 3 + 5 gives
            // value_4 = 20.
            personnelReport1.value_4 = personnelReport1.value_1 + personnelReport1.value_2 + personnelReport1.value_3;
            personnelReport1.value_5 = value_5_pro_1 + value_5_oth_1;
            personnelReport1.value_6 = value_6_pro_1 + value_6_oth_1;
            personnelReport1.value_7 = value_7_pro_1 + value_7_oth_1;
            personnelReport1.value_8 = personnelReport1.value_5 + personnelReport1.value_6 + personnelReport1.value_7;
            personnelReport1.value_9 = value_9_pro_1 + value_9_oth_1;
            personnelReport1.value_10 = value_10_pro_1 + value_10_oth_1;
            personnelReport1.value_11 = value_11_pro_1 + value_11_oth_1;
            personnelReport1.value_12 = personnelReport1.value_9 + personnelReport1.value_10 + personnelReport1.value_11;
            personnelReport1.value_13 = value_13_pro_1 + value_13_oth_1;
            personnelReport1.value_14 = value_14_pro_1 + value_14_oth_1;
            personnelReport1.value_15 = value_15_pro_1 + value_15_oth_1;
            personnelReport1.value_16 = personnelReport1.value_13 + personnelReport1.value_14 + personnelReport1.value_15;
            
            // The topic change runs after the sums and does not affect the totals. Only the text
            // the template prints for type 2 rows is altered, and the caller's objects are
            // modified in place.
            foreach (var t in personnelReport1.personnel_report_detail)
            {
                if(t.topic_type==2)
                {
                    t.topic = "  "+t.topic;
                }
            }
            
            // The template is bound to a list, so the single report object becomes a one-element
            // collection registered under the name "personnel_report".
            var report = new List<personnel_report>{personnelReport1};

            using var webReport = new Report();
            webReport.Load(_setting.report_path + "personnel_table_6.frx");
            webReport.RegisterData(report, "personnel_report");
            // Prepare builds the pages from the registered data, and it must run before any Export
            // call.
            webReport.Prepare();
            // The stream is not in a using block because the returned file result writes it to the
            // response and disposes it afterwards.
            var stream = new MemoryStream();
            // The string switch is case-sensitive, so "PDF" falls through to the default branch.
            switch (type) {
                case "pdf":
                {
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    webReport.Export(pdfExport, stream);
                    // Export leaves the position at the end of the written data, so the stream is
                    // rewound before the response reads it.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                }
                case "xls":
                {
                    // Both "xls" and "xlsx" produce the same Excel 2007 output. This branch only
                    // labels it with a different content type and sends no download file name.
                    var nExport = new Excel2007Export();
                    webReport.Export(nExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                }
                case "xlsx":
                {
                    var nExport = new Excel2007Export();
                    webReport.Export(nExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return  File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", $"personnelReport6.xlsx");
                }
                default:
                    // An unmatched type still runs the whole report build before returning a 200
                    // response with no file.
                    return Ok();
            }
        }
    }
}
