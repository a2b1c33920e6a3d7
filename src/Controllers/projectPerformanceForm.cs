/*
 * Fills the project performance report form with a single POST action. The action turns the posted
 * boolean flags into "/" marks in matching string fields, marks each project_style row and totals
 * two amount columns. It then renders project_performance_report_form.frx from the configured
 * report path and returns it as a PDF or as an xlsx download.
 */
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastReport.Export.Pdf;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{  [SwaggerTag("แบบรายงานผลการดำเนินงานโครงการ")]
    public class projectPerformanceForm : Controller
    {
        private readonly Setting _setting;
        public projectPerformanceForm(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// The body is required: reportForm is dereferenced without a null check, so a missing body
        /// throws before any report is built.
        /// </summary>
        [HttpPost]
        [Route("reports/project_performance_report_form/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetProjectPerformanceReport([FromRoute] string type, [FromBody] project_performance_report_form reportForm)
        {
            // Each flag writes its "/" mark only when it equals true; otherwise the matching
            // check_box field keeps whatever was posted.
            if (reportForm.national_budget_money == true)
            {
                reportForm.check_box1 = "/";
            }
            if (reportForm.income_budget == true)
            {
                reportForm.check_box2 = "/";
            }
            if (reportForm.other == true)
            {
                reportForm.check_box3 = "/";

            }
            if (reportForm.digital_innovation == true)
            {
                reportForm.check_box4 = "/";
            }
            if (reportForm.moral == true)
            {
                reportForm.check_box5 = "/";
            }
            if (reportForm.open_mind == true)
            {
                reportForm.check_box6 = "/";
            }
            if (reportForm.value == true)
            {
                reportForm.check_box7 = "/";
            }
            if (reportForm.entrepreneurship == true)
            {
                reportForm.check_box8 = "/";
            }
            if (reportForm.unity == true)
            {
                reportForm.check_box9 = "/";
            }
            if (reportForm.porfessional == true)
            {
                reportForm.check_box10 = "/";
            }
            // The two comparisons make this a two-way mark: true sets check_twenty_four1 and false
            // sets check_twenty_four2. A value that is neither, such as null on a nullable flag,
            // sets neither field.
            if (reportForm.check_twenty_four == true)
            {
                reportForm.check_twenty_four1 = "/";
            }
            if (reportForm.check_twenty_four == false)
            {
                reportForm.check_twenty_four2 = "/";
            }
            if (reportForm.project_style != null)
            {
                foreach (var item in reportForm.project_style)
                {
                    // true marks the row and false clears its checkbox. Any other check value
                    // leaves the posted checkbox untouched.
                    if (item.check == true)
                    {
                        item.checkbox = "/";
                    }
                    if (item.check == false)
                    {
                        item.checkbox = null;
                    }
                }
            }
            if (reportForm.twenty_four_table != null)
            {
                // Nullable Sum skips null amounts and yields 0 for an empty table; for example,
                // amount_1 values of 200, null and 300 give a total_amount_1 of 500.
                decimal? t1 = reportForm.twenty_four_table.Sum(g => g.amount_1);
                decimal? t2 = reportForm.twenty_four_table.Sum(g => g.amount_2);
                reportForm.total_amount_1 = t1;
                reportForm.total_amount_2 = t2;
            }

            var reportData = new List<project_performance_report_form> { reportForm };
            using FastReport.Report report = new FastReport.Report();
            // report_path is joined directly to the file name. The data source name given to
            // RegisterData must match the one used in the template.
            report.Load($"{_setting.report_path}project_performance_report_form.frx");
            report.RegisterData(reportData, "project_performance_report_form");
            report.Prepare();

            // ใช้ MemoryStream ของ .Net แทนการบันทึกลงฮาร์ดดิสก์
            var appResult = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    {
                        // สั่ง export แล้วบันทึกลง appResult ในรูปแบบ PDF
                        var PdfExport = new FastReport.Export.Pdf.PDFExport();
                        report.Export(PdfExport, appResult);
                        // รีเซ็ต pointer ของ appResult กลับไปที่จุดเริ่มต้น
                        appResult.Seek(0, System.IO.SeekOrigin.Begin);
                        // กำหนดประเภทการส่งข้อมูลเป็น application/pdf
                        return File(appResult, "application/pdf");
                    }
                case "xls":
                // Both xls and xlsx yield the same OOXML workbook, returned with the proper
                // spreadsheet content type and a download file name.
                case "xlsx":
                    {
                        var app = new FastReport.Export.OoXML.Excel2007Export();
                        report.Export(app, appResult);
                        // รีเซ็ต pointer ของ appResult กลับไปที่จุดเริ่มต้น
                        appResult.Seek(0, System.IO.SeekOrigin.Begin);
                        return File(appResult, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "project_performance_report_form.xlsx");

                    }
                // Any other type returns an empty 200 response, after the report has already been
                // prepared.
                default:
                    {
                        return Ok();
                    }
            }

        }

    }
}
