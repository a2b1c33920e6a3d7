/*
 * Builds a report from a project_principle_rationale object posted as JSON and returns it as a
 * file. Each non-null section of the body is rewritten in place. Empty activity and ninths lists
 * get one blank row, titles get running "กิจกรรมที่ N " prefixes, per-site figures are summed, and
 * fixed Thai labels are filled in next to values that are present. The same object is then
 * registered as the data source of the project_principle_rationale_1.frx template, so every change
 * has to be made before Prepare runs. Nested lists inside a section that is present are walked
 * without null checks, so a request has to send them, even if empty. The type route segment
 * chooses the export format.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using FastReport;
using FastReport.Export.Pdf;
using System.IO;
using Microsoft.Extensions.Options;
using Microsoft.AspNetCore.Hosting;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// Swagger lists this controller's operation under the given Thai tag.
    /// </summary>
    [SwaggerTag("สำหรับรายงาน ง.5")]
    public class ProjectPrincipleRationale : Controller
    {
        /// <summary>
        /// Supplies report_path, which is joined directly to the template file name with no
        /// separator added, so it has to end with one.
        /// </summary>
        private readonly Setting _setting;
        /// <summary>
        /// ASP.NET Core creates the controller, so Setting must be registered as a service for this
        /// constructor to be satisfied.
        /// </summary>
        public ProjectPrincipleRationale(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// POST reports/project_principle_rationale/{type}, shown only in the "reports" Swagger
        /// group; the body is prepared in memory and nothing is stored.
        /// </summary>
        [HttpPost]
        [Route("reports/project_principle_rationale/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetProjectReport([FromRoute] string type, [FromBody] project_principle_rationale project)
        {
            // A null body skips every preparation step, and the data list handed to the report
            // then holds a single null entry.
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
                    // After this branch the list holds exactly one activity with an empty string,
                    // whether the client sent null or an empty list.
                    project.activity.Add(new activity_data { activity = "" });
                }


                if (project.ninth != null)
                {
                    // Each ninth group is handled on its own, so one group can be padded while a
                    // sibling keeps the rows the client sent.
                    foreach (var number in project.ninth)
                    {
                        // Same pattern as activity: a null or empty ninths list receives a
                        // single blank detail row.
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

                // Sums four site columns for each activity and numbers the activity titles; the
                // summary lines text1 and text2 are also written at project level.
                if (project.sixteenths != null)
                {
                    // The counter goes up once per entry even when activity_table is null, so
                    // numbers follow list position: the third entry gets "กิจกรรมที่ 3 " whatever
                    // came before it.
                    int count = 1;
                    foreach (var number in project.sixteenths)
                    {
                        var the_time = "กิจกรรมที่ " + count.ToString() + " ";

                        // Each total is the sum over that entry's own sixteenths2 rows; for
                        // example, salaya values 3 and 5 give salaya_total 8, and an empty
                        // sixteenths2 gives totals of zero.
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

                        // project.text1 and project.text2 are overwritten on every pass, so after
                        // the loop they hold the last entry's total_target and total_board; for
                        // example, a last total_target of 40 gives "ผลรวมกลุ่มเป้าหมาย  40", and
                        // null gives a dash.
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

                // Numbers the activity titles, then prefixes each round's the_time and adds
                // location labels to every row under that round.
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
                        // The activity counter has already been advanced here, and rounds are not
                        // numbered by it; they keep their own the_time value.
                        foreach (var number_s in number.seventeenths)
                        {
                            string round_prefix = "ครั้งที่ ";
                            // The round number keeps whatever value the client sent and only gets
                            // the prefix.
                            number_s.the_time = round_prefix + number_s.the_time;

                            foreach (var number_s_s in number_s.seventeenths2)
                            {
                                string area_province = "พื้นที่ (ภายในมหาวิทยาลัย) ";
                                string location = "ระบุสถานที่ ";
                                string area_province2 = "จังหวัด (ภายนอกมหาวิทยาลัย) ";

                                // The two checks are independent and use exact string equality, so
                                // a row can get the inside label, the outside label, both or
                                // neither; a value with extra spaces matches neither.
                                if (number_s_s.internal_external1 == "ภายในมหาวิทยาลัย")
                                {
                                    number_s_s.text1 = "ภายในมหาวิทยาลัย";
                                    // A null area_province1 or location1 becomes just the prefix,
                                    // because C# string concatenation treats null as empty.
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


                // Numbers the activity titles and turns each round's count_day into a full phrase
                // with a unit.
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
                            // For example, count_day "3" becomes " จำนวน 3 วัน", and null becomes
                            // " จำนวน  วัน".
                            number_s.count_day = count_day_count_day + number_s.count_day + " วัน";
                            // text3 comes from the project-level count_day and is rewritten with
                            // the same value on each round; it stays unset if no eighteenth entry
                            // has a round.
                            if (project.count_day != null)
                            {
                                project.text3 = "จำนวน " + project.count_day.ToString() + " วัน";
                            }

                        }
                        
                    }
                }


                // The counter lives outside both loops, so numbering runs on across groups: two
                // groups with 2 and 1 headers give 1, 2 and 3.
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


                // Activity titles in this section keep the value the client sent and get no
                // running number.
                if (project.twenty_one != null)
                {
                    foreach (var number in project.twenty_one)
                    {
                        if (number.activity != null || number.activity != "")
                        {
                            number.activity = number.activity;
                        }

                        // Each label below is set only when its value is present, so labels for
                        // absent values keep whatever the client sent, usually null.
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
                                // The heading "21.1" depends on count_project alone, not on the
                                // other quantity fields.
                                number_s.clause1 = "21.1 เชิงปริมาณ";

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
                            // A start date sets the time heading, the date labels and the
                            // completion label text6.
                            if (number_s.project_start_date != null)
                            {
                                number_s.clause2 = "21.2  เชิงเวลา";

                                string text5_text5 = "วัน/เดือน/ปี ที่จะดำเนินโครงการ ";
                                string range_range = " ถึง ";
                                number_s.range = range_range;
                                number_s.text5 = text5_text5;

                                string text6_text6 = "โครงการแล้วเสร็จตามเวลาที่กำหนด (ร้อยละ) ";
                                number_s.text6 = text6_text6;
                            }
                            // Either date equal to exactly " - " clears the date label, the range
                            // word and both dates, while clause2 and text6 stay; for example,
                            // start "1/1/2564" with end " - " leaves no dates at all.
                            if (number_s.project_start_date == " - " || number_s.project_end_date == " - ")
                            {
                                number_s.text5 = null;
                                number_s.range = null;
                                number_s.project_start_date = null;
                                number_s.project_end_date = null;
                            }
                            // For example, day "5" becomes "จำนวนวัน 5".
                            if (number_s.day != null)
                            {
                                string day_day = "จำนวนวัน ";
                                number_s.day = day_day + number_s.day;
                            }
                            if (number_s.day == null)
                            {
                                number_s.day = null;
                            }

                            // Any one of the three percentages is enough to add the quality
                            // heading and all five quality labels.
                            if (number_s.percentage1 != null || number_s.percentage2 != null || number_s.percentage3 != null)
                            {
                                number_s.clause3 = "21.3  เชิงคุณภาพ";

                                string text7_text7 = "ผู้เข้าร่วมโครงการมีความรู้ความเข้าใจเพิ่มขึ้น  (ร้อยละ) ";
                                string text8_text8 = "ความพึงพอใจของผู้เข้ารับบริการในกระบวนการให้บริการ (ร้อยละ) ";
                                number_s.text7 = text7_text7;
                                number_s.text8 = text8_text8;
                                number_s.text9 = "ผู้เข้าร่วมโครงการสามารถนำความรู้ที่ได้รับไปบูรณาการอย่างไรบ้าง";
                                number_s.text10 = "รายละเอียด";
                                number_s.text13 = "โครงการที่บรรลุผลตามวัตถุประสงค์ของโครงการ (ร้อยละ) ";
                            }
                            // A present expenses value gets the cost heading and the currency
                            // suffix " บาท".
                            if (number_s.expenses != null)
                            {
                                number_s.clause4 = "21.4  เชิงค่าใช้จ่าย";
                                number_s.bath = " บาท";
                            }
                        }
                    }
                }


                // Two counters are used: count_all numbers the activities, and count numbers
                // responsible persons across all activities, so persons under activity 1 (two
                // people) and activity 2 (one person) are labelled 1, 2 and 3.
                if (project.twenty_four != null)
                {
                    int count = 1;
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
                        foreach (var number_s in number.twenty_fours)
                        {
                            var responsible_person_twenty_four = "ชื่อผู้รับผิดชอบ กิจกรรมที่ " + count.ToString();
                            // The person counter goes up before the null check, so a row with no
                            // responsible_person still uses up a number.
                            count++;
                            if (number_s.responsible_person != null)
                            {
                                // For example, person counter 2 and name "A" give
                                // "ชื่อผู้รับผิดชอบ กิจกรรมที่ 2 A".
                                number_s.text1 = responsible_person_twenty_four + " " + number_s.responsible_person;
                            }

                            var agency_twenty_four = "หน่วยงาน / คณะ ";
                            if (number_s.agency != null)
                            {
                                number_s.text2 = agency_twenty_four + number_s.agency;
                            }

                            var area_twenty_four = "พื้นที่ ";
                            if (number_s.area != null)
                            {
                                number_s.text3 = area_twenty_four + number_s.area;
                            }

                            var telephone_number_twenty_four = "เบอร์โทรศัพท์ภายใน ";
                            if (number_s.telephone_number != null)
                            {
                                number_s.text4 = telephone_number_twenty_four + number_s.telephone_number;
                            }

                            var mobile_number_twenty_four = "เบอร์มือถือ ";
                            if (number_s.mobile_number != null)
                            {
                                number_s.text5 = mobile_number_twenty_four + number_s.mobile_number;
                            }

                            var email_twenty_four = "อีเมล ";
                            if (number_s.email != null)
                            {
                                number_s.text6 = email_twenty_four + number_s.email;
                            }
                        }
                    }
                }

                // Reduces the activity and location collections to single values and numbers the
                // display names.
                if (project.twenty_fifth != null)
                {
                    int count = 1;
                    foreach (var number in project.twenty_fifth)
                    {
                        // Each pass overwrites activitys, so it ends up holding the last element;
                        // an empty collection leaves it unchanged.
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


            // RegisterData binds an enumerable under a name, so the single object is wrapped in a
            // one-item list; the name must match the data source in the .frx template.
            var list = new List<project_principle_rationale> { project };
            // The report is disposed when the method returns; the stream is not, because
            // FileStreamResult writes it out and disposes it afterwards.
            using var report = new FastReport.Report();
            report.Load(_setting.report_path + "project_principle_rationale_1.frx");
            report.RegisterData(list, "project_principle_rationale");
            report.Prepare();

            // The type match is case-sensitive, so "PDF" falls through to the default branch.
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new PDFExport();
                    report.Export(pdfExport, stream);
                    // The export leaves the stream position at the end; rewinding is needed
                    // because File sends from the current position.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                // "xls" and "xlsx" both produce Excel 2007 output and use the same content type.
                case "xlsx":
                    var xlsExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");

                case "doc":
                case "docx":
                    var docExport = new FastReport.Export.OoXML.Word2007Export();
                    report.Export(docExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);

                    return File(stream, "application/vnd.ms-word");
                default:
                    // An unknown type returns an empty 200, even though the report has already
                    // been prepared.
                    return Ok();

            }
        }
    }
}
