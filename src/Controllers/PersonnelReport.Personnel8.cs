/*
 * Builds the eighth personnel report from a posted personnel_report. Detail rows with topic_type
 * 1, 4 and 6 are summed column by column into the header's value_1 to value_24, and rows of type 2
 * and 3 get a text prefix for indentation. The filled header is then wrapped as the only data row
 * of a FastReport template, prepared, and exported in memory to PDF or an Excel workbook according
 * to the route's type segment. The totals must be set before the object is registered and
 * rendered.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models.Personnel;
using System.Collections.Generic;
using FastReport;
using System.Linq;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;

namespace braberio.Controllers{
    public partial class PersonnelReport : Controller
    {
        /// <summary>
        /// Handles POST reports/personnel_8/{type}, listed in the "reports" API group. The body is
        /// the report header with its detail rows, and type picks the output format. The posted
        /// object is changed in place: its header totals are overwritten and some detail topics get
        /// prefixes.
        /// </summary>
        [HttpPost]
        [Route("reports/personnel_8/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel8Report([FromRoute] string type, [FromBody] personnel_report personnelReport){
            // Each sum below filters the whole detail list again and adds one value column for one
            // topic type, so the list is walked 54 times. A type with no rows sums to zero, and a
            // null detail list makes the first Where throw. Rows of any other topic_type, such as
            // 2, 3 or 5, never count. For example, rows of type 1 with value_1 = 5, type 4 with 3,
            // type 6 with 2 and type 2 with 7 give a header value_1 of 5 + 3 + 2 = 10.
            var sum_service_group = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_1);
            var sum_adjunct_group = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_1);
            var sum_all_group = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_1);
            var sum_service_group_s = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_2);
            var sum_adjunct_group_s = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_2);
            var sum_all_group_s = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_2);
            var sum_service_group_k = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_3);
            var sum_adjunct_group_k = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_3);
            var sum_all_group_k = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_3);
            // Detail columns value_4, value_8, value_12, value_15, value_19 and value_24 are never
            // read. The header's copies of those are derived below from other header totals
            // instead of being summed from the rows.
            var sum_service_group_sample_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_5);
            var sum_adjunct_group_sample_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_5);
            var sum_all_group_sample_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_5);
            var sum_service_group_sample_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_6);
            var sum_adjunct_group_sample_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_6);
            var sum_all_group_sample_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_6);
            var sum_service_group_sample_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_7);
            var sum_adjunct_group_sample_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_7);
            var sum_all_group_sample_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_7);
            var sum_service_group_sample_CHT_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_9);
            var sum_adjunct_group_sample_CHT_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_9);
            var sum_all_group_sample_CHT_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_9);
            var sum_service_group_sample_CHT_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_10);
            var sum_adjunct_group_sample_CHT_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_10);
            var sum_all_group_sample_CHT_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_10);
            var sum_service_group_sample_CHT_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_11);
            var sum_adjunct_group_sample_CHT_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_11);
            var sum_all_group_sample_CHT_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_11);
            var sum_service_group_sample_ASS_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_13);
            var sum_adjunct_group_sample_ASS_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_13);
            var sum_all_group_sample_ASS_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_13);
            var sum_service_group_sample_ASS_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_14);
            var sum_adjunct_group_sample_ASS_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_14);
            var sum_all_group_sample_ASS_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_14);
            // The ASS_B sums read detail value_16, so the header's value_16 comes straight from
            // the rows, while its value_15 is built from value_13 and value_14 alone.
            var sum_service_group_sample_ASS_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_16);
            var sum_adjunct_group_sample_ASS_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_16);
            var sum_all_group_sample_ASS_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_16);
            var sum_service_group_sample_CHL_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_17);
            var sum_adjunct_group_sample_CHL_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_17);
            var sum_all_group_sample_CHL_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_17);
            var sum_service_group_sample_CHL_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_18);
            var sum_adjunct_group_sample_CHL_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_18);
            var sum_all_group_sample_CHL_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_18);
            // The CHL_B sums read detail value_20, and value_19 is left to be derived from header
            // totals.
            var sum_service_group_sample_CHL_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_20);
            var sum_adjunct_group_sample_CHL_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_20);
            var sum_all_group_sample_CHL_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_20);
            var sum_service_group_sample_SUM_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_21);
            var sum_adjunct_group_sample_SUM_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_21);
            var sum_all_group_sample_SUM_0 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_21);
            var sum_service_group_sample_SUM_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_22);
            var sum_adjunct_group_sample_SUM_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_22);
            var sum_all_group_sample_SUM_M = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_22);
            var sum_service_group_sample_SUM_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_23);
            var sum_adjunct_group_sample_SUM_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_23);
            // Once this last sum is taken, the header is filled in order, and each derived total
            // reads fields assigned just before it. With value_1 to value_3 of 10, 4 and 1,
            // value_4 becomes 15. value_8 and value_12 follow the same three-column pattern.
            // value_15 adds only value_13 and value_14, value_19 adds value_16 to value_18, and
            // value_24 adds the four fields value_20 to value_23. Moving a derived line above its
            // inputs would make it read the posted values.
            var sum_all_group_sample_SUM_B = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_23);

            // value_1
            personnelReport.value_1 = sum_service_group + sum_adjunct_group + sum_all_group;
            // value_2
            personnelReport.value_2 = sum_service_group_s + sum_adjunct_group_s + sum_all_group_s;
            //value_3
            personnelReport.value_3 = sum_service_group_k + sum_adjunct_group_k + sum_all_group_k;
            //value_4
            personnelReport.value_4 = personnelReport.value_1 + personnelReport.value_2 + personnelReport.value_3;
            //value_5
            personnelReport.value_5 = sum_service_group_sample_0 + sum_adjunct_group_sample_0 + sum_all_group_sample_0;
            //value_6
            personnelReport.value_6 = sum_service_group_sample_M + sum_adjunct_group_sample_M + sum_all_group_sample_M;
            //value_7
            personnelReport.value_7 = sum_service_group_sample_B + sum_adjunct_group_sample_B + sum_all_group_sample_B;
            //value_8
            personnelReport.value_8 = personnelReport.value_5 + personnelReport.value_6 + personnelReport.value_7;
            //value_9
            personnelReport.value_9 = sum_service_group_sample_CHT_0 + sum_adjunct_group_sample_CHT_0 + sum_all_group_sample_CHT_0;
            //value_10
            personnelReport.value_10 = sum_service_group_sample_CHT_M + sum_adjunct_group_sample_CHT_M + sum_all_group_sample_CHT_M;
            //value_11
            personnelReport.value_11 = sum_service_group_sample_CHT_B + sum_adjunct_group_sample_CHT_B + sum_all_group_sample_CHT_B;
            //value_12
            personnelReport.value_12 = personnelReport.value_9 + personnelReport.value_10 + personnelReport.value_11;
            //value_13
            personnelReport.value_13 = sum_service_group_sample_ASS_0 + sum_adjunct_group_sample_ASS_0 + sum_all_group_sample_ASS_0;
            //value_14
            personnelReport.value_14 = sum_service_group_sample_ASS_M + sum_adjunct_group_sample_ASS_M + sum_all_group_sample_ASS_M;
            //value_15
            personnelReport.value_15 = personnelReport.value_13 + personnelReport.value_14;
            //value_16
            personnelReport.value_16 = sum_service_group_sample_ASS_B + sum_adjunct_group_sample_ASS_B + sum_all_group_sample_ASS_B;
            //value_17
            personnelReport.value_17 = sum_service_group_sample_CHL_0 + sum_adjunct_group_sample_CHL_0 + sum_all_group_sample_CHL_0;
            //value_18
            personnelReport.value_18 = sum_service_group_sample_CHL_M + sum_adjunct_group_sample_CHL_M + sum_all_group_sample_CHL_M;
            //value_19
            personnelReport.value_19 = personnelReport.value_16 + personnelReport.value_17 + personnelReport.value_18;
            //value_20
            personnelReport.value_20 = sum_service_group_sample_CHL_B + sum_adjunct_group_sample_CHL_B + sum_all_group_sample_CHL_B;
            //value_21
            personnelReport.value_21 = sum_service_group_sample_SUM_0 + sum_adjunct_group_sample_SUM_0 + sum_all_group_sample_SUM_0;
            //value_22
            personnelReport.value_22 = sum_service_group_sample_SUM_M + sum_adjunct_group_sample_SUM_M + sum_all_group_sample_SUM_M;
            //value_23
            personnelReport.value_23 = sum_service_group_sample_SUM_B + sum_adjunct_group_sample_SUM_B + sum_all_group_sample_SUM_B;
            //value_24
            personnelReport.value_24 = personnelReport.value_20 + personnelReport.value_21 + personnelReport.value_22 + personnelReport.value_23;

            // Only topic text changes here, and only for types 2 and 3, which the sums above never
            // read, so this loop cannot shift any total. A null topic becomes just the prefix,
            // because string concatenation treats null as empty.
            foreach(var item in personnelReport.personnel_report_detail){
                if(item.topic_type == 2){
                    // Two leading spaces mark a type 2 row, so "Staff" becomes "  Staff".
                    item.topic = "  " + item.topic;
                }
                if(item.topic_type == 3){
                    // A type 3 row gets a dash marker. The two tests cannot both match one row, so
                    // no row gets both prefixes.
                    item.topic = " - " + item.topic;
                }
            }

            // RegisterData takes a collection, so the single header is wrapped in a one-element
            // list to give the report exactly one data row.
            List<personnel_report> data = new List<personnel_report>{personnelReport};
            
            // The report is disposed when the method returns, after the export has already written
            // its bytes to the stream.
            using var report = new Report();

            // The template name is appended directly to the configured path, so that path must end
            // with a directory separator.
            report.Load(_setting.report_path + "personnel_table_8.frx");

            // The data source name given here must match the one the template binds to.
            report.RegisterData(data, "personnel_report");
            // Prepare builds the report pages from the registered data, and every export below
            // works on these prepared pages.
            report.Prepare();

            // The stream is not disposed here. In the export branches it is handed to File, and
            // ASP.NET Core disposes a returned stream after writing the response. In the default
            // branch it is left unused.
            var stream = new System.IO.MemoryStream();

            // The switch is case-sensitive, so "PDF" or "Xlsx" fall through to the default branch.
            switch (type)
            {
                case "pdf":
                    var pdf = new PDFExport();
                    report.Export(pdf, stream);
                    // Export leaves the position at the end of the written data, and File sends
                    // from the current position. Without this rewind, the response body would be
                    // empty.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    // No file name is given, so the PDF is sent without a download name.
                    return File(stream, "application/pdf");

                case "xls":
                    // The "xls" format uses the same Excel2007Export as "xlsx", so it writes the
                    // same kind of workbook. Only the content type and the missing file name
                    // differ.
                    var xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "xlsx":
                    var xlsx = new Excel2007Export();
                    report.Export(xlsx, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    // Passing a file name adds a download name to the response, so the workbook
                    // arrives as personnelReport8.xlsx.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnelReport8.xlsx");

                default:
                    // For any other type, the report has already been computed and prepared, but
                    // the response is a 200 status with no body.
                    return Ok();
            }
        }
    }
}
