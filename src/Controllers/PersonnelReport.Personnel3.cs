/*
 * Takes a posted personnel report with its detail rows, fills the report's fifteen total fields
 * from those rows, marks some detail topics, then renders the report through a FastReport template
 * and returns it as a file in the format named by the route. The totals come in groups of three:
 * the first two are sums over rows whose topic_type is 1, 3 or 6, and the third adds those two.
 * The changed object is wrapped in a one-item list and registered as the template's data source,
 * so the template reads the computed fields and the edited topics. The template file is found by
 * joining _setting.report_path with a fixed file name.
 */
namespace braberio.Controllers {
    public partial class PersonnelReport : Microsoft.AspNetCore.Mvc.Controller {
        /// <summary>
        /// The type route segment chooses the export format. The body must carry a non-null
        /// personnel_report_detail collection, because Enumerable.Where throws
        /// ArgumentNullException on a null source.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.HttpPostAttribute]
        [Microsoft.AspNetCore.Mvc.RouteAttribute("reports/personnel_3/{type}")]
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettingsAttribute(GroupName="reports")]
        public Microsoft.AspNetCore.Mvc.IActionResult GetPersonnel3Report([Microsoft.AspNetCore.Mvc.FromRouteAttribute]string type, [Microsoft.AspNetCore.Mvc.FromBodyAttribute]braberio.Models.Personnel.personnel_report personnelReport1) {
            // The nullable overload of Enumerable.Sum skips null values and returns 0 when no row
            // matches, so none of these thirty sums is ever null. Each line filters the detail
            // list again, which makes thirty passes over it.
            double? value1Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_1);
            double? value1Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_1);
            double? value1Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_1);
            double? value2Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_2);
            double? value2Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_2);
            double? value2Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_2);
            double? value5Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_5);
            double? value5Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_5);
            double? value5Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_5);
            double? value4Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_4);
            double? value4Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_4);
            double? value4Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_4);
            double? value7Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_7);
            double? value7Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_7);
            double? value7Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_7);
            double? value8Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_8);
            double? value8Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_8);
            double? value8Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_8);
            double? value10Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_10);
            double? value10Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_10);
            double? value10Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_10);
            double? value11Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_11);
            double? value11Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_11);
            double? value11Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_11);
            double? value13Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_13);
            double? value13Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_13);
            double? value13Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_13);
            double? value14Type1 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 1), d => d.value_14);
            double? value14Type3 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 3), d => d.value_14);
            double? value14Type6 = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where(personnelReport1.personnel_report_detail, r => r.topic_type == 6), d => d.value_14);
            // Worked example: rows with type 1 value_1=4, type 3 value_1=null, type 6 value_1=2
            // and type 2 value_1=5 give value_1 = 4 + 0 + 2 = 6. The type 2 row is left out, and
            // so is any type other than 1, 3 and 6.
            personnelReport1.value_1 = value1Type1 + value1Type3 + value1Type6;
            personnelReport1.value_2 = value2Type1 + value2Type3 + value2Type6;
            // This reads value_1 and value_2 after they are assigned, so it must stay below those
            // two lines. value_6, value_9, value_12 and value_15 follow the same rule.
            personnelReport1.value_3 = personnelReport1.value_1 + personnelReport1.value_2;
            personnelReport1.value_4 = value4Type1 + value4Type3 + value4Type6;
            personnelReport1.value_5 = value5Type1 + value5Type3 + value5Type6;
            personnelReport1.value_6 = personnelReport1.value_4 + personnelReport1.value_5;
            personnelReport1.value_7 = value7Type1 + value7Type3 + value7Type6;
            personnelReport1.value_8 = value8Type1 + value8Type3 + value8Type6;
            personnelReport1.value_9 = personnelReport1.value_7 + personnelReport1.value_8;
            personnelReport1.value_10 = value10Type1 + value10Type3 + value10Type6;
            personnelReport1.value_11 = value11Type1 + value11Type3 + value11Type6;
            personnelReport1.value_12 = personnelReport1.value_10 + personnelReport1.value_11;
            personnelReport1.value_13 = value13Type1 + value13Type3 + value13Type6;
            personnelReport1.value_14 = value14Type1 + value14Type3 + value14Type6;
            personnelReport1.value_15 = personnelReport1.value_13 + personnelReport1.value_14;
            // Rows with topic_type 4 get a "- " prefix for display. They add nothing to any total.
            // This edits the posted object in place, and a null topic becomes "- ".
            foreach (var detail in personnelReport1.personnel_report_detail) {
                if (detail.topic_type == 4) {
                    detail.topic = "- " + detail.topic;
                }
            }

            // RegisterData takes a collection, so the single report is wrapped in a list, and the
            // template's data band gets exactly one record.
            var reports = new System.Collections.Generic.List<braberio.Models.Personnel.personnel_report>() { personnelReport1 };
            using FastReport.Report report = new FastReport.Report();
            // The template path is plain string concatenation, so report_path must end with a path
            // separator.
            report.Load(_setting.report_path + "personnel_table_3.frx");
            
            // The name "personnel_report" must match the data source name the template refers to,
            // or the bound fields come out empty.
            report.RegisterData(reports, "personnel_report");
           
            // Prepare must run after RegisterData and before any Export. It builds the pages from
            // the registered data.
            report.Prepare();
            var stream = new System.IO.MemoryStream();
            // The match is case-sensitive, so a type of "PDF" falls through to the default branch.
            switch (type) {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    // Export leaves the stream position at the end. Rewinding lets File send the
                    // whole document instead of an empty body.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);

                    return File(stream, "application/pdf");
                // This branch uses the same Excel2007Export as the xlsx case, so it writes the
                // same workbook format, but serves it under the application/vnd.ms-excel content
                // type and with no download name.
                case "xls":
                    var xlsExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsExport, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);

                    return File(stream, "application/vnd.ms-excel");
                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);

                    // This is the only branch that passes a file name, so File sends it as a
                    // download named personnelReport3.xlsx.
                    return File(stream, 
            "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnelReport3.xlsx");
                default:
                    // Any other type returns 200 with an empty body, even though the report has
                    // already been prepared.
                    return Ok();
            }
        }
    }
}
