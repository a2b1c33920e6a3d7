/*
 * Handles a POST that carries a personnel_report with its detail rows. It fills the header's
 * value_1 to value_27 with column totals taken over detail rows of topic_type 1, 4 and 6, indents
 * the topic text of type 2 and 3 rows, and renders the result through the FastReport template
 * personnel_table_12.frx. The route's type segment picks the export: pdf, xls or xlsx each write
 * the prepared report into a memory stream that is rewound and returned as a file, and any other
 * value returns an empty 200 response. The request object is changed in place and is itself the
 * report's only data row, so the template prints the totals and indented topics it carries.
 */
using FastReport;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Mvc;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using FastReport.Export.OoXML;

namespace braberio.Controllers
{
    public partial class PersonnelReport : Controller
    {

        /// <summary>
        /// แบบ ว 12 สำหรับบุคลากร
        /// </summary>
        /// <param name="type"></param>
        /// <param name="personnelReport"></param>
        /// <returns></returns>

        [HttpPost]
        [Route("reports/personnel_12/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel12Report([FromRoute] string type, [FromBody] personnel_report personnelReport)
        {

            // Each of the 81 sums below re-filters the whole detail list for one topic_type and
            // adds up one value column. The name sumXY means column X, group Y, where groups 1, 2
            // and 3 stand for topic_type 1, 4 and 6, so sum101 is value_10 over type 1 rows. Rows
            // of any other topic_type, such as 2 and 3, never reach a total. If
            // personnel_report_detail is null, Where throws before anything is rendered.
            double? sum11 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_1);
            // Each row has a single topic_type, so it counts toward at most one of the three
            // groups for any column.
            double? sum12 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_1);
            double? sum13 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_1);

            double? sum21 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_2);
            double? sum22 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_2);
            double? sum23 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_2);

            double? sum31 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_3);
            double? sum32 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_3);
            double? sum33 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_3);

            double? sum41 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_4);
            double? sum42 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_4);
            double? sum43 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_4);

            double? sum51 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_5);
            double? sum52 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_5);
            double? sum53 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_5);

            double? sum61 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_6);
            double? sum62 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_6);
            double? sum63 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_6);

            double? sum71 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_7);
            double? sum72 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_7);
            double? sum73 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_7);

            double? sum81 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_8);
            double? sum82 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_8);
            double? sum83 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_8);

            double? sum91 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_9);
            double? sum92 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_9);
            double? sum93 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_9);

            double? sum101 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_10);
            double? sum102 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_10);
            double? sum103 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_10);

            double? sum111 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_11);
            double? sum112 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_11);
            double? sum113 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_11);

            double? sum121 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_12);
            double? sum122 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_12);
            double? sum123 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_12);

            double? sum131 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_13);
            double? sum132 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_13);
            double? sum133 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_13);

            double? sum141 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_14);
            double? sum142 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_14);
            double? sum143 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_14);

            double? sum151 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_15);
            double? sum152 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_15);
            double? sum153 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_15);

            double? sum161 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_16);
            double? sum162 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_16);
            double? sum163 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_16);

            double? sum171 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_17);
            double? sum172 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_17);
            double? sum173 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_17);

            double? sum181 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_18);
            double? sum182 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_18);
            double? sum183 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_18);

            double? sum191 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_19);
            double? sum192 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_19);
            double? sum193 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_19);

            double? sum201 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_20);
            double? sum202 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_20);
            double? sum203 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_20);

            double? sum211 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_21);
            double? sum212 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_21);
            double? sum213 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_21);

            double? sum221 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_22);
            double? sum222 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_22);
            double? sum223 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_22);

            double? sum231 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_23);
            double? sum232 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_23);
            double? sum233 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_23);

            double? sum241 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_24);
            double? sum242 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_24);
            double? sum243 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_24);

            double? sum251 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_25);
            double? sum252 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_25);
            double? sum253 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_25);

            double? sum261 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_26);
            double? sum262 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_26);
            double? sum263 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_26);

            double? sum271 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_27);
            double? sum272 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_27);
            double? sum273 = personnelReport.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_27);

            //Total
            personnelReport.value_1 = sum11 + sum12 + sum13;
            // Sum over an empty selection returns 0 rather than null, and skips null entries, so
            // each three-way total stays non-null even when a group has no rows. For example,
            // value_2 of 4 on one type 1 row, 2 on a type 4 row and no type 6 row gives sum21 = 4,
            // sum22 = 2, sum23 = 0, so value_2 = 6.
            personnelReport.value_2 = sum21 + sum22 + sum23;
            personnelReport.value_3 = sum31 + sum32 + sum33;
            personnelReport.value_4 = sum41 + sum42 + sum43;
            personnelReport.value_5 = sum51 + sum52 + sum53;
            personnelReport.value_6 = sum61 + sum62 + sum63;
            personnelReport.value_7 = sum71 + sum72 + sum73;
            personnelReport.value_8 = sum81 + sum82 + sum83;
            personnelReport.value_9 = sum91 + sum92 + sum93;
            personnelReport.value_10 = sum101 + sum102 + sum103;
            personnelReport.value_11 = sum111 + sum112 + sum113;
            personnelReport.value_12 = sum121 + sum122 + sum123;
            personnelReport.value_13 = sum131 + sum132 + sum133;
            personnelReport.value_14 = sum141 + sum142 + sum143;
            personnelReport.value_15 = sum151 + sum152 + sum153;
            personnelReport.value_16 = sum161 + sum162 + sum163;
            personnelReport.value_17 = sum171 + sum172 + sum173;
            personnelReport.value_18 = sum181 + sum182 + sum183;
            personnelReport.value_19 = sum191 + sum192 + sum193;
            personnelReport.value_20 = sum201 + sum202 + sum203;
            personnelReport.value_21 = sum211 + sum212 + sum213;
            personnelReport.value_22 = sum221 + sum222 + sum223;
            personnelReport.value_23 = sum231 + sum232 + sum233;
            personnelReport.value_24 = sum241 + sum242 + sum243;
            personnelReport.value_25 = sum251 + sum252 + sum253;
            personnelReport.value_26 = sum261 + sum262 + sum263;
            // Any other header fields keep the values the request posted.
            personnelReport.value_27 = sum271 + sum272 + sum273;

            // Rewrites topic on the request's own detail objects so the template prints type 2
            // rows indented by two spaces and type 3 rows with a leading dash. Topic text plays no
            // part in the totals above, so this loop could run before or after them. Other topic
            // types keep their text unchanged.
            foreach (var item in personnelReport.personnel_report_detail)
            {
                if (item.topic_type == 2)
                {
                    item.topic = "  " + item.topic;
                }
                if (item.topic_type == 3)
                {
                    // A null topic becomes just the prefix, because string concatenation treats
                    // null as empty; a topic of X becomes " - X".
                    item.topic = " - " + item.topic;
                }
            }
            // FastReport data sources are registered as collections, so the single report object
            // is wrapped in a one-element list and the template sees exactly one personnel_report
            // row.
            List<personnel_report> personnelReports = new List<personnel_report>();

            personnelReports.Add(personnelReport);

            using Report report = new Report();
            // The template file name is appended directly to report_path, so that setting must
            // already end with a path separator.
            report.Load(_setting.report_path + "personnel_table_12.frx");
            // The name passed here is the data source name the template refers to, so it has to
            // match the name used inside personnel_table_12.frx.
            report.RegisterData(personnelReports, "personnel_report");
            // Prepare runs the template against the registered data once, and every export below
            // renders from this prepared result. It runs even when type is unrecognised. The
            // report is disposed when the method returns, after export has already copied its
            // output into the stream.
            report.Prepare();
            // The stream is not disposed here. When it is handed to File, ASP.NET Core's file
            // result disposes it after writing the response.
            MemoryStream stream = new MemoryStream();

            // type is compared case-sensitively, so values such as PDF or XLSX fall through to the
            // default branch.
            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // Export leaves the stream positioned at its end. Rewinding to 0 lets the file
                    // result read the whole document instead of sending an empty body.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                    // Uses the same Excel2007Export as the xlsx branch; the two branches differ
                    // only in the content type and in xlsx also naming the download.
                    Excel2007Export excelExport = new Excel2007Export();
                    report.Export(excelExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "xlsx":
                    Excel2007Export xlsxExport = new Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Passing a file name makes the response a download named
                    // personnelReport12.xlsx, whereas the pdf and xls responses carry no file
                    // name.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnelReport12.xlsx");
                default:
                    // Any other type gets 200 with an empty body and no file, even though the
                    // report was already prepared.
                    return Ok();
            }
        }
    }
}
