/*
 * Builds a student overview report from a posted student_overview object and returns it as a PDF
 * or Excel file. The one action first sets a display name from the numeric student type. It then
 * totals the counts of the data rows whose topic_type is 1 and writes those totals into the
 * object's own top-level fields. Next it hands the object to a FastReport template as a one-row
 * data source and prepares the report. Finally it writes the report into an in-memory stream in
 * the format named by the route segment and returns that stream to ASP.NET Core, which sends it
 * and then disposes it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Net.Http.Headers;
using System.IO.Compression;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;

namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        /// <summary>
        /// นักศึกษาทั้งหมด
        /// </summary>
        /// <returns></returns>
        /// <response code="200">ดึงรายงานนักศึกษาทั้งหมด สำเร็จ</response>
        /// <param name="type">pdf, xls หรือ xlsx</param>
        /// <param name="studentOverview">รายงานภาพรวมนักศึกษา</param>
        [SwaggerOperation("รายงานภาพรวมนักศึกษา")]
        [HttpPost]
        [Route("reports/student_overview/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStdoverviewReport([FromRoute] string type, [FromBody] student_overview studentOverview)
        {
            // Codes 1 to 9 each map to one fixed Thai label that the report prints. The checks are
            // separate ifs, but each tests one exact value, so at most one matches. For any other
            // code, including 0 or 10, student_type_name keeps whatever the request body sent, or
            // null if the body sent none.
            if (studentOverview.student_type_code == 1)
            {
                studentOverview.student_type_name = "นักศึกษาทั้งหมด";
            }

            if (studentOverview.student_type_code == 2)
            {
                studentOverview.student_type_name = "นักศึกษารับใหม่";
            }

            if (studentOverview.student_type_code == 3)
            {
                studentOverview.student_type_name = "นักศึกษาสำเร็จ";
            }

            if (studentOverview.student_type_code == 4)
            {
                studentOverview.student_type_name = "นักศึกษาปกติทั้งหมด";
            }

            if (studentOverview.student_type_code == 5)
            {
                studentOverview.student_type_name = "นักศึกษาปกติรับใหม่";
            }

            if (studentOverview.student_type_code == 6)
            {
                studentOverview.student_type_name = "นักศึกษาปกติสำเร็จ";
            }

            if (studentOverview.student_type_code == 7)
            {
                studentOverview.student_type_name = "นักศึกษาสมทบ/พิเศษทั้งหมด";
            }

            if (studentOverview.student_type_code == 8)
            {
                studentOverview.student_type_name = "นักศึกษาสมทบ/พิเศษรับใหม่";
            }

            if (studentOverview.student_type_code == 9)
            {
                studentOverview.student_type_name = "นักศึกษาสมทบ/พิเศษสำเร็จ";
            }

            // Each total below filters studentOverview.data to rows with topic_type 1 and sums one
            // column. Rows with any other topic_type still reach the report through data, but they
            // add nothing to these totals. Example: rows (topic_type 1, ba_degree_science_1 = 10),
            // (1, 5) and (2, 7) give 15. An empty list gives 0 for every total. If data is null,
            // Where throws ArgumentNullException before any report is built.
            var sum_ba_degree_science_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_science_1);
            var sum_ba_degree_social_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_social_1);
            var sum_ba_degree_total_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_total_1);
            var sum_ma_degree_science_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_science_1);
            var sum_ma_degree_social_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_social_1);
            var sum_ma_degree_total_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_total_1);
            var sum_doctor_degree_science_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_science_1);
            var sum_doctor_degree_social_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_social_1);
            var sum_doctor_degree_total_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_total_1);
            var sum_total_science_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_science_1);
            var sum_total_social_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_social_1);
            var sum_total_1 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_1);
            // The same twelve columns repeat for each numeric suffix from 1 to 6, giving 72
            // totals. Each total scans data again with its own Where, so the work grows with 72
            // times the row count.
            var sum_ba_degree_science_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_science_2);
            var sum_ba_degree_social_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_social_2);
            var sum_ba_degree_total_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_total_2);
            var sum_ma_degree_science_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_science_2);
            var sum_ma_degree_social_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_social_2);
            var sum_ma_degree_total_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_total_2);
            var sum_doctor_degree_science_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_science_2);
            var sum_doctor_degree_social_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_social_2);
            var sum_doctor_degree_total_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_total_2);
            var sum_total_science_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_science_2);
            var sum_total_social_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_social_2);
            var sum_total_2 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_2);
            var sum_ba_degree_science_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_science_3);
            var sum_ba_degree_social_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_social_3);
            var sum_ba_degree_total_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_total_3);
            var sum_ma_degree_science_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_science_3);
            var sum_ma_degree_social_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_social_3);
            var sum_ma_degree_total_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_total_3);
            var sum_doctor_degree_science_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_science_3);
            var sum_doctor_degree_social_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_social_3);
            var sum_doctor_degree_total_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_total_3);
            var sum_total_science_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_science_3);
            var sum_total_social_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_social_3);
            var sum_total_3 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_3);
            var sum_ba_degree_science_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_science_4);
            var sum_ba_degree_social_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_social_4);
            var sum_ba_degree_total_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_total_4);
            var sum_ma_degree_science_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_science_4);
            var sum_ma_degree_social_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_social_4);
            var sum_ma_degree_total_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_total_4);
            var sum_doctor_degree_science_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_science_4);
            var sum_doctor_degree_social_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_social_4);
            var sum_doctor_degree_total_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_total_4);
            var sum_total_science_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_science_4);
            var sum_total_social_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_social_4);
            var sum_total_4 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_4);
            // The columns follow the same pattern as the earlier suffixes. A new column needs both
            // a line here and a matching assignment further down, or the report shows the value
            // from the request body instead of the total.
            var sum_ba_degree_science_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_science_5);
            var sum_ba_degree_social_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_social_5);
            var sum_ba_degree_total_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_total_5);
            var sum_ma_degree_science_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_science_5);
            var sum_ma_degree_social_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_social_5);
            var sum_ma_degree_total_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_total_5);
            var sum_doctor_degree_science_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_science_5);
            var sum_doctor_degree_social_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_social_5);
            var sum_doctor_degree_total_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_total_5);
            var sum_total_science_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_science_5);
            var sum_total_social_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_social_5);
            var sum_total_5 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_5);
            var sum_ba_degree_science_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_science_6);
            var sum_ba_degree_social_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_social_6);
            var sum_ba_degree_total_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ba_degree_total_6);
            var sum_ma_degree_science_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_science_6);
            var sum_ma_degree_social_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_social_6);
            var sum_ma_degree_total_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.ma_degree_total_6);
            var sum_doctor_degree_science_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_science_6);
            var sum_doctor_degree_social_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_social_6);
            var sum_doctor_degree_total_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.doctor_degree_total_6);
            var sum_total_science_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_science_6);
            var sum_total_social_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_social_6);
            // This is the last of the 72 totals. Every one uses the same topic_type == 1 filter,
            // so changing which rows count means editing all of them.
            var sum_total_6 = studentOverview.data.Where(g => g.topic_type == 1).Sum(d => d.total_6);



            // Copying the totals onto the top-level fields overwrites any values the client posted
            // in those same fields. Whatever reaches the report in them is always the
            // server-computed sum, never the client's figure.
            studentOverview.ba_degree_science_1 = sum_ba_degree_science_1;
            studentOverview.ba_degree_social_1 = sum_ba_degree_social_1;
            studentOverview.ba_degree_total_1 = sum_ba_degree_total_1;
            studentOverview.ma_degree_science_1 = sum_ma_degree_science_1;
            studentOverview.ma_degree_social_1 = sum_ma_degree_social_1;
            studentOverview.ma_degree_total_1 = sum_ma_degree_total_1;
            studentOverview.doctor_degree_science_1 = sum_doctor_degree_science_1;
            studentOverview.doctor_degree_social_1 = sum_doctor_degree_social_1;
            studentOverview.doctor_degree_total_1 = sum_doctor_degree_total_1;
            studentOverview.total_science_1 = sum_total_science_1;
            studentOverview.total_social_1 = sum_total_social_1;
            studentOverview.total_1 = sum_total_1;
            studentOverview.ba_degree_science_2 = sum_ba_degree_science_2;
            studentOverview.ba_degree_social_2 = sum_ba_degree_social_2;
            studentOverview.ba_degree_total_2 = sum_ba_degree_total_2;
            studentOverview.ma_degree_science_2 = sum_ma_degree_science_2;
            studentOverview.ma_degree_social_2 = sum_ma_degree_social_2;
            studentOverview.ma_degree_total_2 = sum_ma_degree_total_2;
            studentOverview.doctor_degree_science_2 = sum_doctor_degree_science_2;
            studentOverview.doctor_degree_social_2 = sum_doctor_degree_social_2;
            studentOverview.doctor_degree_total_2 = sum_doctor_degree_total_2;
            studentOverview.total_science_2 = sum_total_science_2;
            studentOverview.total_social_2 = sum_total_social_2;
            studentOverview.total_2 = sum_total_2;
            studentOverview.ba_degree_science_3 = sum_ba_degree_science_3;
            studentOverview.ba_degree_social_3 = sum_ba_degree_social_3;
            studentOverview.ba_degree_total_3 = sum_ba_degree_total_3;
            studentOverview.ma_degree_science_3 = sum_ma_degree_science_3;
            studentOverview.ma_degree_social_3 = sum_ma_degree_social_3;
            studentOverview.ma_degree_total_3 = sum_ma_degree_total_3;
            studentOverview.doctor_degree_science_3 = sum_doctor_degree_science_3;
            studentOverview.doctor_degree_social_3 = sum_doctor_degree_social_3;
            studentOverview.doctor_degree_total_3 = sum_doctor_degree_total_3;
            studentOverview.total_science_3 = sum_total_science_3;
            studentOverview.total_social_3 = sum_total_social_3;
            studentOverview.total_3 = sum_total_3;
            studentOverview.ba_degree_science_4 = sum_ba_degree_science_4;
            studentOverview.ba_degree_social_4 = sum_ba_degree_social_4;
            studentOverview.ba_degree_total_4 = sum_ba_degree_total_4;
            studentOverview.ma_degree_science_4 = sum_ma_degree_science_4;
            studentOverview.ma_degree_social_4 = sum_ma_degree_social_4;
            studentOverview.ma_degree_total_4 = sum_ma_degree_total_4;
            studentOverview.doctor_degree_science_4 = sum_doctor_degree_science_4;
            studentOverview.doctor_degree_social_4 = sum_doctor_degree_social_4;
            studentOverview.doctor_degree_total_4 = sum_doctor_degree_total_4;
            studentOverview.total_science_4 = sum_total_science_4;
            studentOverview.total_social_4 = sum_total_social_4;
            studentOverview.total_4 = sum_total_4;
            studentOverview.ba_degree_science_5 = sum_ba_degree_science_5;
            studentOverview.ba_degree_social_5 = sum_ba_degree_social_5;
            studentOverview.ba_degree_total_5 = sum_ba_degree_total_5;
            studentOverview.ma_degree_science_5 = sum_ma_degree_science_5;
            studentOverview.ma_degree_social_5 = sum_ma_degree_social_5;
            studentOverview.ma_degree_total_5 = sum_ma_degree_total_5;
            studentOverview.doctor_degree_science_5 = sum_doctor_degree_science_5;
            studentOverview.doctor_degree_social_5 = sum_doctor_degree_social_5;
            studentOverview.doctor_degree_total_5 = sum_doctor_degree_total_5;
            studentOverview.total_science_5 = sum_total_science_5;
            studentOverview.total_social_5 = sum_total_social_5;
            studentOverview.total_5 = sum_total_5;
            studentOverview.ba_degree_science_6 = sum_ba_degree_science_6;
            studentOverview.ba_degree_social_6 = sum_ba_degree_social_6;
            studentOverview.ba_degree_total_6 = sum_ba_degree_total_6;
            studentOverview.ma_degree_science_6 = sum_ma_degree_science_6;
            studentOverview.ma_degree_social_6 = sum_ma_degree_social_6;
            studentOverview.ma_degree_total_6 = sum_ma_degree_total_6;
            studentOverview.doctor_degree_science_6 = sum_doctor_degree_science_6;
            studentOverview.doctor_degree_social_6 = sum_doctor_degree_social_6;
            studentOverview.doctor_degree_total_6 = sum_doctor_degree_total_6;
            studentOverview.total_science_6 = sum_total_science_6;
            studentOverview.total_social_6 = sum_total_social_6;
            studentOverview.total_6 = sum_total_6;

            // RegisterData takes a collection, so the single object is wrapped in a one-element
            // list. The template therefore sees exactly one row that carries both the header
            // fields and the totals. The nested data rows stay reachable through that object.
            var data = new List<student_overview>() { studentOverview };
            // The using declaration disposes the report when the method returns, on every path,
            // including the early returns inside the switch. The report is no longer needed by
            // then because its output has already been exported into the stream.
            using var report = new Report();
            // The template path is built by plain string concatenation, so _setting.report_path
            // must already end with a directory separator. Load fails if no file exists at the
            // resulting path, and the request then ends in an exception rather than a report.
            report.Load(_setting.report_path + "student_overview.frx");
            // The name passed here is the data source name under which the loaded template finds
            // the registered list. Renaming it on only one side, here or in the template, leaves
            // the template unbound.
            report.RegisterData(data, "student_overview");
            // Prepare must run after the data is registered and before any export. Export writes
            // out the prepared pages, so skipping this step or reordering it gives no filled-in
            // output.
            report.Prepare();
            // The stream is not wrapped in using on purpose. The returned File result reads it
            // after this method has returned, and ASP.NET Core disposes it once the response body
            // has been written.
            var stream = new MemoryStream();

            // The match is exact and case-sensitive. So "PDF" or "Xlsx" do not match any case and
            // fall through to the final return, even though the report has already been prepared
            // by that point.
            switch (type)
            {
                // Exports with a default PDFExport, with no page or font options set here.
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // Export leaves the stream position at its end. Rewinding to 0 lets the File
                    // result read from the start; without it the response body would be empty.
                    stream.Seek(0, SeekOrigin.Begin);
                    // No download name is given, so no attachment Content-Disposition header is
                    // set. Whether a browser shows the PDF inline or saves it is left to the
                    // client.
                    return File(stream, "application/pdf");
                // Both "xls" and "xlsx" go through Excel2007Export. Each therefore returns an
                // Office Open XML workbook with the xlsx content type and file name, never an
                // older binary xls file.
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Passing a file name makes ASP.NET Core add an attachment Content-Disposition
                    // header with student_overview.xlsx. This name does not change with the type
                    // segment, so an "xls" request also receives this file name.
                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "student_overview.xlsx");
            }
            // This return is reached only when type is none of pdf, xls or xlsx. The caller gets
            // status 200 with an empty body, and the prepared report and the unused stream are
            // simply dropped.
            return (Ok());
        }
    }
}
