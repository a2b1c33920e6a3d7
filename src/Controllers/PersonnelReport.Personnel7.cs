/*
 * Builds personnel table 7 from a posted report by summing the detail rows of topic types 1 and 3
 * column by column, then rolls those sums into the header's twelve value fields, where every third
 * field adds the two fields just before it. Rows of topic type 2 get their topic text indented,
 * and the report is then rendered through a FastReport template. The result is returned as a PDF
 * or workbook according to the route segment. The posted object and its rows are changed in place
 * before rendering.
 */
using System.Linq;
using System.IO;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using ClosedXML.Excel;
using braberio.Models.Personnel;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;

namespace braberio.Controllers
{
    public partial class PersonnelReport : Controller
    {
        [HttpPost]
        [Route("reports/personnel_7/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnel7Report([FromRoute] string type, [FromBody] personnel_report personnelReport1)
        {
            // Each total uses the nullable overload of Enumerable.Sum, which skips null values and
            // gives 0 when no row matches, so these locals are never null. For example, a body
            // with no type 3 rows gives an employee total of 0.
            double? teacher_curr = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_1);       //อาจารย์ประจำปีงบประมาณปัจจุบัน
            double? employee_curr = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 3).Sum(d => d.value_1);      //เจ้าหน้าที่ปีงบประมาณปัจจุบัน
            double? teacher_past = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_2);       //อาจารย์ประจำปีงบประมาณที่ผ่านมา
            double? employee_past = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 3).Sum(d => d.value_2);      //เจ้าหน้าที่ปีงบประมาณที่ผ่านมา
            double? teacher_plan_amount = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_4); //อาจารย์แผนอัตรากำลัง
            double? employee_plan_amount = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 3).Sum(d => d.value_4);//เจ้าหน้าที่แผนอัตรากำลัง
            double? teacher_work_amount = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_5);  //อาจารย์แผนปฎิบัติงาน
            double? employee_work_amount = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 3).Sum(d => d.value_5); //เจ้าหน้าที่แผนปฎิบัติงาน
            double? teacher_current_amount = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_7);  //อาจารย์อัตราสะสม
            double? employee_current_amount = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 3).Sum(d => d.value_7); //เจ้าหน้าที่อัตราสะสม
            double? teacher_childcare = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_8); //อาจารย์นับอายุได้ถึง 3 ปี Or 3 ปีงบประมาณ ขึ้นไป
            double? employee_childcare = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 3).Sum(d => d.value_8); //เจ้าหน้าที่นับอายุได้ถึง 3 ปี Or 3 ปีงบประมาณ ขึ้นไป
            double? teacher_not_childcare = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_10); //อาจารย์นับอายุได้ต่ำกว่า 3 ปี Or ไม่ถึง 3 ปีงบประมาณ
            double? employee_not_childcare = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 3).Sum(d => d.value_10); //เจ้าหน้าที่นับอายุได้ต่ำกว่า 3 ปี Or ไม่ถึง 3 ปีงบประมาณ
            double? teacher_hire_subcontract = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 1).Sum(d => d.value_11); //อาจารย์ สัญญาจ้าง
            double? employee_hire_subcontract = personnelReport1.personnel_report_detail.Where(x => x.topic_type == 3).Sum(d => d.value_11);//เจ้าหน้าที่ สัญญาจ้าง

            // This is the same object as the request body, not a copy, so the assignments below
            // change the posted report itself.
            personnel_report report = personnelReport1;

            report.value_1 = teacher_curr + employee_curr;
            report.value_2 = teacher_past + employee_past;
            report.value_3 = personnelReport1.value_1 + personnelReport1.value_2;
            report.value_4 = teacher_plan_amount + employee_plan_amount;
            report.value_5 = teacher_work_amount + employee_work_amount;
            report.value_6 = personnelReport1.value_4 + personnelReport1.value_5;
            report.value_7 = teacher_current_amount + employee_current_amount;
            report.value_8 = teacher_childcare + employee_childcare;
            report.value_9 = personnelReport1.value_7 + personnelReport1.value_8;
            report.value_10 = teacher_not_childcare + employee_not_childcare;
            report.value_11 = teacher_hire_subcontract + employee_hire_subcontract;
            report.value_12 = personnelReport1.value_10 + personnelReport1.value_11;

            foreach (t_personnel_report_detail item in personnelReport1.personnel_report_detail)
            {
                // Only rows of type 2 are changed; the rows of types 1 and 3 that feed the sums
                // keep their text. A null topic becomes just the two spaces.
                if (item.topic_type == 2)
                {
                    item.topic = "  " + item.topic;
                }
            }

            // The report is registered as a one-item list, so the template sees exactly one
            // personnel_report record.
            var personnel = new List<personnel_report>()
            {
                personnelReport1
            };

            using var report_fastrp = new FastReport.Report();
            // The template file name is added directly to the configured report path, so that
            // setting must end with its own separator.
            report_fastrp.Load(_setting.report_path + "personnel_table_7.frx");
            report_fastrp.RegisterData(personnel, "personnel_report");
            // Prepare builds the report pages, and it must run before any Export call.
            report_fastrp.Prepare();
            // The stream is handed to File and is not disposed here, because the file result reads
            // and releases it after the response is written.
            MemoryStream ms = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report_fastrp.Export(pdfExport, ms);
                    // The stream is rewound to the start; otherwise the response would start at
                    // the end of the written data and send no bytes.
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                case "xls":
                    // This case writes the same Open XML workbook as "xlsx" and gives no download
                    // file name.
                    var excelExport1 = new Excel2007Export();
                    report_fastrp.Export(excelExport1, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-excel");
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report_fastrp.Export(excelExport, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnelReport7.xlsx");
                // Any other type returns 200 with an empty body, even though the report has
                // already been loaded and prepared.
                default:
                    return Ok();
            }
        }
    }
}
