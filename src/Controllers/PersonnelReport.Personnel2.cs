/*
 * Builds a personnel summary document from a posted report by totalling its detail rows into the
 * report's header fields, prefixing some row titles, and filling and exporting a FastReport
 * template. GetPersonnel2Report does every step in a fixed order: totals first, then title
 * changes, then template load, data registration, Prepare, and an export chosen by the route's
 * type segment. The posted object is changed in place and becomes the report's only data row, so
 * the template reads both the computed totals and the detail rows from it.
 */
using System.Linq;
using System.IO;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using System.Dynamic;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;

namespace braberio.Controllers
{
    public partial class PersonnelReport : Controller
    {
        /// <summary>
        /// The type segment is matched case-sensitively against pdf, xls and xlsx. Any other value
        /// still runs all the totalling and report preparation, and then ends in an empty 200
        /// response.
        /// </summary>
        [Route("reports/personnel_2/{type}")]
        [HttpPost, ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel2Report([FromRoute] string type, [FromBody] personnel_report personnelReport1)
        {
            // Each header column is summed only over detail rows whose topic_type is 1 or 4, so
            // rows of any other type, such as 3, add nothing to the header totals. An empty detail
            // list gives zero for every sum.
            var sum_1_1 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_1);
            var sum_2_1 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_1);
            var sum_1_2 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_2);
            var sum_2_2 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_2);
            var sum_3 = personnelReport1.personnel_report_detail.Sum(d => d.value_3);
            var sum_1_4 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_4);
            var sum_2_4 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_4);
            var sum_1_5 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_5);
            var sum_2_5 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_5);
            var sum_6 = personnelReport1.personnel_report_detail.Sum(d => d.value_6);
            var sum_1_7 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_7);
            var sum_2_7 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_7);
            var sum_1_8 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_8);
            var sum_2_8 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_8);
            var sum_9 = personnelReport1.personnel_report_detail.Sum(d => d.value_9);
            var sum_1_10 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_10);
            var sum_2_10 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_10);
            var sum_1_11 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_11);
            var sum_2_11 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_11);
            var sum_12 = personnelReport1.personnel_report_detail.Sum(d => d.value_12);
            var sum_1_13 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_13);
            var sum_2_13 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_13);
            var sum_1_14 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_14);
            var sum_2_14 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_14);
            var sum_15 = personnelReport1.personnel_report_detail.Sum(d => d.value_15);
            var sum_1_16 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_16);
            var sum_2_16 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_16);
            var sum_1_17 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 1).Sum(d => d.value_17);
            var sum_2_17 = personnelReport1.personnel_report_detail.Where(f => f.topic_type == 4).Sum(d => d.value_17);
            var sum_18 = personnelReport1.personnel_report_detail.Sum(d => d.value_18);
            // Every third column is the sum of the two before it. For example, type 1 rows with
            // value_1 of 5 and 2, a type 4 row with value_1 of 3, and one type 1 row with value_2
            // of 4 give value_1 = 10, value_2 = 4 and value_3 = 14.
            personnelReport1.value_1 = sum_1_1 + sum_2_1;
            personnelReport1.value_2 = sum_1_2 + sum_2_2;
            personnelReport1.value_3 = personnelReport1.value_1 + personnelReport1.value_2;
            personnelReport1.value_4 = sum_1_4 + sum_2_4;
            personnelReport1.value_5 = sum_1_5 + sum_2_5;
            personnelReport1.value_6 = personnelReport1.value_4 + personnelReport1.value_5;
            personnelReport1.value_7 = sum_1_7 + sum_2_7;
            personnelReport1.value_8 = sum_1_8 + sum_2_8;
            personnelReport1.value_9 = personnelReport1.value_7 + personnelReport1.value_8;
            personnelReport1.value_10 = sum_1_10 + sum_2_10;
            personnelReport1.value_11 = sum_1_11 + sum_2_11;
            personnelReport1.value_12 = personnelReport1.value_10 + personnelReport1.value_11;
            personnelReport1.value_13 = sum_1_13 + sum_2_13;
            personnelReport1.value_14 = sum_1_14 + sum_2_14;
            personnelReport1.value_15 = personnelReport1.value_13 + personnelReport1.value_14;
            personnelReport1.value_16 = sum_1_16 + sum_2_16;
            personnelReport1.value_17 = sum_1_17 + sum_2_17;
            personnelReport1.value_18 = personnelReport1.value_16 + personnelReport1.value_17;

            // This loop runs after the totals, so changing titles cannot affect them. The change
            // is made on the posted detail objects themselves, so the template sees it through the
            // registered report.
            foreach(t_personnel_report_detail detail in personnelReport1.personnel_report_detail)
            {
                if (detail.topic_type == 3)
                {
                    // Type 3 rows get a leading dash in their printed title. These are also rows
                    // that the header totals leave out.
                    detail.topic = "- " + detail.topic;
                }
            }
            // RegisterData takes a collection, so the single report is wrapped in a one-item list.
            // The name passed with it must match the data source name that the template uses.
            var reportList = new List<personnel_report> { personnelReport1 };
            using var report = new Report(); // create new report
            // The file name is appended directly to the configured path, so that setting must
            // already end with a directory separator.
            report.Load(_setting.report_path + "personnel_table_2.frx"); // load the template
            report.RegisterData(reportList, "personnel_report"); // your data must be registered to report object
            report.Prepare(); // prepare report
            // The stream is not disposed here because it is handed to the file result, which
            // writes it out as the response body.
            var ms = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, ms);
                    // Export leaves the stream positioned at its end. Rewinding makes the response
                    // send the whole document from the first byte instead of nothing.
                    ms.Seek(0, SeekOrigin.Begin);

                    return this.File(ms, "application/pdf");
                case "xls":
                    Excel2007Export xlsExport = new Excel2007Export();
                    report.Export(xlsExport, ms);
                    ms.Seek(0, SeekOrigin.Begin);

                    return this.File(ms, "application/vnd.ms-excel");
                case "xlsx":
                    Excel2007Export xlsxExport = new Excel2007Export();
                    report.Export(xlsxExport, ms);
                    ms.Seek(0, SeekOrigin.Begin);

                    // Only this branch supplies a download file name, so only xlsx responses carry
                    // one; pdf and xls are sent without a file name.
                    return this.File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnelReport2.xlsx");
                default:
                    // This returns 200 with no body, so callers get no error status for an
                    // unsupported type.
                    return this.Ok();
            }
        }
    }
}
