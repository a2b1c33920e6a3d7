/*
 * Two POST endpoints fill in computed totals on the posted report model, bind it as the single
 * record of a FastReport template from the configured report folder, and stream the prepared
 * report back as PDF or Excel. The ro_ten endpoint totals each detail row's nested lines, and the
 * ro_eleven endpoint totals the top-level rows. Both follow the same order: total, register data,
 * prepare, then export.
 */
using FastReport;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using braberio.Models;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using Swashbuckle.AspNetCore.Annotations;
using System;

namespace braberio.Controllers
{
    public partial class Ro : Controller
    {
        [SwaggerOperation("ร10. ประมาณการรายรับจากการบริหารสินทรัพย์ที่ก่อให้เกิดรายได้")]
        [HttpPost]
        [Route("reports/ro_ten/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetTenReport([FromRoute] string type, [FromBody] ro_ten ten)
        {
            // A null data list yields null here, so totals are skipped and the report is built
            // from the model as posted.
            var details = ten.data?.ToArray();
            if (details != null)
            {
                foreach (ro_ten_detail i in details)
                {
                    // Sum over decimal? ignores nulls and gives 0 for an empty list, so lines of
                    // 10, null and 5 store 15 on the row.
                    decimal? amount_1 = i.data_detail.Sum(g => g.amount_1);
                    decimal? amount_2 = i.data_detail.Sum(g => g.amount_2);
                    decimal? amount_3 = i.data_detail.Sum(g => g.amount_3);

                    i.amount_1 = amount_1;
                    i.amount_2 = amount_2;
                    i.amount_3 = amount_3;
                }
            }

            // The single posted object is wrapped in a list so the template sees exactly one
            // record under the name ro_ten.
            List<ro_ten> alldata = new List<ro_ten>();
            alldata.Add(ten);
            
            using Report report = new Report();
            report.Load(_setting.report_path + "ro_ten.frx");
    
            report.RegisterData(alldata, "ro_ten");
            report.Prepare();

            // The stream is left open because the returned file result reads it after this method
            // exits.
            MemoryStream mem = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    // Export to PDF
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, mem);
                    // Exporting leaves the position at the end, so it is rewound; otherwise the
                    // response body would be empty.
                    mem.Seek(0, SeekOrigin.Begin);
                    return File(mem, "application/pdf");
                // Both xls and xlsx produce an Open XML workbook.
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, mem);
                    mem.Seek(0, SeekOrigin.Begin);
                    // The download name is the server's local time to the second, such as
                    // 20240131235959.xlsx.
                    String dateExcel = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(mem, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", dateExcel + ".xlsx");
                // Any other type still prepares the report but returns an empty 200 response.
                default:
                    return Ok();
            }
        }


        [SwaggerOperation("ร11. ประมาณการรายรับจากรายได้ประเภทอื่น ๆ")]
        [HttpPost]
        [Route("reports/ro_eleven/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetEleReport([FromRoute] string type, [FromBody] ro_eleven eleven)
        {
            var details = eleven.data?.ToArray();
            if (details != null)
            {
                // These totals run over the top-level rows themselves, with no nested detail lines
                // to sum first.
                decimal? total_amount_1 = eleven.data.Sum(g => g.amount_1);
                decimal? total_amount_2 = eleven.data.Sum(g => g.amount_2);
                decimal? total_amount_3 = eleven.data.Sum(g => g.amount_3);

                eleven.total_amount_1 = total_amount_1;
                eleven.total_amount_2 = total_amount_2;
                eleven.total_amount_3 = total_amount_3;
               
            }

            List<ro_eleven> alldata = new List<ro_eleven>();
            alldata.Add(eleven);

            using Report report = new Report();
            report.Load(_setting.report_path + "ro_eleven.frx");

            report.RegisterData(alldata, "ro_eleven");
            report.Prepare();

            MemoryStream mem = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    // Export to PDF
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, mem);
                    mem.Seek(0, SeekOrigin.Begin);
                    return File(mem, "application/pdf");
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report.Export(excelExport, mem);
                    mem.Seek(0, SeekOrigin.Begin);
                    String dateExcel = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(mem, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", dateExcel + ".xlsx");
                default:
                    return Ok();
            }
        }



    }
}
