/*
 * Builds the Thailand 4.0 project request report from the same project_principle_rationale body
 * and returns it as a file. The preparation follows the principle-rationale report, with these
 * differences. Ninth clause headings are renumbered from 9.x to 11.x. twenty_one activities are
 * numbered, and their headings use 23.x. The time heading depends on percentage_finish. In
 * twenty_four only the activity titles are changed. All changes are made on the object that is
 * then registered with project_request_thailands.frx. Nested lists inside a section that is
 * present are walked without null checks. Only pdf, xls, xlsx, doc and docx produce a file; any
 * other type returns an empty 200.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using FastReport;
using FastReport.Export.Pdf;
using Microsoft.Extensions.Configuration;
using System.IO;
using Microsoft.OpenApi.Extensions;
using Microsoft.Extensions.Options;
using Microsoft.AspNetCore.Hosting;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// Swagger lists this controller's operation under the given Thai tag.
    /// </summary>
    [SwaggerTag("สำหรับรายงานคำขอโครงการ Thailand 4.0 (ง.5-2.2)")]
    public class project_request_thailand : Controller
    {
        /// <summary>
        /// report_path is joined directly to the template file name, so it has to end with a path
        /// separator.
        /// </summary>
        private readonly Setting _setting;
        /// <summary>
        /// ASP.NET Core creates the controller, so Setting must be registered as a service.
        /// </summary>
        public project_request_thailand(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// POST reports/project_request_thailand/{type}, shown in the "reports" Swagger group.
        /// </summary>
        [HttpPost]
        [Route("reports/project_request_thailand/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRequestProjectReport([FromRoute] string type, [FromBody] project_principle_rationale project)
        {
            // A null body skips all preparation, and the report then receives a list with one null
            // entry.
            if (project != null)
            {

                // A null activity list is taken as an empty one.
                if (project.activity != null && project.activity.Any())
                {
                    if (project.activity == null)
                        foreach (var number in project.activity)
                        {
                            number.activity = null;
                        }
                }
                else
                {
                    if (project.activity == null)
                        project.activity = new List<activity_data>();
                    // After this branch the list holds exactly one activity with an empty string.
                    project.activity.Add(new activity_data { activity = "" });
                }

                if (project.ninth != null)
                {
                    foreach (var number in project.ninth)
                    {
                        // Only these two exact headings are renamed; for example, "9.1
                        // ตัวชี้วัดผลสัมฤทธิ์" becomes "11.1 ตัวชี้วัดผลสัมฤทธิ์", and any other
                        // clause text passes unchanged.
                        if (number.clause == "9.1 ตัวชี้วัดผลสัมฤทธิ์")
                        {
                            number.clause = "11.1 ตัวชี้วัดผลสัมฤทธิ์";
                        }
                        if (number.clause == "9.2 ตัวชี้วัดเชิงนโยบาย")
                        {
                            number.clause = "11.2 ตัวชี้วัดเชิงนโยบาย";
                        }

                        // A null or empty ninths list gets a single blank row so the band still
                        // renders.
                        if (number.ninths != null && number.ninths.Any())
                        {
                            if (number.ninths == null)
                                foreach (var ninth in number.ninths)
                                {
                                    ninth.detail = null;
                                }
                        }
                        else
                        {
                            if (number.ninths == null)
                                number.ninths = new List<ninth_data_detail>();
                            number.ninths.Add(new ninth_data_detail { detail = "" });
                        }
                    }
                }

                // Sums the four site columns for each activity into its *_total fields and
                // prefixes activity_table with a running number that follows list position.
                if (project.sixteenths != null)
                {
                    int count = 1;
                    foreach (var number in project.sixteenths)
                    {
                        var the_time = "กิจกรรมที่ " + count.ToString() + " ";

                        // For example, rows with salaya 2 and 7 give salaya_total 9; an empty
                        // sixteenths2 gives zero.
                        var total_sum_salaya = number.sixteenths2.Sum(d => d.salaya);
                        var total_sum_phut = number.sixteenths2.Sum(d => d.bophitphimuk);
                        var total_sum_pohchang = number.sixteenths2.Sum(d => d.pohchang);
                        var total_sum_kwan = number.sixteenths2.Sum(d => d.klai_kangwon);

                        number.salaya_total = total_sum_salaya;
                        number.bophitphimuk_total = total_sum_phut;
                        number.pohchang_total = total_sum_pohchang;
                        number.klai_kangwon_total = total_sum_kwan;

                        if (number.activity_table != null)
                        {
                            number.activity_table = the_time + number.activity_table;
                        }
                        if (number.activity_table == null)
                        {
                            number.activity_table = null;
                        }

                        // These project-level lines are overwritten on each pass, so they end up
                        // showing the last entry's totals, or a dash when that total is null.
                        if (number.total_target != null)
                        {
                            project.text1 = "ผลรวมกลุ่มเป้าหมาย  " + number.total_target.ToString();
                        }
                        if (number.total_target == null)
                        {
                            project.text1 = "ผลรวมกลุ่มเป้าหมาย  -";
                        }
                        if (number.total_board != null)
                        {
                            project.text2 = "ผลรวมคณะกรรมการ  " + number.total_board.ToString();
                        }
                        if (number.total_board == null)
                        {
                            project.text2 = "ผลรวมคณะกรรมการ  -";
                        }
                        count++;
                    }
                }

                // Numbers the activity titles, prefixes each round's the_time and adds location
                // labels to each row.
                if (project.seventeenth != null)
                {
                    int count = 1;
                    foreach (var number in project.seventeenth)
                    {
                        var the_time = "กิจกรรมที่ " + count.ToString() + " ";
                        if (number.activity != null)
                        {
                            number.activity = the_time + number.activity;
                        }
                        if (number.activity == null)
                        {
                            number.activity = null;
                        }
                        count++;
                        foreach (var number_s in number.seventeenths)
                        {
                            string round_prefix = "ครั้งที่ ";
                            // The round number keeps the value the client sent and only gets the
                            // prefix.
                            number_s.the_time = round_prefix + number_s.the_time;

                            foreach (var number_s_s in number_s.seventeenths2)
                            {
                                string area_province = "พื้นที่ (ภายในมหาวิทยาลัย) ";
                                string location = "ระบุสถานที่ ";
                                string area_province2 = "จังหวัด (ภายนอกมหาวิทยาลัย) ";

                                // The inside and outside checks use exact string equality and are
                                // independent, so a row can receive both labels, one or none.
                                if (number_s_s.internal_external1 == "ภายในมหาวิทยาลัย")
                                {
                                    number_s_s.text1 = "ภายในมหาวิทยาลัย";
                                    // A null area or location becomes just the prefix, because
                                    // string concatenation treats null as empty.
                                    number_s_s.area_province1 = area_province + number_s_s.area_province1;
                                    number_s_s.location1 = location + number_s_s.location1;
                                }
                                if (number_s_s.internal_external2 == "ภายนอกมหาวิทยาลัย")
                                {
                                    number_s_s.text2 = "ภายนอกมหาวิทยาลัย";
                                    number_s_s.area_province2 = area_province2 + number_s_s.area_province2;
                                    number_s_s.location2 = location + number_s_s.location2;
                                }
                            }

                        }
                    }
                }

                // Numbers activity titles and wraps each round's count_day as " จำนวน N วัน"; for
                // example, "2" becomes " จำนวน 2 วัน".
                if (project.eighteenth != null)
                {
                    int count = 1;
                    foreach (var number in project.eighteenth)
                    {
                        var the_time = "กิจกรรมที่ " + count.ToString() + " ";
                        if (number.activity != null)
                        {
                            number.activity = the_time + number.activity;
                        }
                        if (number.activity == null)
                        {
                            number.activity = null;
                        }
                        count++;

                        foreach (var number_s in number.eighteenths)
                        {
                            string round_prefix = "ครั้งที่ ";
                            number_s.the_time = round_prefix + number_s.the_time;

                            string count_day_count_day = " จำนวน ";
                            number_s.count_day = count_day_count_day + number_s.count_day + " วัน";
                            // text3 comes from the project-level count_day and is only set when at
                            // least one round exists.
                            if (project.count_day != null)
                            {
                                project.text3 = "จำนวน " + project.count_day.ToString() + " วัน";
                            }

                        }

                    }
                }


                // The counter runs across all groups, so headers in the second group continue the
                // first group's numbering.
                if (project.nineteenth != null)
                {
                    int count = 1;
                    foreach (var number in project.nineteenth)
                    {
                        foreach (var number_s in number.nineteenth_data_header)
                        {
                            var the_time1 = "กิจกรรมที่ " + count.ToString() + " ";
                            if (number_s.activity != null)
                            {
                                number_s.activity = the_time1 + number_s.activity;
                            }
                            if (number_s.activity == null)
                            {
                                number_s.activity = null;
                            }
                            count++;

                        }
                    }
                }

                // Unlike the principle-rationale report, activities in this section get a running
                // number.
                if (project.twenty_one != null)
                {
                    int count = 1;
                    foreach (var number in project.twenty_one)
                    {
                        var the_time1 = "กิจกรรมที่ " + count.ToString() + " ";
                        if (number.activity != null)
                        {
                            number.activity = the_time1 + number.activity;
                        }
                        if (number.activity == null)
                        {
                            number.activity = null;
                        }
                        count++;

                        // Each label is set only when its value is present; absent values leave
                        // the label as sent.
                        foreach (var number_s in number.twenty_ones)
                        {
                            if (number_s.count_quantitative != null)
                            {
                                string khrang1_count = " หน่วยนับ";
                                number_s.khrang1 = khrang1_count;
                            }
                            if (number_s.count_unit != null)
                            {
                                string text1_text1 = "ผู้เข้าร่วมโครงการ ";
                                string text11_text11 = " จำนวน ";
                                string nuai_nap_nap = " คน";
                                number_s.text1 = text1_text1;
                                number_s.text11 = text11_text11;
                                number_s.nuai_nap = nuai_nap_nap;
                            }
                            if (number_s.count_project != null)
                            {
                                // The quantity heading here is "23.1", and it depends on
                                // count_project alone.
                                number_s.clause1 = "23.1 เชิงปริมาณ";

                                string text2_text2 = "จำนวนครั้งที่ดำเนินโครงการ ";
                                string khrang2_khrang2 = " ครั้ง";
                                number_s.text2 = text2_text2;
                                number_s.khrang2 = khrang2_khrang2;
                                number_s.text12 = "หน่วยนับ";

                            }
                            if (number_s.count_training != null)
                            {
                                string text3_text3 = "จำนวนการจัดอบรมและสัมมนา ";
                                string rueang_rueang = " เรื่อง";
                                number_s.text3 = text3_text3;
                                number_s.rueang = rueang_rueang;
                            }
                            if (number_s.count_knowledge != null)
                            {
                                string text4_text4 = "จำนวนเผยแพร่ความรู้บริการวิชาการ ";
                                string khrang3_khrang3 = " ครั้ง";
                                number_s.text4 = text4_text4;
                                number_s.khrang3 = khrang3_khrang3;
                            }
                            // The time heading and the completion label depend on
                            // percentage_finish; this report sets no date labels.
                            if (number_s.percentage_finish != null)
                            {
                                number_s.clause2 = "23.2  เชิงเวลา";
                                string text6_text6 = "โครงการแล้วเสร็จตามเวลาที่กำหนด (ร้อยละ) ";
                                number_s.text6 = text6_text6;
                            }

                            // Either of the two percentages adds the quality heading; text10
                            // receives the achievement label here, not a detail caption.
                            if (number_s.percentage1 != null || number_s.percentage2 != null)
                            {
                                number_s.clause3 = "23.3  เชิงคุณภาพ";

                                string text7_text7 = "ผู้เข้าร่วมโครงการมีความรู้ความเข้าใจเพิ่มขึ้น  (ร้อยละ) ";
                                string text8_text8 = "ความพึงพอใจของผู้เข้ารับบริการในกระบวนการให้บริการ (ร้อยละ) ";
                                string text13_text13 = "โครงการที่บรรลุผลตามวัตถุประสงค์ของโครงการ (ร้อยละ) ";
                                number_s.text7 = text7_text7;
                                number_s.text8 = text8_text8;
                                number_s.text9 = "ผู้เข้าร่วมโครงการสามารถนำความรู้ที่ได้รับไปบูรณาการอย่างไรบ้าง";
                                number_s.text10 = text13_text13;
                            }
                            // A present expenses value gets the cost heading "23.4" and the " บาท"
                            // suffix.
                            if (number_s.expenses != null)
                            {
                                number_s.clause4 = "23.4  เชิงค่าใช้จ่าย";
                                number_s.bath = " บาท";
                            }
                        }
                    }
                }

                // Only the activity titles are numbered; the twenty_fours rows are passed through
                // unchanged.
                if (project.twenty_four != null)
                {
                    int count_all = 1;
                    foreach (var number in project.twenty_four)
                    {
                        var the_time1 = "กิจกรรมที่ " + count_all.ToString() + " ";
                        if (number.activity != null)
                        {
                            number.activity = the_time1 + number.activity;
                        }
                        if (number.activity == null)
                        {
                            number.activity = null;
                        }
                        count_all++;
                    }
                }

                // activitys and locations end up holding the last element of their collections,
                // and the display name gets a running number.
                if (project.twenty_fifth != null)
                {
                    int count = 1;
                    foreach (var number in project.twenty_fifth)
                    {
                        foreach (var number_s in number.activity)
                        {
                            number.activitys = number_s;
                        }
                        foreach (var number_s in number.location)
                        {
                            number.locations = number_s;
                        }
                        var the_time_twenty_fifth = "กิจกรรมที่ " + count.ToString() + " ";
                        if (number.activity_display_name != null)
                        {
                            number.activity_display_name = the_time_twenty_fifth + number.activity_display_name;
                        }
                        if (number.activity_display_name == null)
                        {
                            number.activity_display_name = null;
                        }
                        count++;
                    }
                }

            }


            // The name given to RegisterData must match the data source in the .frx template.
            var list = new List<project_principle_rationale> { project };
            // The report is disposed on return; FileStreamResult disposes the stream after sending
            // it.
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "project_request_thailands.frx");
            report.RegisterData(list, "project_principle_rationale");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // The stream is rewound because the export leaves it at the end and File sends
                    // from the current position.
                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/pdf");

                // "xls" and "xlsx" produce the same Excel 2007 output and differ only in the
                // content type header.
                case "xls":
                    var xlsExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/vnd.ms-excel");

                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");

                case "doc":
                // Both "doc" and "docx" produce Word 2007 output.
                case "docx":
                    var docExport = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(docExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/vnd.ms-word");
                default:
                    // Types such as "csv", "mht" or any different casing return an empty 200 after
                    // the report has been prepared.
                    return Ok();

            }
        }
    }
}
