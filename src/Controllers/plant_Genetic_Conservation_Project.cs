/*
 * Builds the plant genetic conservation project request report with a single POST action. The
 * action takes a project_principle_rationale body and rewrites its nested sections in place into
 * print-ready text: numbered activity labels, renamed clause headings, column totals, and unit and
 * heading strings. It then loads the plant_genetic_conservation_project.frx template from the
 * configured report path, binds the one project to it, and exports it in the format named by the
 * route. The template reads the adjusted fields because preparation changes the posted object
 * itself. A section is prepared only when its list is non-null, and the nested lists inside it
 * must be non-null because they are enumerated without checks.
 */
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastReport.Export.Pdf;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานคำขอโครงการพันธุกรรมพืช ง.5-2.1")]
    public class plant_genetic_conservation_project : Controller
    {
        /// <summary>
        /// Only report_path is read from the injected settings, and it is joined directly to the
        /// template file name, so it has to end with a path separator.
        /// </summary>
        private readonly Setting _setting;
        public plant_genetic_conservation_project(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Handles POST reports/plant_genetic_conservation_project/{type}. The route value picks
        /// the export format, and a null body skips every preparation step below.
        /// </summary>
        [HttpPost]
        [Route("reports/plant_genetic_conservation_project/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetConservationProjectReport([FromRoute] string type, [FromBody] project_principle_rationale project)
        {
            if (project != null)
            {
                // A non-empty activity list is left as posted. A null or empty list ends up with
                // exactly one entry whose activity is an empty string, so at least one activity
                // row is bound. For example, null becomes a new list holding { activity = "" }.
                if (project.activity != null && project.activity.Any())
                {
                    if (project.activity == null)
                    {
                        foreach (var item in project.activity)
                        {
                            item.activity = null;
                        }
                    }
                }
                else
                {
                    if (project.activity == null)
                    {
                        project.activity = new List<activity_data>();
                    }
                    project.activity.Add(new activity_data
                    {
                        activity = ""
                    });
                }
                if (project.ninth != null)
                {
                    foreach (var item in project.ninth)
                    {
                        // Only these two exact clause strings are renamed from the 9.x heading to
                        // the 12.x heading. Any other clause text, including the same words with
                        // different spacing, passes through unchanged.
                        if (item.clause == "9.1 ตัวชี้วัดผลสัมฤทธิ์")
                        {
                            item.clause = "12.1 ตัวชี้วัดผลสัมฤทธิ์";
                        }

                        if (item.clause == "9.2 ตัวชี้วัดเชิงนโยบาย")
                        {
                            item.clause = "12.2 ตัวชี้วัดเชิงนโยบาย";
                        }
                        // The same rule as for activity applies here: a null or empty ninths list
                        // gets one placeholder detail of "", and a non-empty list is kept.
                        if (item.ninths != null && item.ninths.Any())
                        {
                            if (item.ninths == null)
                            {
                                foreach (var item2 in item.ninths)
                                {
                                    item2.detail = null;
                                }
                            }
                        }
                        else
                        {
                            if (item.ninths == null)
                            {
                                item.ninths = new List<ninth_data_detail>();
                            }
                            item.ninths.Add(new ninth_data_detail
                            {
                                detail = ""
                            });
                        }
                    }
                }
                if (project.sixteenths != null)
                {
                    // i numbers the sixteenths entries from 1 in list order. It is incremented for
                    // every entry, so an entry with no activity_table still uses up its number.
                    int i = 1;
                    foreach (var item in project.sixteenths)
                    {
                        string tb = "กิจกรรมที่ " + i + " ";
                        // These are per-column totals over the nested rows. Nullable Sum skips
                        // null cells and returns 0 for an empty list; for example, salaya values
                        // 100, null and 50 give a salaya_total of 150. sixteenths2 itself must not
                        // be null, or Sum throws.
                        decimal? t1 = item.sixteenths2.Sum(d => d.salaya);
                        decimal? t2 = item.sixteenths2.Sum(d => d.bophitphimuk);
                        decimal? t3 = item.sixteenths2.Sum(d => d.pohchang);
                        decimal? t4 = item.sixteenths2.Sum(d => d.klai_kangwon);
                        item.salaya_total = t1;
                        item.bophitphimuk_total = t2;
                        item.pohchang_total = t3;
                        item.klai_kangwon_total = t4;
                        if (item.activity_table != null)
                        {
                            // Prepends the running activity number, so the second entry with
                            // activity_table "X" becomes "กิจกรรมที่ 2 X".
                            item.activity_table = tb + item.activity_table;
                        }
                        if (item.activity_table == null)
                        {
                            item.activity_table = null;
                        }
                        // text1 and text2 are project-level fields written on every pass, so after
                        // the loop they reflect only the last sixteenths entry. A missing total is
                        // shown as a dash.
                        if (item.total_target.HasValue)
                        {
                            project.text1 = "ผลรวมกลุ่มเป้าหมาย  " + item.total_target;
                        }
                        if (item.total_target.HasValue == false)
                        {
                            project.text1 = "ผลรวมกลุ่มเป้าหมาย  -";
                        }
                        if (item.total_board.HasValue)
                        {
                            project.text2 = "ผลรวมคณะกรรมการ  " + item.total_board;
                        }
                        if (item.total_board.HasValue == false)
                        {
                            project.text2 = "ผลรวมคณะกรรมการ  -";
                        }
                        i++;
                    }
                }

                if (project.seventeenth != null)
                {
                    // Uses the same activity numbering as the sixteenths section, restarted at 1
                    // for this section.
                    int i = 1;
                    foreach (var item1 in project.seventeenth)
                    {
                        string activity1 = "กิจกรรมที่ " + i + " ";
                        if (item1.activity != null)
                        {
                            item1.activity = activity1 + item1.activity;
                        }
                        if (item1.activity == null)
                        {
                            item1.activity = null;
                        }
                        i++;

                        // seventeenths and each seventeenths2 must be non-null, since foreach over
                        // a null list throws. A null the_time becomes just the prefix, because
                        // string concatenation treats null as empty.
                        foreach (var item2 in item1.seventeenths)
                        {
                            string text1 = "ครั้งที่ ";
                            // the_time keeps the posted round number and only gets the prefix.
                            item2.the_time = text1 + item2.the_time;

                            foreach (var item in item2.seventeenths2)
                            {

                                string text3 = "พื้นที่ (ภายในมหาวิทยาลัย) ";
                                string text4 = "ระบุสถานที่ ";
                                string text5 = "จังหวัด (ภายนอกมหาวิทยาลัย) ";

                                // The internal and external blocks are independent, so a row can
                                // get the internal labels, the external labels, both or neither.
                                // Only an exact match on internal_external1 or internal_external2
                                // adds the prefixes to that side's area and location fields.
                                if (item.internal_external1 == "ภายในมหาวิทยาลัย")
                                {
                                    item.text1 = "ภายในมหาวิทยาลัย";
                                    item.area_province1 = text3 + item.area_province1;
                                    item.location1 = text4 + item.location1;
                                }

                                if (item.internal_external2 == "ภายนอกมหาวิทยาลัย")
                                {
                                    item.text2 = "ภายนอกมหาวิทยาลัย";
                                    item.area_province2 = text5 + item.area_province2;
                                    item.location2 = text4 + item.location2;
                                }
                            }
                        }
                    }
                }
                if (project.eighteenth != null)
                {
                    // Activity numbering restarts at 1 for this section.
                    int i = 1;
                    foreach (var item1 in project.eighteenth)
                    {
                        string activity1 = "กิจกรรมที่ " + i + " ";
                        if (item1.activity != null)
                        {
                            item1.activity = activity1 + item1.activity;
                        }
                        if (item1.activity == null)
                        {
                            item1.activity = null;
                        }
                        i++;

                        foreach (var item2 in item1.eighteenths)
                        {
                            string data = "ครั้งที่ ";
                            item2.the_time = data + item2.the_time;

                            string day1 = " จำนวน ";
                            // count_day is wrapped into a sentence, so 3 becomes " จำนวน 3 วัน". A
                            // null count_day leaves only the surrounding words.
                            item2.count_day = day1 + item2.count_day + " วัน";
                            // text3 comes from the project's own count_day, not from the row, and
                            // is rewritten with the same value for each row. It stays unset when
                            // no eighteenths row exists or when project.count_day has no value.
                            if (project.count_day.HasValue)
                            {
                                project.text3 = "จำนวน " + project.count_day + " วัน";
                            }
                        }
                    }
                }
                if (project.nineteenth != null)
                {
                    // Unlike the other sections, i is not reset for each outer entry; it counts
                    // header rows across all nineteenth entries. For example, two entries with 2
                    // and 3 headers are numbered 1 to 5. nineteenth_data_header must be non-null.
                    int i = 1;
                    foreach (var item1 in project.nineteenth)
                    {
                        foreach (var item2 in item1.nineteenth_data_header)
                        {
                            string activity1 = "กิจกรรมที่ " + i + " ";
                            if (item2.activity != null)
                            {
                                item2.activity = activity1 + item2.activity;
                            }
                            if (item2.activity == null)
                            {
                                item2.activity = null;
                            }
                            i++;
                        }
                    }
                }

                if (project.twenty_one != null)
                {
                    int i = 1;
                    foreach (var item1 in project.twenty_one)
                    {
                        string activity1 = "กิจกรรมที่ " + i + " ";
                        if (item1.activity != null)
                        {
                            item1.activity = activity1 + item1.activity;
                        }
                        if (item1.activity == null)
                        {
                            item1.activity = null;
                        }
                        i++;
                        // Each non-null measure switches on its own label and unit strings, so
                        // only the indicator lines that were filled in get text. twenty_ones must
                        // be non-null.
                        foreach (var item2 in item1.twenty_ones)
                        {
                            if (item2.count_quantitative != null)
                            {

                                string khrang = " หน่วยนับ";
                                item2.khrang1 = khrang;
                            }
                            if (item2.count_unit != null)
                            {
                                string text7 = "ผู้เข้าร่วมโครงการ ";
                                string text8 = " จำนวน ";
                                string text9 = " คน";
                                item2.text1 = text7;
                                item2.text11 = text8;
                                item2.nuai_nap = text9;
                            }
                            // Clause heading 24.1 is set only by count_project.
                            // count_quantitative, count_unit, count_training and count_knowledge
                            // add their labels without setting clause1.
                            if (item2.count_project != null)
                            {
                                item2.clause1 = "24.1 เชิงปริมาณ";
                                string text7 = "จำนวนครั้งที่ดำเนินโครงการ ";
                                string text8 = " ครั้ง";
                                item2.text2 = text7;
                                item2.khrang2 = text8;
                                item2.text12 = "หน่วยนับ";
                            }
                            if (item2.count_training != null)
                            {
                                string text7 = "จำนวนการจัดอบรมและสัมมนา ";
                                string text8 = " เรื่อง";
                                item2.text3 = text7;
                                item2.rueang = text8;
                            }
                            if (item2.count_knowledge != null)
                            {
                                string text7 = "จำนวนเผยแพร่ความรู้บริการวิชาการ ";
                                string text8 = " ครั้ง";
                                item2.text4 = text7;
                                item2.khrang3 = text8;
                            }
                            if (item2.percentage_finish != null)
                            {
                                item2.clause2 = "24.2  เชิงเวลา";
                                string text1 = "โครงการแล้วเสร็จตามเวลาที่กำหนด (ร้อยละ) ";
                                item2.text6 = text1;
                            }
                            // If either percentage is present, the whole 24.3 heading and all four
                            // of its label texts are set, even when only one value was posted.
                            if (item2.percentage1 != null || item2.percentage2 != null)
                            {
                                item2.clause3 = "24.3  เชิงคุณภาพ";
                                string text4 = "ผู้เข้าร่วมโครงการมีความรู้ความเข้าใจเพิ่มขึ้น  (ร้อยละ) ";
                                string text5 = "ความพึงพอใจของผู้เข้ารับบริการในกระบวนการให้บริการ (ร้อยละ) ";
                                string text6 = "โครงการที่บรรลุผลตามวัตถุประสงค์ของโครงการ (ร้อยละ) ";
                                item2.text7 = text4;
                                item2.text8 = text5;
                                item2.text9 = "ผู้เข้าร่วมโครงการสามารถนำความรู้ที่ได้รับไปบูรณาการอย่างไรบ้าง";
                                item2.text10 = text6;
                            }
                            // The 24.4 heading and the baht unit are attached only when expenses
                            // has a value.
                            if (item2.expenses.HasValue)
                            {
                                item2.clause4 = "24.4  เชิงค่าใช้จ่าย";
                                item2.bath = " บาท";
                            }
                        }
                    }
                }
            }

            // twenty_four and twenty_fifth sit outside the first null check, so each one repeats
            // the project != null test. Numbering again restarts at 1.
            if (project != null && project.twenty_four != null)
            {

                int i = 1;
                foreach (var item1 in project.twenty_four)
                {
                    string activity1 = "กิจกรรมที่ " + i + " ";
                    if (item1.activity != null)
                    {
                        item1.activity = activity1 + item1.activity;
                    }
                    if (item1.activity == null)
                    {
                        item1.activity = null;
                    }
                    i++;
                }
            }
            if (project != null && project.twenty_fifth != null)
            {

                int i = 1;
                foreach (var item in project.twenty_fifth)
                {
                    // Each loop keeps overwriting a single-value field, so activitys and locations
                    // end up holding the last element; for example, activity ["A","B"] gives an
                    // activitys of "B". An empty list leaves the field as posted, and a null list
                    // throws.
                    foreach (var activity in item.activity)
                    {
                        item.activitys = activity;
                    }
                    foreach (var location in item.location)
                    {
                        item.locations = location;
                    }


                    string activity1 = "กิจกรรมที่ " + i + " ";
                    if (item.activity_display_name != null)
                    {
                        item.activity_display_name = activity1 + item.activity_display_name;
                    }
                    if (item.activity_display_name == null)
                    {
                        item.activity_display_name = null;
                    }
                    i++;

                }
            }
            // RegisterData takes an enumerable, so the one project is wrapped in a list. The name
            // passed must match the data source name used inside the .frx template.
            var reportData = new List<project_principle_rationale> { project };
            using FastReport.Report report = new FastReport.Report();
            // Load, RegisterData and Prepare must run in this order: read the template, bind the
            // data, then build the pages that the exports below write out. The using declaration
            // disposes the report when the method returns, after the export has written into
            // appResult.
            report.Load($"{_setting.report_path}plant_genetic_conservation_project.frx");
            report.RegisterData(reportData, "project_principle_rationale");
            report.Prepare();

            // ใช้ MemoryStream ของ .Net แทนการบันทึกลงฮาร์ดดิสก์
            var appResult = new MemoryStream();
            // Matching is exact and case-sensitive, so "PDF" falls through to the default case.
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
                // xls and xlsx both produce the same Excel 2007 (OOXML) workbook, served with the
                // application/vnd.ms-excel content type.
                case "xls":
                case "xlsx":
                    {
                        // สั่ง export แล้วบันทึกลง appResult ในรูปแบบ XLSX
                        var PdfExport = new FastReport.Export.OoXML.Excel2007Export();
                        report.Export(PdfExport, appResult);
                        // Rewinds the stream so the response is read from the first byte written
                        // by the export.
                        appResult.Seek(0, System.IO.SeekOrigin.Begin);
                        return File(appResult, "application/vnd.ms-excel");
                    }
                // MHT output is served with the multipart/related content type.
                case "mht":
                    {
                        // สั่ง export แล้วบันทึกลง appResult ในรูปแบบ MHT
                        var PdfExport = new FastReport.Export.Mht.MHTExport();
                        report.Export(PdfExport, appResult);
                        appResult.Seek(0, System.IO.SeekOrigin.Begin);
                        return File(appResult, "multipart/related");
                    }
                // The CSV export writes the prepared report as comma-separated text into the same
                // memory stream.
                case "csv":
                    {
                        var PdfExport = new FastReport.Export.Csv.CSVExport();
                        report.Export(PdfExport, appResult);
                        appResult.Seek(0, System.IO.SeekOrigin.Begin);
                        return File(appResult, "text/csv");
                    }
                // doc and docx both produce a Word 2007 (OOXML) document, served as
                // application/vnd.ms-word.
                case "doc":
                case "docx":
                    {
                        // สั่ง export แล้วบันทึกลง appResult ในรูปแบบ Word
                        var PdfExport = new FastReport.Export.OoXML.Word2007Export();
                        report.Export(PdfExport, appResult);
                        appResult.Seek(0, System.IO.SeekOrigin.Begin);
                        return File(appResult, "application/vnd.ms-word");
                    }
                // Any other type returns an empty 200 response, even though the report has already
                // been loaded and prepared.
                default:
                    {
                        return Ok();
                    }
            }

        }

    }
}
