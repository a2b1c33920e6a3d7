/*
 * Two report endpoints each take a posted model, fill a FastReport template with it, and return
 * the rendered report as a PDF or Excel file. The first endpoint passes its model through
 * unchanged. The second first fills the display fields and totals of its detail rows, then renders
 * the same way. In both, the model is wrapped in a one-element list, registered under the data
 * source name the .frx template uses, prepared, then exported into a rewound memory stream.
 */
using ClosedXML.Excel;
using FastReport;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace braberio.Controllers
{
    public partial class Budget : Controller
    {
        [SwaggerOperation("ตารางสรุปประเด็นยุทธศาสตร์ เป้าหมายหลัก  ตัวชี้วัดและกลยุทธ์")]
        [HttpPost, Route("reports/summary_strategic/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSumStrategicReport([FromRoute] string type, [FromBody] summary_strategic summary_strategics)
        {
            // The report engine binds to an enumerable data source, so the single posted object
            // becomes a one-row list.
            List<summary_strategic> summary_strategic = new List<summary_strategic>()
            {
                summary_strategics
            };

            using Report report = new Report();
            // The path is built by plain concatenation, so report_path must already end with a
            // directory separator.
            report.Load(_setting.report_path + "summary_strategic.frx");
            // The name given here must match the data source name inside summary_strategic.frx, or
            // the template's bands find no data.
            report.RegisterData(summary_strategic, "summary_strategic");
            report.Prepare();
            MemoryStream ms = new MemoryStream();
            // Any type other than pdf, xls or xlsx falls through to an empty 200 response rather
            // than an error.
            switch (type)
            {
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, ms);
                    // Export leaves the position at the end of the written data. Without
                    // rewinding, the response would send no bytes.
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                // Both xls and xlsx produce the Office Open XML format, so an xls request still
                // gets an .xlsx file.
                case "xls":
                case "xlsx":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    // The download name is the server's local time to the second, for example
                    // 20240131154502.xlsx. Two requests in the same second get the same name.
                    string random = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", random + ".xlsx");
                default:
                    return Ok();
            }
        }

        [SwaggerOperation("ร.15 ประมาณการรายรับจากการจัดการศึกษา")]
        [HttpPost, Route("reports/budget_expenditure_from_revenue/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetBudgetReport([FromRoute] string type, [FromBody] budget_expenditure_from_revenue budget_expenditure_from_revenues)
        {

            // With no detail list, the row fields and the sum_ totals are left exactly as posted.
            if (budget_expenditure_from_revenues.budget_expenditure_from_revenue_details != null)
            {
                foreach (var item in budget_expenditure_from_revenues.budget_expenditure_from_revenue_details)
                {
                    // The totals are computed inside this branch, so they are only assigned when
                    // at least one row has topic_type 1. Each such row recomputes the same totals
                    // over all type-1 rows, so the final values do not depend on row order. With
                    // type-1 rows of 30 and 20 current_students plus a type-3 row of 5, sum_1 is
                    // 50.
                    if (item.topic_type == 1)
                    {
                        item.topic_1 = item.topic;
                        item.topic_2 = null;

                        // Each sum_N covers only topic_type 1 rows. Rows of types 2 and 3 never
                        // add to the totals.
                        var sum_1 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                            .Sum(j => j.current_students);
                        budget_expenditure_from_revenues.sum_1 = sum_1;

                        var sum_2 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                            .Sum(j => j.students_reduced);
                        budget_expenditure_from_revenues.sum_2 = sum_2;

                        var sum_3 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.students_estimates);
                        budget_expenditure_from_revenues.sum_3 = sum_3;

                        var sum_4 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.price_regis_flat_payment);
                        budget_expenditure_from_revenues.sum_4 = sum_4;

                        var sum_5 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.library_total);
                        budget_expenditure_from_revenues.sum_5 = sum_5;

                        var sum_6 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.utilities_total);
                        budget_expenditure_from_revenues.sum_6 = sum_6;

                        var sum_7 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.student_club_library_total);
                        budget_expenditure_from_revenues.sum_7 = sum_7;

                        var sum_8 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.accident_insurance_total);
                        budget_expenditure_from_revenues.sum_8 = sum_8;

                        var sum_9 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.academic_activities_total);
                        budget_expenditure_from_revenues.sum_9 = sum_9;

                        var sum_10 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.examination_and_x_rays_total);
                        budget_expenditure_from_revenues.sum_10 = sum_10;

                        var sum_11 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.tuition_fee_total);
                        budget_expenditure_from_revenues.sum_11 = sum_11;

                        var sum_12 = budget_expenditure_from_revenues.budget_expenditure_from_revenue_details.Where(h => h.topic_type == 1)
                           .Sum(j => j.education_fee_less_fee_total);
                        budget_expenditure_from_revenues.sum_12 = sum_12;

                    }
                    // Types 1 and 2 both show their topic in the topic_1 column and clear topic_2.
                    // Only type 3 moves it to topic_2.
                    if (item.topic_type == 2)
                    {
                        item.topic_1 = item.topic;
                        item.topic_2 = null;
                    }
                    // Rows with any other topic_type keep the topic_1 and topic_2 values they were
                    // posted with.
                    if (item.topic_type == 3)
                    {
                        item.topic_2 = item.topic;
                        item.topic_1 = null;
                    }
                }
            }

            // The list is built after the row edits, so the template sees the filled topic columns
            // and totals.
            List<budget_expenditure_from_revenue> budget_expenditure_from_revenue = new List<budget_expenditure_from_revenue>()
            {
                budget_expenditure_from_revenues
            };

            using Report report = new Report();
            // The path is concatenated the same way as in the first endpoint, so it has the same
            // trailing-separator requirement.
            report.Load(_setting.report_path + "budget_expenditure_from_revenue.frx");
            report.RegisterData(budget_expenditure_from_revenue, "budget_expenditure_from_revenue");
            report.Prepare();
            MemoryStream ms = new MemoryStream();
            switch (type)
            {
                // The pdf branch matches the first endpoint: export into the stream, rewind it,
                // then hand the stream to the file result.
                case "pdf":
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                // As in the first endpoint, an xls request also returns Office Open XML content
                // with an .xlsx name.
                case "xls":
                case "xlsx":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    string random = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", random + ".xlsx");
                // Unknown types return an empty 200 response, even though the report was already
                // prepared.
                default:
                    return Ok();
            }
        }
    }
}
