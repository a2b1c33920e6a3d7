/*
 * Builds a personnel summary from a posted report object and renders it through a FastReport
 * template as PDF or Excel. The action first sums each detail column over the rows with topic_type
 * 1, 4 and 6 and writes these sums into the header's value fields. It then fills every third field
 * with the total of the two before it. Next it prefixes the topic text of type 2 and type 3 rows
 * so they show as sub-items, and binds the modified object as the only record of the template.
 * Finally it exports to the format named in the route.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.Personnel;
using Swashbuckle.AspNetCore.Annotations;
using FastReport.Export.OoXML;
using Microsoft.Extensions.Primitives;

namespace braberio.Controllers
{
    public partial class PersonnelReport : Controller
    {
        /// <summary>
        /// The {type} route segment only picks the export format. The body is changed in place and
        /// then handed to the template, so the template sees the computed totals and the prefixed
        /// topics rather than the raw input.
        /// </summary>
        [HttpPost, Route("reports/personnel_9/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel9Report([FromRoute] string type, [FromBody]personnel_report personnelReport)
        {
            // Each header column is built from three sums over the details: rows of topic_type 1,
            // 4 and 6, taken in that order for every column. Rows of any other type, such as 2 or
            // 3, add nothing. An empty detail list gives zero for every sum. Every sum runs its
            // own Where, so the list is walked once per variable.
            var p1 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_1);
            var p1_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_1);
            var p1_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_1);
            var p2 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_2);
            var p2_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_2);
            var p2_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_2);
            var p4 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_4);
            var p4_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_4);
            var p4_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_4);
            var p5 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_5);
            var p5_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_5);
            var p5_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_5);
            var p7 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_7);
            var p7_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_7);
            var p7_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_7);
            var p8 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_8);
            var p8_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_8);
            var p8_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_8);
            var p10 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_10);
            var p10_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_10);
            var p10_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_10);
            var p11 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_11);
            var p11_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_11);
            var p11_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_11);
            var p13 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_13);
            var p13_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_13);
            var p13_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_13);
            var p14 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_14);
            var p14_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_14);
            var p14_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_14);
            var p16 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_16);
            var p16_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_16);
            var p16_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_16);
            var p17 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_17);
            var p17_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_17);
            var p17_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_17);
            var p20 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_20);
            var p20_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_20);
            var p20_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_20);
            var p19 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_19);
            var p19_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_19);
            var p19_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_19);
            var p22 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_22);
            var p22_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_22);
            var p22_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_22);
            var p23 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_23);
            var p23_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_23);
            var p23_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_23);
            var p25 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_25);
            var p25_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_25);
            var p25_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_25);
            var p26 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_26);
            var p26_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_26);
            var p26_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_26);
            var p28 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_28);
            var p28_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_28);
            var p28_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_28);
            var p29 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_29);
            var p29_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_29);
            var p29_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_29);
            var p31 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_31);
            var p31_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_31);
            var p31_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_31);
            var p32 = personnelReport.personnel_report_detail.Where(x => x.topic_type==1).Sum(d => d.value_32);
            var p32_in = personnelReport.personnel_report_detail.Where(x => x.topic_type==4).Sum(d => d.value_32);
            var p32_out = personnelReport.personnel_report_detail.Where(x => x.topic_type==6).Sum(d => d.value_32);
            // Example: type 1 rows with value_1 = 5, a type 4 row with 2, a type 6 row with 3 and
            // a type 2 row with 7 give value_1 = 5 + 2 + 3 = 10. The type 2 row is ignored.
            personnelReport.value_1 = p1+p1_in+p1_out;
            personnelReport.value_2 = p2+p2_in+p2_out;
            // Fields 3, 6, 9 and so on up to 33 are never read from the details. Each is the sum
            // of the two header fields just set above it. These lines must stay after the pair
            // they add: with value_1 = 10 and value_2 = 4, value_3 becomes 14.
            personnelReport.value_3 = personnelReport.value_1+personnelReport.value_2;
            personnelReport.value_4 = p4+p4_in+p4_out;
            personnelReport.value_5 = p5+p5_in+p5_out;
            personnelReport.value_6 = personnelReport.value_4+personnelReport.value_5;
            personnelReport.value_7 = p7+p7_in+p7_out;
            personnelReport.value_8 = p8+p8_in+p8_out;
            personnelReport.value_9 = personnelReport.value_7+personnelReport.value_8;
            personnelReport.value_10 = p10+p10_in+p10_out;
            personnelReport.value_11 = p11+p11_in+p11_out;
            personnelReport.value_12 = personnelReport.value_10+personnelReport.value_11;
            personnelReport.value_13 = p13+p13_in+p13_out;
            personnelReport.value_14 = p14+p14_in+p14_out;
            personnelReport.value_15 = personnelReport.value_13+personnelReport.value_14;
            personnelReport.value_16 = p16+p16_in+p16_out;
            personnelReport.value_17 = p17+p17_in+p17_out;
            personnelReport.value_18 = personnelReport.value_16+personnelReport.value_17;
            // value_19 and value_20 take p19 and p20 by name, so it does not matter that p20 was
            // declared before p19 above.
            personnelReport.value_19 = p19+p19_in+p19_out;
            personnelReport.value_20 = p20+p20_in+p20_out;
            personnelReport.value_21 = personnelReport.value_19+personnelReport.value_20;
            personnelReport.value_22 = p22+p22_in+p22_out;
            personnelReport.value_23 = p23+p23_in+p23_out;
            personnelReport.value_24 = personnelReport.value_22+personnelReport.value_23;
            personnelReport.value_25 = p25+p25_in+p25_out;
            personnelReport.value_26 = p26+p26_in+p26_out;
            personnelReport.value_27 = personnelReport.value_25+personnelReport.value_26;
            personnelReport.value_28 = p28+p28_in+p28_out;
            personnelReport.value_29 = p29+p29_in+p29_out;
            personnelReport.value_30 = personnelReport.value_28+personnelReport.value_29;
            personnelReport.value_31 = p31+p31_in+p31_out;
            personnelReport.value_32 = p32+p32_in+p32_out;
            personnelReport.value_33 = personnelReport.value_31+personnelReport.value_32;
            
            
            // This loop runs after the sums and changes only topic strings, so the totals above
            // are unaffected. It alters the request's own detail objects, which are the ones the
            // template later reads.
            foreach (var item in personnelReport.personnel_report_detail)
            {
                // A type 2 row is indented with two spaces. If its topic is null, string
                // concatenation turns it into just the prefix.
                if (item.topic_type == 2)
                {
                    item.topic = "  " + item.topic;
                }
                // A type 3 row gets a dash prefix instead. The two checks test different values of
                // the same field, so no row gets both prefixes.
                if(item.topic_type == 3)
                {
                    item.topic = " - " + item.topic;
                }
            }
            
            // The report object is wrapped in a one-item list so it can be registered as an
            // enumerable data source. The template looks the source up under the name
            // "personnel_report".
            var data = new List<personnel_report> { personnelReport };

            // The using declaration disposes the report when the method returns, which happens
            // only after the export below has finished.
            using var report = new Report();

            // The file name is appended directly to the configured path, so that setting must
            // already end with a path separator.
            report.Load(_setting.report_path + "personnel_table_9.frx");
            report.RegisterData(data, "personnel_report");
            // Prepare must run after Load and RegisterData and before any Export. It builds the
            // pages from the totals and prefixed topics set above.
            report.Prepare();

            // The stream is not disposed here, because File takes it over as the response body.
            // For an unknown type it is simply left unused.
            var stream = new MemoryStream();
            switch (type)
            {
                // The type match is case-sensitive, so "PDF" or "Xlsx" fall through to the default
                // branch.
                case "pdf":

                    report.Export(new PDFExport(), stream);
                    // The export leaves the position at the end of the stream. Rewinding is
                    // needed, or the response would send no bytes.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                   
                // "xls" runs the same Excel 2007 exporter as "xlsx". It differs only in the
                // content type sent and in giving no download file name.
                case "xls":
                    report.Export(new Excel2007Export(), stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "xlsx":
                    report.Export(new Excel2007Export(), stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Passing a file name makes the response an attachment, so browsers save it as
                    // personnelReport9.xlsx instead of trying to show it.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet","personnelReport9.xlsx");
               
                // Any other format returns 200 with an empty body, even though the report has
                // already been prepared.
                default:
                    return Ok();
            }
        }
    }
}
