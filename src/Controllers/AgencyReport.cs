/*
 * Turns a posted list of agency_report records into a FastReport document and returns it as a
 * downloadable file in the format named in the route. Each record is first prepared for printing:
 * dates become Thai long-form text and boolean flags become "X" marks. Only then is the list
 * registered with the template and the report prepared, so the template sees the prepared fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using FastReport.Export.Mht;
using System.Globalization;
using ClosedXML.Excel;

namespace braberio.Controllers;

[SwaggerTag("สำหรับรายงานผลการดำเนินงานโครงการ")]
public class AgencyReport : Controller
{
    /// <summary>
    /// report_path is joined directly to "agency_report.frx", so it must end with a path separator.
    /// For example, "Reports/" gives "Reports/agency_report.frx".
    /// </summary>
    public readonly Models.Setting _setting;
    
    public AgencyReport(Models.Setting setting)
    {
        _setting = setting;
    }
    [HttpPost]
    [Route("reports/agency_result_report/{type}")]
    [ApiExplorerSettings(GroupName = "reports")]
    // สร้างรายงาน
    public IActionResult GetAgencyReport([FromRoute] string type, [FromBody] List<agency_report> agencyReports)
    {
        // A missing or empty body is rejected with 400 before any formatting or report loading.
        if (agencyReports == null || agencyReports.Count == 0)
        {
            return BadRequest("Agency reports cannot be null or empty.");
        }
        foreach (var report in agencyReports)
        {
            if (report == null) continue;

            // แปลง start_date และ end_date
            if (report.start_date != null && report.end_date != null)
            {
                // Dates are formatted only when both are present; otherwise startdate and enddate
                // keep whatever the request sent. The th-TH culture uses the Buddhist calendar, so
                // the year prints 543 above the Gregorian year.
                report.startdate = report.start_date?.ToString("dd MMMM yyyy", CultureInfo.CreateSpecificCulture("th-TH")) ?? "";
                report.enddate = report.end_date?.ToString("dd MMMM yyyy", CultureInfo.CreateSpecificCulture("th-TH")) ?? "";
            }

            // แปลง bool ให้เป็น text
            report.bool_11_1_text = report.bool_11_1.GetValueOrDefault() ? "X" : "";
            // GetValueOrDefault treats null as false, so unset flags print blank and only true
            // prints "X" in the template's boxes.
            report.bool_11_2_text = report.bool_11_2.GetValueOrDefault() ? "X" : "";
            report.bool_11_3_text = report.bool_11_3.GetValueOrDefault() ? "X" : "";
            report.text_13_1 = report.bool_13_1.GetValueOrDefault() ? "X" : "";
            report.text_13_2 = report.bool_13_2.GetValueOrDefault() ? "X" : "";
            report.text_13_3 = report.bool_13_3.GetValueOrDefault() ? "X" : "";
            report.text_13_4 = report.bool_13_4.GetValueOrDefault() ? "X" : "";
            report.text_13_5 = report.bool_13_5.GetValueOrDefault() ? "X" : "";
            report.text_13_6 = report.bool_13_6.GetValueOrDefault() ? "X" : "";
            report.text_13_7 = report.bool_13_7.GetValueOrDefault() ? "X" : "";
            report.text_25_1 = report.bool_25_1.GetValueOrDefault() ? "X" : "";
            report.text_25_2 = report.bool_25_2.GetValueOrDefault() ? "X" : "";
        }
        
        // ตรวจสอบ _setting
        if (_setting == null || string.IsNullOrEmpty(_setting.report_path))
        {
            // Missing settings are reported as a server error rather than a bad request.
            return StatusCode(500, "Report settings are not configured.");
        }

        // โหลดรายงาน
        using Report report1 = new Report();
        // The order Load, RegisterData, Prepare is required, and "agency_report" must match the
        // data source name inside the template. Any failure returns 500 with the exception
        // message.
        try
        {
            report1.Load($"{_setting.report_path}agency_report.frx");
            report1.RegisterData(agencyReports, "agency_report");
            report1.Prepare();
        }
        catch (Exception ex)
        {
            return StatusCode(500, "Report generation failed: " + ex.Message);
        }

        // สร้าง Stream สำหรับ export
        MemoryStream stream = new MemoryStream();
        try
        {
            // เลือกประเภทการ Export
            switch (type?.ToLower())
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report1.Export(pdfExport, stream);
                    break;
                case "xls":
                case "xlsx":
                    var excelExport = new Excel2007Export();
                    report1.Export(excelExport, stream);
                    break;
                case "mht":
                    var htmlExport = new MHTExport();
                    report1.Export(htmlExport, stream);
                    break;
                case "doc":
                case "docx":
                    var wordExport = new Word2007Export();
                    report1.Export(wordExport, stream);
                    break;
                default:
                    return BadRequest("Unsupported export type.");
            }

            // Rewinds the stream after export so the response is read from the first byte.
            stream.Seek(0, SeekOrigin.Begin);

            // กำหนด Content-Type ตามประเภทการ export
            string contentType = type?.ToLower() == "pdf" ? "application/pdf" :
                                 type?.ToLower() == "xls" || type?.ToLower() == "xlsx" ? "application/vnd.ms-excel" :
                                 type?.ToLower() == "mht" ? "multipart/related" :
                                 "application/vnd.ms-word";

            // The content type repeats the same lowercase tests, so doc and docx fall through to
            // the Word type.
            return File(stream, contentType);
        }
        catch (Exception ex)
        {
            return StatusCode(500, "File export failed: " + ex.Message);
        }
    }
}
