/*
 * Five POST endpoints each take a JSON body and turn it into a document. Each fills in derived
 * display fields on the body: Thai-culture date strings, column totals, "/" tick marks or pieces
 * of split text. It then wraps the body in a one-element list, registers it with a FastReport
 * template loaded from _setting.report_path and prepares the report. Finally it streams the export
 * in the format named by the route's type segment. Every action creates its own Report, which is
 * disposed when the action ends, and an unrecognised type returns 200 OK with no file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.Export.OoXML;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.RoThree;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    public partial class Ro : Controller
    {
         //R13
        [SwaggerOperation("ร13. ประมาณการรายรับภาคปกติของคณะศิลปศาสตร์จาก ค่าบำรุงการศึกษา")]
        [HttpPost]
        [Route("reports/revenue_estimate_education_fee/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        
        public IActionResult GetEstimateReport([FromRoute] string type, [FromBody] revenue_estimate_education_fee estimate)
        {
            // When the name is null, side keeps whatever value the request body carried.
            if(estimate.budget_project_name_th != null){
                string s1 = estimate.budget_project_name_th;
                // Split on the Thai separator phrase; if the phrase is absent, sub holds the whole
                // name as its single element.
                string[] sub = s1.Split("ผู้สำเร็จการศึกษา");

                // Each pass overwrites side, so only the last piece survives. For example,
                // "A<phrase>B" leaves side as "B", and a name without the phrase leaves side as
                // the full name.
                foreach (var text in sub)
                {
                    estimate.side = text;
                }


            }

            // The template binds to an enumerable data source, so the single request object is
            // wrapped in a one-element list.
            var data = new List<revenue_estimate_education_fee> { estimate};
                        
            using Report report = new Report();
             //Load the report
            report.Load(_setting.report_path + "revenue_estimate_education_fee.frx");
            // The name passed here must match the data source name used inside the .frx template,
            // or the bands find no data.
            report.RegisterData(data, "revenue_estimate_education_fee");        
            // Prepare builds the pages and must run after RegisterData and before any Export call.
            report.Prepare();       
            
            // The stream is not disposed here because the returned file result reads it after the
            // action returns.
            MemoryStream ms= new MemoryStream();
            // The match is case-sensitive, so "PDF" or "Xlsx" fall through to the default branch.
            switch (type)
            {
                case "pdf":
                    FastReport.Export.Pdf.PDFExport PDFexport = new FastReport.Export.Pdf.PDFExport();                   
                    report.Export(PDFexport, ms);
                    // Export leaves the position at the end of the stream; rewinding to 0 is
                    // required, or the response body would be empty.
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                // A request for "xls" still receives Office Open XML content with an .xlsx file
                // name.
                case "xls":
                case "xlsx":
                    Excel2007Export excelExport = new Excel2007Export();                
                    report.Export(excelExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet","estimateEducation.xlsx");
                default:
                    // An unknown type still costs a full Prepare, because the report is built
                    // before the format is checked.
                    return Ok();
            }
        }

        //R14
        [SwaggerOperation("ร14. แบบฟอร์มสรุปรายรับคณะศิลปศาสตร์จากการจัดการศึกษาให้กับคณะอื่น")]
        [HttpPost]
        [Route("reports/revenue_estimate_income_summary/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        
        public IActionResult GetEstimateIncomeReport([FromRoute] string type, [FromBody] revenue_estimate_income_summary estimate)
        {
            // Each total sums one column over all rows in estimate.data. An empty list gives zero,
            // and a null list makes Sum throw before any report work. For example, rows with
            // science_1 of 10 and 5 give s1 = 15.
            var s1 = estimate.data.Sum(d => d.science_1);
            var s2 = estimate.data.Sum(d => d.social_1);
            var s3 = estimate.data.Sum(d => d.science_2);
            var s4 = estimate.data.Sum(d => d.social_2);
            var s5 = estimate.data.Sum(d => d.total_register_fee);
            var s6 = estimate.data.Sum(d => d.science_3);
            var s7 = estimate.data.Sum(d => d.social_3);
            var s8 = estimate.data.Sum(d => d.science_4);
            var s9 = estimate.data.Sum(d => d.social_4);
            var s10 = estimate.data.Sum(d => d.total_education_fee);
            var s11 = estimate.data.Sum(d => d.total_science);
            var s12 = estimate.data.Sum(d => d.total_social);
            var s13 = estimate.data.Sum(d => d.total_science_social);


            // The totals are written back onto the same object so the template can read them from
            // the single registered row alongside the detail rows.
            estimate.sum_1 = s1;
            estimate.sum_2 = s2;
            estimate.sum_3 = s3;
            estimate.sum_4 = s4;
            estimate.sum_5 = s5;
            estimate.sum_6 = s6;
            estimate.sum_7 = s7;
            estimate.sum_8 = s8;
            estimate.sum_9 = s9;
            estimate.sum_10 = s10;
            estimate.sum_11 = s11;
            estimate.sum_12 = s12;
            estimate.sum_13 = s13;

            // The summary object is registered as one row, and its data list travels with it for
            // the template to use.
            var data = new List<revenue_estimate_income_summary> { estimate};
                      
            using Report report = new Report();
            //Load the report
            report.Load(_setting.report_path + "revenue_estimate_income_summary.frx");
            report.RegisterData(data, "revenue_estimate_income_summary");        
            report.Prepare();       
            
            MemoryStream ms= new MemoryStream();
            // The type handling matches the education-fee report: "xls" and "xlsx" both give the
            // Excel 2007 format, "pdf" gives PDF, and anything else returns an empty 200 OK.
            switch (type)
            {
                case "pdf":
                    FastReport.Export.Pdf.PDFExport PDFexport = new FastReport.Export.Pdf.PDFExport();                   
                    report.Export(PDFexport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excelExport = new Excel2007Export();                
                    report.Export(excelExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet","estimateincome_.xlsx");
                default:
                    return Ok();
            }
        }

        //R1
        [SwaggerOperation("ร1. แบบฟอร์มเสนอขอปรับเปลี่ยนชื่อตำแหน่ง")]
        [HttpPost]
        [Route("reports/form_1_2/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        
        public IActionResult GetForm2Report([FromRoute] string type, [FromBody] form_1_2 form1)
        {
            // date is read through .Value without a HasValue check, so a missing date throws. The
            // th-TH culture formats with the Thai Buddhist calendar and Thai month names, so a
            // year 2024 date prints with year 2567.
            string dates = form1.date.Value.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
            form1.dates = dates;

            // start_working is split into three separate strings for day, month and Buddhist-era
            // year so the template can place each part in its own spot. It is also unguarded, so a
            // missing value throws.
            string day_start_working =  form1.start_working.Value.ToString("dd", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
            form1.day_start_workings = day_start_working;

            string month_start_working =  form1.start_working.Value.ToString("MMMM", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
            form1.month_start_workings = month_start_working;

            string year_start_working =  form1.start_working.Value.ToString("yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
            form1.year_start_workings = year_start_working;


            var data = new List<form_1_2> { form1};
                      
            using Report report = new Report();
            //Load the report
            report.Load(_setting.report_path + "change_position_offer_request_form.frx");
            report.RegisterData(data, "form_1_2");        
            report.Prepare();       
            
            MemoryStream ms= new MemoryStream();
            switch (type)
            {
                case "pdf":
                    FastReport.Export.Pdf.PDFExport PDFexport = new FastReport.Export.Pdf.PDFExport();                   
                    report.Export(PDFexport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                // Both "doc" and "docx" produce the same Word 2007 output with the
                // "application/vnd.ms-word" content type and no download file name.
                case "doc":
                    FastReport.Export.OoXML.Word2007Export wordExport = new FastReport.Export.OoXML.Word2007Export();                   
                    report.Export(wordExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                case "docx":
                    FastReport.Export.OoXML.Word2007Export wordExport2 = new FastReport.Export.OoXML.Word2007Export();                   
                    report.Export(wordExport2, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                // Unlike the revenue reports, "xls" is not accepted here and falls through to the
                // empty default response.
                case "xlsx":
                    Excel2007Export excelExport = new Excel2007Export();                
                    report.Export(excelExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet","change_position_offer_request_form.xlsx");
                default:
                    return Ok();
            }
        }

        //R1
        [SwaggerOperation("ร1. แบบฟอร์มเสนอขออัตราใหม่")]
        [HttpPost]
        [Route("reports/form_1_3/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        
        public IActionResult GetForm3Report([FromRoute] string type, [FromBody] form_1_3 form3)
        {
           
            // Unlike form_1_2, the date is checked first; when it is absent, dates keeps whatever
            // the body sent.
            if (form3.date.HasValue)
            {
                string date_form_1_3 = form3.date.Value.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));

                form3.dates = date_form_1_3;
               
            }
            // Each flag becomes the text mark "/" for a ticked box, or null for an unticked one,
            // because the template prints text rather than booleans. A flag that is neither true
            // nor false leaves the text field as the body sent it.
            if(form3.checkbox_1 == true){
                form3.checkbox1 = "/";
            }
            if(form3.checkbox_1 == false){
                form3.checkbox1 = null;
            }
            if(form3.checkbox_2 == true){
                form3.checkbox2 = "/";
            }
            if(form3.checkbox_2 == false){
                form3.checkbox2 = null;
            }
            if(form3.checkbox_3 == true){
                form3.checkbox3 = "/";
            }
            if(form3.checkbox_3 == false){
                form3.checkbox3 = null;
            }

            if(form3.checkbox_4 == true){
                form3.checkbox4 = "/";
            }
            if(form3.checkbox_4 == false){
                form3.checkbox4 = null;
            }

            if(form3.checkbox_5 == true){
                form3.checkbox5 = "/";
            }
            if(form3.checkbox_5 == false){
                form3.checkbox5 = null;
            }
                // The second check runs last, so checkbox6 ends as "/" only when other_remark has
                // text, and as null when the remark is null or empty.
                if(form3.other_remark != null || form3.other_remark !=""){
                    form3.checkbox6 = "/";
                }    
                if(form3.other_remark == null || form3.other_remark ==""){
                    form3.checkbox6 = null;
                }

                // form_1_3_details must not be null. Each detail's order_date and
                // Information_as_of are formatted through .Value with no HasValue check, so a
                // missing date on any row throws.
                foreach(var d in form3.form_1_3_details)
                {

                    string order_date = d.order_date.Value.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
                     d.order_dates = order_date;
                    string Information_as_of = d.Information_as_of.Value.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
                    d.Informations_as_of = Information_as_of;

                    // The two detail boxes are kept mutually exclusive: ticking one clears the
                    // other. If both flags are true, the second block runs last, so checkbox2 is
                    // "/" and checkbox1 is null.
                    if(d.checkbox_1 == true){
                         d.checkbox1 = "/";
                         d.checkbox2 = null;
                    }
                    if(d.checkbox_1 == false){
                        d.checkbox1 = null;
                        
                    }
                    if(d.checkbox_2 == true){
                         d.checkbox2 = "/";
                         d.checkbox1 = null;
                    }
                    if(d.checkbox_2 == false){
                        d.checkbox2 = null;
                        
                    }
                    // Only the last element of effects_if ends up in effects_if1. An empty list
                    // leaves effects_if1 as sent, and a null list throws.
                    var oreffect_if = d.effects_if;
                    foreach(string  effect in oreffect_if ){
                       d.effects_if1 = effect;
                    }
                    
                    // The same last-element rule applies to workloads: for ["a", "b"] the field
                    // becomes "b".
                    var workloads = d.workload;
                    foreach(string  workload in workloads ){
                        d.workloads = workload;
                        
                    }
                   
                  

                }
               

               

               

            // All marks and date strings are set on form3 and its detail rows before registration,
            // because the template reads only these derived text fields.
            var data = new List<form_1_3> { form3};
                      
            using Report report = new Report();
            //Load the report
            report.Load(_setting.report_path + "new_rate_offer_request_form.frx");
            report.RegisterData(data, "form_1_3");        
            report.Prepare();       
            
            MemoryStream ms= new MemoryStream();
            // The format handling is identical to form_1_2, including doc and docx giving the same
            // Word output.
            switch (type)
            {
                case "pdf":
                    FastReport.Export.Pdf.PDFExport PDFexport = new FastReport.Export.Pdf.PDFExport();                   
                    report.Export(PDFexport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                case "doc":
                    FastReport.Export.OoXML.Word2007Export wordExport = new FastReport.Export.OoXML.Word2007Export();                   
                    report.Export(wordExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                case "docx":
                    FastReport.Export.OoXML.Word2007Export wordExport2 = new FastReport.Export.OoXML.Word2007Export();                   
                    report.Export(wordExport2, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                case "xlsx":
                    Excel2007Export excelExport = new Excel2007Export();                
                    report.Export(excelExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    // This xlsx download uses the same file name as the position-change form.
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet","change_position_offer_request_form.xlsx");
                default:
                    return Ok();
            }
        }

          //R1
        [SwaggerOperation("ร1. แบบฟอร์มเสนอขอปรับคุณวุฒิ")]
        [HttpPost]
        [Route("reports/budget_income_qualification/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        
        public IActionResult GetForm1Report([FromRoute] string type, [FromBody] form_1_1 form1)
        {
           
            

            // Both dates here are guarded with HasValue, so a missing date leaves the matching
            // text fields as the body sent them instead of throwing.
            if (form1.budget_income_qualification_date.HasValue)
            {
                string date_income_qualification = form1.budget_income_qualification_date.Value.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));

                form1.budget_income_qualification_dates = date_income_qualification;
               
            }

            if (form1.budget_project_date.HasValue)
            {
                
                // The project date is split into day, Thai month name and Buddhist-era year,
                // following the same pattern as start_working in form_1_2.
                string day_budget_project =  form1.budget_project_date.Value.ToString("dd", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
                form1.day_budget_project = day_budget_project;

                string month_budget_project =  form1.budget_project_date.Value.ToString("MMMM", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
                form1.month_budget_project = month_budget_project;

                string year_budget_project =  form1.budget_project_date.Value.ToString("yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("th-TH"));
                form1.year_budget_project = year_budget_project;
               
            }
           
            // Registration uses the name "form_1_1", which must match the data source in
            // qualifications_offer_request_form.frx.
            var data = new List<form_1_1> { form1};
                      
            using Report report = new Report();
            //Load the report
            report.Load(_setting.report_path + "qualifications_offer_request_form.frx");
            report.RegisterData(data, "form_1_1");        
            report.Prepare();       
            
            MemoryStream ms= new MemoryStream();
            // Word, PDF and xlsx are produced as in the other forms; "xls" is not matched and
            // returns an empty 200 OK.
            switch (type)
            {
                case "pdf":
                    FastReport.Export.Pdf.PDFExport PDFexport = new FastReport.Export.Pdf.PDFExport();                   
                    report.Export(PDFexport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                case "doc":
                    FastReport.Export.OoXML.Word2007Export wordExport = new FastReport.Export.OoXML.Word2007Export();                   
                    report.Export(wordExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                case "docx":
                    FastReport.Export.OoXML.Word2007Export wordExport2 = new FastReport.Export.OoXML.Word2007Export();                   
                    report.Export(wordExport2, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                case "xlsx":
                    Excel2007Export excelExport = new Excel2007Export();                
                    report.Export(excelExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet","budget_income_qualification.xlsx");
                default:
                    return Ok();
            }
        }
              
        /// <summary>
        /// No numbered report label precedes this endpoint, unlike the others, so it is identified
        /// only by its route and Swagger description.
        /// </summary>
        [SwaggerOperation("รายงานสรุปประมาณการรายรับ  หลักสูตรสหกิจศึกษา")]
        [HttpPost]
        [Route("reports/summary_income_cooperative/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        
        public IActionResult GetCooperativeReport([FromRoute] string type, [FromBody] summary_income_cooperative cooperative)
        {
            // Only rows with topic_type 4 are rewritten. Their topic becomes "รวม " followed by
            // the last piece after the Thai separator phrase. For example, "X<phrase>Y" becomes
            // "รวม Y", and a topic without the phrase becomes "รวม " plus the whole topic. A null
            // topic on such a row throws, and a null data list throws before any row is read.
            foreach(var detail in cooperative.data)
                {
                     if(detail.topic_type == 4){
                    string s1 = detail.topic;
                    string[] sub = s1.Split("ผู้สำเร็จการศึกษา");

                    foreach (var text in sub)
                    {
                        // The loop keeps only the final assignment. Every earlier piece is
                        // overwritten, so the result never contains more than one prefixed
                        // fragment.
                        detail.topic = "รวม " + text;
                    }


                }
            }
            
                      
            // The cooperative summary, with its rewritten rows, is registered as a single row for
            // the template.
            var data = new List<summary_income_cooperative> { cooperative};
                      
            using Report report = new Report();
            //Load the report
            report.Load(_setting.report_path + "summary_income_cooperative.frx");
            report.RegisterData(data, "summary_income_cooperative");        
            report.Prepare();       
            
            MemoryStream ms= new MemoryStream();
            // Format handling matches the revenue estimate reports: pdf, xls or xlsx, otherwise an
            // empty 200 OK.
            switch (type)
            {
                case "pdf":
                    FastReport.Export.Pdf.PDFExport PDFexport = new FastReport.Export.Pdf.PDFExport();                   
                    report.Export(PDFexport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excelExport = new Excel2007Export();                
                    report.Export(excelExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet","Cooperative.xlsx");
                default:
                    return Ok();
            }
        }
    }
}
