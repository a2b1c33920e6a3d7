/*
 * Turns budget data posted as JSON into downloadable reports by filling a FastReport template and
 * exporting it as PDF, Excel, MHT or CSV. Every action follows the same order: optionally total or
 * reshape the posted model, wrap it in a list when it is a single object, load the .frx file under
 * the configured report path, register the data under the name the template expects, prepare the
 * report, then export into a memory stream chosen by the route's type. The only shared state is
 * the injected setting that supplies the template folder. An unrecognised type yields an empty 200
 * response instead of a file.
 */
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.Mht;
using FastReport.Export.Csv;
using FastReport.Export.OoXML;
using FastReport.Export;

using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using Microsoft.AspNetCore.Mvc;

using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;
namespace braberio.Controllers
{
	[SwaggerTag("สำหรับรายงาน_budget")]
	public partial class Budget : Controller
	{
		/// <summary>
		/// Source of report_path, the folder prefix that every template path in this controller is
		/// built from; it is the only state the controller keeps.
		/// </summary>
		private readonly Setting _setting;
		/// <summary>
		/// Receives the setting through constructor injection; nothing else is initialised here.
		/// </summary>
		public Budget(Setting setting)
		{
			_setting = setting;
		}

		#region manage

		///<summary>
		///รายงาน budget
		///</summary>
		/// <remarks>
		/// reports/budget_report/pdf
		/// reports/budget_report/xls
		/// reports/budget_report/mht
		/// reports/budget_report/csv
		/// </remarks>
		/// <param name="budget_reports">budget_reports</param>

		[SwaggerOperation(Summary = "รายงานงบประมาณแยกตามพื้นที่")]
		[HttpPost("reports/budget_report/{type}")]
		[ApiExplorerSettings(GroupName = "reports")]
		public IActionResult GetSum1Report([FromRoute] string type, [FromBody] List<budget_report> budget_reports)
		{
			//------------forech cal size------------------
            foreach(var budget_report in budget_reports){
               // Totals run over the whole posted list, not the current row, so every row ends up
               // holding the same five grand totals; for two rows with salaya "10" and "5", both
               // get sum1 = 15. int.Parse throws on a null or non-numeric field, which fails the
               // request before any report is built.
               int sum1 =  budget_reports.Sum(b => int.Parse(b.salaya));
				 budget_report.sum1 = sum1;

				 int sum2 =  budget_reports.Sum(b => int.Parse(b.bophitphimuk));
				 budget_report.sum2 = sum2;

				int sum3 =  budget_reports.Sum(b => int.Parse(b.pohchang));
				 budget_report.sum3 = sum3;

				int sum4 =  budget_reports.Sum(b => int.Parse(b.klai_kangwon));
				 budget_report.sum4 = sum4;

				// sum5 adds up the rows' own total fields as sent; it is not computed from sum1 to
				// sum4.
				int sum5 =  budget_reports.Sum(b => int.Parse(b.total));
				 budget_report.sum5 = sum5;

	}

 // Plain concatenation inserts no separator, so report_path must end with one for the template to
 // be found.
 string contentRootPath = _setting.report_path + "budget_report.frx";
			using Report report = new Report();
			report.Load(contentRootPath);
			// The template reads its rows from the data source with this exact name; renaming
			// either side leaves the report without data.
			report.RegisterData(budget_reports, "budget_report");
			// Prepare lays out the pages with the registered data, and it has to run before any
			// export.
			report.Prepare();

			// The stream is handed to the file result and not disposed here, while the report is
			// disposed when the method returns.
			MemoryStream stream = new MemoryStream();
			switch (type)
			{
				case "pdf":
					PDFExport pdf = new PDFExport();
					report.Export(pdf, stream);
					// Writing leaves the position at the end; rewinding lets the response send the
					// exported bytes from the start.
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/pdf");
				// This action has no xlsx case, so a request for xlsx falls to the empty default
				// response.
				case "xls":
					Excel2007Export xls = new Excel2007Export();
					report.Export(xls, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/vnd.ms-excel");

				case "mht":
					MHTExport mht = new MHTExport();
					report.Export(mht, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "multipart/related");

				case "csv":
					CSVExport csv = new CSVExport();
					report.Export(csv, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "text/csv");

				default:
					// An unknown type still loads and prepares the report but answers 200 with no
					// body.
					return Ok();
			}
		}
		///<summary>
		///รายงานสรุป Budget
		///</summary>
		/// <remarks>
		/// reports/budget_summary_report/pdf
		/// reports/budget_summary_report/xls
		/// reports/budget_summary_report/mht
		/// reports/budget_summary_report/csv
		/// </remarks>
		/// <param name="budget_summary_reports">budget_summary_reports</param>

		[SwaggerOperation(Summary = "รายงานสรุปงบประมาณรายจ่าย")]
		[HttpPost("reports/budget_summary_report/{type}")]
		[ApiExplorerSettings(GroupName = "reports")]
		public IActionResult GetSumReport([FromRoute] string type, [FromBody] budget_summary_report budget_summary_reports)
		{
			// The single posted object becomes a one-row data source for the template through this
			// list.
			List<budget_summary_report> budget_summary_report = new List<budget_summary_report> { budget_summary_reports };

			//เอา Summary มา Sum 
			var budget1 = budget_summary_reports.summary.Sum(d => d.budget_1);
					// Each column is summed over the summary rows, and Enumerable.Sum skips null
					// entries; a null summary list throws before any report is built.
					var budget2 = budget_summary_reports.summary.Sum(d => d.budget_2);
					var budget3 = budget_summary_reports.summary.Sum(d => d.budget_3);
					var budget4 = budget_summary_reports.summary.Sum(d => d.budget_4);
					var budget5 = budget_summary_reports.summary.Sum(d => d.budget_5);
					if(budget1 != null || budget2 != null || budget3 != null || budget4 != null || budget5 != null){
							// Combined total of the five column sums; for column sums 100, 50, 0,
							// 0 and 0, total_budget becomes 150.
							var sumBudget = budget1 + budget2 + budget3 + budget4 + budget5;
							budget_summary_reports.total_budget = sumBudget;
						}
					if(budget1 != null || budget2 != null || budget3 != null || budget4 != null || budget5 != null){
							// The column sums replace whatever top-level budget values the request
							// carried.
							budget_summary_reports.budget_1 = budget1;	
							budget_summary_reports.budget_2 = budget2;
							budget_summary_reports.budget_3 = budget3;
							budget_summary_reports.budget_4 = budget4;
							budget_summary_reports.budget_5 = budget5;
						}
					if(budget1 == null){
							budget_summary_reports.budget_1 = null;	
						}
					if(budget2 == null){
							budget_summary_reports.budget_2 = null;	
						}
					if(budget3 == null){
							budget_summary_reports.budget_3 = null;	
						}
					if(budget4 == null){
							budget_summary_reports.budget_4 = null;	
						}
					if(budget5 == null){
							budget_summary_reports.budget_5 = null;	
						}

						// Each row's own total is recomputed from its five budgets, independently
						// of the column sums above.
						foreach (var summary in budget_summary_reports.summary){
                  if(summary.budget_1  != null || summary.budget_2  != null || summary.budget_3  != null || summary.budget_4  != null || summary.budget_5  != null){
											// A null budget counts as 0, so the row total sums
											// the budgets that are set. For example 100 + null +
											// 0 + 0 + 0 gives 100.
											summary.total_budget = (summary.budget_1 ?? 0) + (summary.budget_2 ?? 0) + (summary.budget_3 ?? 0) + (summary.budget_4 ?? 0) + (summary.budget_5 ?? 0);
						}
                  else{
											// A row whose five budgets are all null keeps its
											// total as sent, and the remaining rows are still
											// processed.
											continue;
						}
				}

				// ครุภัณฑ์

				if(budget_summary_reports.durable_articles_1 != null){
				// Copies the list and amount of the item whose color is 1 onto the top level; if
				// several items match, the last one wins, and if none match, the top-level fields
				// stay as sent.
				foreach (var durable_articles_ in budget_summary_reports.durable_articles_1){
						if(durable_articles_.color == 1){
						budget_summary_reports.list = durable_articles_.list;
						budget_summary_reports.total_amount = durable_articles_.total_amount;
					}
				
			}
				
				}


			// อาคาร
			if(budget_summary_reports.building_1 != null){
				// Same selection as for durable articles, but the building item is written into
				// list1 and total_amount1.
				foreach (var building_ in budget_summary_reports.building_1){
						if(building_.color == 1){
						budget_summary_reports.list1 = building_.list;
						budget_summary_reports.total_amount1 = building_.total_amount;
					}
				
			}
				
				}

			// The template's data source name is budget_summary_report, matching the one-row list
			// built at the start.
			string contentRootPath = _setting.report_path + "budget_summary_report.frx";
			using Report report = new Report();
			report.Load(contentRootPath);
			report.RegisterData(budget_summary_report, "budget_summary_report");
			report.Prepare();

			MemoryStream stream = new MemoryStream();
			switch (type)
			{
				case "pdf":
					PDFExport pdf = new PDFExport();
					report.Export(pdf, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/pdf");
				case "xls":

				// xls falls through to this case, so both types produce the same Excel 2007
				// workbook.
				case "xlsx":
					Excel2007Export xls = new Excel2007Export();
					report.Export(xls, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/vnd.ms-excel");

				case "mht":
					MHTExport mht = new MHTExport();
					report.Export(mht, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "multipart/related");

				case "csv":
					CSVExport csv = new CSVExport();
					report.Export(csv, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "text/csv");

				default:
					return Ok();
			}
		}

		///<summary>
		///สรุปสิ่งก่อสร้างที่ขอ
		///</summary>
		/// <remarks>
		/// reports/summary_building_table/pdf
		/// reports/summary_building_table/xls
		/// reports/summary_building_table/mht
		/// reports/summary_building_table/csv
		/// </remarks>
		/// <param name="budget_summary_reports">budget_summary_reports</param>
		[SwaggerOperation("สรุปรายการสิ่งก่อสร้างที่เสนอขอ")]
		[HttpPost("reports/summary_building_table/{type}")]
		[ApiExplorerSettings(GroupName = "reports")]
		public IActionResult GetSumbuildingReport([FromRoute] string type, [FromBody] budget_summary_report budget_summary_reports)
		{
			List<budget_summary_report> budget_summary_report = new List<budget_summary_report> { budget_summary_reports };

			// อาคาร
			if(budget_summary_reports.building_1 != null){
				// Only the building selection is applied here; budget totals and durable articles
				// go to the template as posted.
				foreach (var building_ in budget_summary_reports.building_1){
						if(building_.color == 1){
						budget_summary_reports.list1 = building_.list;
						budget_summary_reports.total_amount1 = building_.total_amount;
					}
				
			}
				
				}
			// Separate template, fed with the same one-row source name as the summary report.
			string contentRootPath = _setting.report_path + "summary_building_table.frx";
			using Report report = new Report();
			report.Load(contentRootPath);
			report.RegisterData(budget_summary_report, "budget_summary_report");
			report.Prepare();

			MemoryStream stream = new MemoryStream();
			switch (type)
			{
				case "pdf":
					PDFExport pdf = new PDFExport();
					report.Export(pdf, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/pdf");
				// xls shares the xlsx branch below.
				case "xls":

				case "xlsx":
					Excel2007Export xls = new Excel2007Export();
					report.Export(xls, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/vnd.ms-excel");

				case "mht":
					MHTExport mht = new MHTExport();
					report.Export(mht, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "multipart/related");

				case "csv":
					CSVExport csv = new CSVExport();
					report.Export(csv, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "text/csv");

				default:
					return Ok();
			}
		}
		///<summary>
		///สรุปครุภัณฑ์ที่ขอ
		///</summary>
		/// <remarks>
		/// reports/summary_durable_articles_table/pdf
		/// reports/summary_durable_articles_table/xls
		/// reports/summary_durable_articles_table/mht
		/// reports/summary_durable_articles_table/csv
		/// </remarks>
		/// <param name="budget_summary_reports">budget_summary_reports</param>
		[SwaggerOperation("สรุปรายการครุภัณฑ์ที่เสนอขอ")]
		[HttpPost("reports/summary_durable_articles_table/{type}")]
		[ApiExplorerSettings(GroupName = "reports")]
		public IActionResult GetSumDurableArticlesReport([FromRoute] string type, [FromBody] budget_summary_report budget_summary_reports)
		{
			// The posted model goes to the template unchanged, as a one-row data source.
			List<budget_summary_report> budget_summary_report = new List<budget_summary_report> { budget_summary_reports };

			
			string contentRootPath = _setting.report_path + "summary_durable_articles_table.frx";
			using Report report = new Report();
			report.Load(contentRootPath);
			report.RegisterData(budget_summary_report, "budget_summary_report");
			report.Prepare();

			MemoryStream stream = new MemoryStream();
			switch (type)
			{
				case "pdf":
					PDFExport pdf = new PDFExport();
					report.Export(pdf, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/pdf");
				case "xls":

				case "xlsx":
					Excel2007Export xls = new Excel2007Export();
					report.Export(xls, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/vnd.ms-excel");

				case "mht":
					MHTExport mht = new MHTExport();
					report.Export(mht, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "multipart/related");

				case "csv":
					CSVExport csv = new CSVExport();
					report.Export(csv, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "text/csv");

				default:
					return Ok();
			}
		}
		///<summary>
		///สรุป all projects
		///</summary>
		/// <remarks>
		/// reports/summary_all_project_table/pdf
		/// reports/summary_all_project_table/xls
		/// reports/summary_all_project_table/mht
		/// reports/summary_all_project_table/csv
		/// </remarks>
		/// <param name="budget_summary_reports">budget_summary_reports</param>
		[SwaggerOperation("ตารางและรายงานสรุปคำขอในส่วนของโครงการทั้งหมด")]
		[HttpPost("reports/summary_all_project_table/{type}")]
		[ApiExplorerSettings(GroupName = "reports")]
		public IActionResult GetSumAllProjectReport([FromRoute] string type, [FromBody] budget_summary_report budget_summary_reports)
		{
			// No preprocessing: the posted model is passed straight to the template as a one-row
			// source.
			List<budget_summary_report> budget_summary_report = new List<budget_summary_report> { budget_summary_reports };

			
			string contentRootPath = _setting.report_path + "summary_all_project_table.frx";
			using Report report = new Report();
			report.Load(contentRootPath);
			report.RegisterData(budget_summary_report, "budget_summary_report");
			report.Prepare();

			MemoryStream stream = new MemoryStream();
			switch (type)
			{
				case "pdf":
					PDFExport pdf = new PDFExport();
					report.Export(pdf, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/pdf");
				case "xls":

				case "xlsx":
					Excel2007Export xls = new Excel2007Export();
					report.Export(xls, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/vnd.ms-excel");

				case "mht":
					MHTExport mht = new MHTExport();
					report.Export(mht, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "multipart/related");

				case "csv":
					CSVExport csv = new CSVExport();
					report.Export(csv, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "text/csv");

				default:
					return Ok();
			}
		}
		///<summary>
		///สรุปการเสนอของบประมาณโครงการ
		///</summary>
		/// <remarks>
		/// reports/summary_project_budget_proposals/pdf
		/// reports/summary_project_budget_proposals/xls
		/// </remarks>
		/// <param name="eleven">eleven</param>
		[SwaggerOperation("สรุปการเสนอของบประมาณโครงการประจำปีงบประมาณ")]
		[HttpPost("reports/summary_project_budget_proposals/{type}")]
		[ApiExplorerSettings(GroupName = "reports")]
		public IActionResult GetSumPReport([FromRoute] string type, [FromBody] summary_project_budget_proposals eleven)
		{
			
		   // A single counter is shared across all groups, so numbering never restarts per group;
		   // with two projects under the first item and one under the next, they get row_no 1, 2
		   // and 3. The numbers are written into the posted objects, which the template then
		   // prints.
		   int no = 1;
            // Walks four nested levels, data_1 to data_4, and numbers only the innermost projects;
            // a null list at any level throws NullReferenceException.
            foreach(var leveltPosition  in  eleven.data_1){
                foreach(var budgetTypeLists  in  leveltPosition.data_2){
                    foreach(var budgetTypeItems  in  budgetTypeLists.data_3){
                        foreach(var projects1 in budgetTypeItems.data_4){
                            projects1.row_no = no;
                            no++;

                        }
                    }
                }
            }

		// The numbered model becomes the one-row source registered as
		// summary_project_budget_proposals.
		List<summary_project_budget_proposals> budget_plan_vacants = new List<summary_project_budget_proposals> { eleven };

			
			string contentRootPath = _setting.report_path + "summary_project_budget_proposals.frx";
			using Report report = new Report();
			report.Load(contentRootPath);
			report.RegisterData(budget_plan_vacants, "summary_project_budget_proposals");
			report.Prepare();

			MemoryStream stream = new MemoryStream();
			// Only pdf and Excel are offered here; mht and csv reach the empty default.
			switch (type)
			{
				case "pdf":
					PDFExport pdf = new PDFExport();
					report.Export(pdf, stream);
					stream.Seek(0, SeekOrigin.Begin);
					return File(stream, "application/pdf");
				case "xls":

				case "xlsx":
					Excel2007Export xls = new Excel2007Export();
					report.Export(xls, stream);
					stream.Seek(0, SeekOrigin.Begin);
					// The download name is the server's local time to the second, so two exports
					// in the same second get the same name.
					var today = DateTime.Now.ToString("yyyyMMddHHmmss");
					// Unlike the other actions, this one sets a file name and the xlsx content
					// type.
					return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", today + ".xlsx");

				default:
					return Ok();
			}
		}
		#endregion
	}
}
