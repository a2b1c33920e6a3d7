/*
 * Turns a posted personnel_report into one summary report. It sums selected value columns of the
 * detail rows for topic types 1, 4 and 6, writes those totals and their group totals onto the
 * report object, and marks the topic text of type 2 and 3 rows. It then fills the
 * personnel_table_11.frx FastReport template and streams the result as PDF or Excel. The route's
 * type segment picks the export format, and the template folder comes from _setting.report_path.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mime;
using ClosedXML.Excel;
using FastReport.Export.OoXML;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;
using FastReport;
using FastReport.Export.Pdf;

namespace braberio.Controllers
{
    public partial class PersonnelReport : Controller
    {
        /// <summary>
        /// POST endpoint that takes the report as JSON and returns the rendered file. If
        /// personnel_report_detail is null, the first Where call throws ArgumentNullException
        /// before anything is rendered. An empty list gives zero for every total.
        /// </summary>
        [HttpPost]
        [Route("reports/personnel_11/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel11Report([FromRoute] string type, [FromBody] personnel_report personnelReport1)
        {
            // Each Where/Sum pair walks the whole detail list again. It adds one column over the
            // rows of a single topic type, and rows of any other type are ignored. Example: rows
            // (type 1, value_1=3), (type 4, value_1=5), (type 6, value_1=2) and (type 2,
            // value_1=100) give value1=3, value2=5, value3=2, and the 100 is left out.
            var value1 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_1);
            var value2 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_1);
            var value3 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_1);

            // Same three type filters, now over column value_2. The pattern repeats for each
            // source column, and the type order 1, 4, 6 within each group matters only for naming,
            // since the three results are added together below.
            var value4 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_2);
            var value5 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_2);
            var value6 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_2);

            var value7 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_3);
            var value8 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_3);
            var value9 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_3);

            // The source columns skip value_4, and later also value_8, value_12 and so on. Those
            // slots are filled on the report with group totals instead, so the detail rows' copies
            // of those columns are never read.
            var value10 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_5);
            var value11 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_5);
            var value12 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_5);

            var value13 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_6);
            var value14 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_6);
            var value15 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_6);

            var value16 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_7);
            var value17 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_7);
            var value18 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_7);

            var value19 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_9);
            var value20 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_9);
            var value21 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_9);

            var value22 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_10);
            var value23 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_10);
            var value24 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_10);

            var value25 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_11);
            var value26 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_11);
            var value27 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_11);

            // The numbering of the local variables runs three per source column. So
            // value28..value30 come from column value_13, not from value_28.
            var value28 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_13);
            var value29 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_13);
            var value30 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_13);

            var value31 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_14);
            var value32 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_14);
            var value33 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_14);

            var value34 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_15);
            var value35 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_15);
            var value36 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_15);

            var value37 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_17);
            var value38 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_17);
            var value39 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_17);

            var value40 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_18);
            var value41 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_18);
            var value42 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_18);

            var value43 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_19);
            var value44 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_19);
            var value45 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_19);

            var value46 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_21);
            var value47 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_21);
            var value48 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_21);

            var value49 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_22);
            var value50 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_22);
            var value51 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_22);

            var value52 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_23);
            var value53 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_23);
            var value54 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_23);

            var value55 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_25);
            var value56 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_25);
            var value57 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_25);

            var value58 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_26);
            var value59 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_26);
            var value60 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_26);

            var value61 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_27);
            var value62 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 4).Sum(d => d.value_27);
            var value63 = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 6).Sum(d => d.value_27);

            // Each report-level value is the sum over types 1, 4 and 6 of the same detail column.
            // With the example above, value_1 becomes 3+5+2=10.
            personnelReport1.value_1 = value1 + value2 + value3;
            personnelReport1.value_2 = value4 + value5 + value6;
            personnelReport1.value_3 = value7 + value8 + value9;
            // value_4 reads value_1..value_3 from the report object, so those three must be
            // assigned before this line. Otherwise it would add whatever values the client posted.
            // Example: 10+4+6 gives 20.
            personnelReport1.value_4 = personnelReport1.value_1 + personnelReport1.value_2 + personnelReport1.value_3;

            // Starts the second group of three columns. Its total, value_8, is computed once
            // value_6 and value_7 are set.
            personnelReport1.value_5 = value10 + value11 + value12;

            personnelReport1.value_6 = value13 + value14 + value15;
            personnelReport1.value_7 = value16 + value17 + value18;
            personnelReport1.value_8 = personnelReport1.value_5 + personnelReport1.value_6 + personnelReport1.value_7;

            // Every fourth report field (value_4, value_8, … value_28) is the total of the three
            // fields just before it. The same set-the-parts-first order applies here.
            personnelReport1.value_9 = value19 + value20 + value21;
            personnelReport1.value_10 = value22 + value23 + value24;
            personnelReport1.value_11 = value25 + value26 + value27;
            personnelReport1.value_12 = personnelReport1.value_9 + personnelReport1.value_10 + personnelReport1.value_11;

            personnelReport1.value_13 = value28 + value29 + value30;
            personnelReport1.value_14 = value31 + value32 + value33;
            personnelReport1.value_15 = value34 + value35 + value36;
            personnelReport1.value_16 = personnelReport1.value_13 + personnelReport1.value_14 + personnelReport1.value_15;

            personnelReport1.value_17 = value37 + value38 + value39;
            personnelReport1.value_18 = value40 + value41 + value42;
            personnelReport1.value_19 = value43 + value44 + value45;
            personnelReport1.value_20 = personnelReport1.value_17 + personnelReport1.value_18 + personnelReport1.value_19;

            personnelReport1.value_21 = value46 + value47 + value48;
            personnelReport1.value_22 = value49 + value50 + value51;
            personnelReport1.value_23 = value52 + value53 + value54;
            personnelReport1.value_24 = personnelReport1.value_21 + personnelReport1.value_22 + personnelReport1.value_23;

            personnelReport1.value_25 = value55 + value56 + value57;
            personnelReport1.value_26 = value58 + value59 + value60;
            personnelReport1.value_27 = value61 + value62 + value63;
            // Last group total; value_25..value_27 come from detail columns value_25..value_27
            // over the three types.
            personnelReport1.value_28 = personnelReport1.value_25 + personnelReport1.value_26 + personnelReport1.value_27;

            // Runs after the sums and changes only the topic text, so the totals don't depend on
            // it. It changes the posted objects themselves, so calling it twice on the same
            // instance would add the prefix twice. Rows of any type other than 2 or 3 keep their
            // text.
            foreach (var detail in personnelReport1.personnel_report_detail)
            {
                if (detail.topic_type == 2)
                {
                    // Type 2 topics get two leading spaces.
                    detail.topic = "  " + detail.topic;
                }

                if (detail.topic_type == 3)
                {
                    // Type 3 topics get " - " in front.
                    detail.topic = " - " + detail.topic;
                }
            }

            // RegisterData takes an enumerable, so the single report is wrapped in a one-item
            // list. The template's "personnel_report" source then holds one record, whose detail
            // rows are available through the same object.
            var list = new List<personnel_report>() { personnelReport1 };
            using Report report = new Report();
            // The path is plain concatenation, so report_path must end with a directory separator
            // for the file name to join correctly.
            report.Load($"{_setting.report_path}personnel_table_11.frx");
            report.RegisterData(list, "personnel_report");
            // Prepare builds the pages from the registered data, and it must run before any Export
            // call.
            report.Prepare();

            string contentType;

            // The stream is not disposed here. The File result below returns it as the response
            // body, and ASP.NET Core disposes it after writing.
            MemoryStream stream = new MemoryStream();
            // Matching is case-sensitive, so "PDF" or "XLSX" fall through to the default branch.
            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // Export leaves the position at the end of the written data. Without
                    // rewinding, the response would send nothing.
                    stream.Seek(0, SeekOrigin.Begin);
                    contentType = "application/pdf";
                    return File(stream, contentType);
                // Uses the same Excel2007Export as the xlsx branch. Only the content type differs,
                // and no download file name is given.
                case "xls":
                    Excel2007Export excelXlsExport = new Excel2007Export();
                    report.Export(excelXlsExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    contentType = "application/vnd.ms-excel";
                    return File(stream, contentType);
                case "xlsx":
                    Excel2007Export excelXlsxExport = new Excel2007Export();
                    report.Export(excelXlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    contentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    // The third argument sets a download file name, so clients receive
                    // personnelReport11.xlsx as an attachment.
                    return File(stream, contentType, "personnelReport11.xlsx");
                default:
                    // Any other type returns 200 with an empty body. The report has still been
                    // loaded and prepared, and the empty stream is left unused.
                    return Ok();
            }
        }

    }
}
