/*
 * Three POST endpoints each take a budget hierarchy from the request body, adjust its money fields
 * in place, register it as the only row of a FastReport data source named "summary_invest", and
 * stream the prepared report back. Each endpoint loads its own .frx template from the folder held
 * in the injected Setting. The first endpoint sets each level's budget or total to unit_price and
 * multiplies item totals by amount. The preview endpoint does the same down to plan level and also
 * turns seller and file HTML into plain text. The approve endpoint instead sums item prices up to
 * plan, year and overall level. The route's type segment selects PDF or Excel output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using FastReport.Export.Pdf;
using FastReport.Export;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using FastReport;
using System.IO;
using FastReport.Export.OoXML;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน invest")]
    public class SummaryInvest : Controller
    {
        /// <summary>
        /// Supplies report_path, which is joined to the template name by plain string
        /// concatenation, so it needs a trailing path separator for the template to be found.
        /// </summary>
        private readonly Setting _setting;
        public SummaryInvest(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// จัดทำค่าครุภัณฑ์ Key e-Budgeting
        /// </summary>
        /// <returns></returns>
        [SwaggerOperation("จัดทำค่าครุภัณฑ์ Key e-Budgeting")]
        [HttpPost]
        [Route("reports/summary_invest/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetEBudgetingReport([FromRoute] string type, [FromBody] summary_invest summaryInvest)
        {
            // RegisterData takes a collection, so the body becomes a one-row list; the list holds
            // the same object, so the edits below reach the report.
            var dataPrints = new List<summary_invest>()
            {
                summaryInvest
            };

            // Every level's total_budget is overwritten with its unit_price, whatever the client
            // sent; for example unit_price 500 with total_budget 800 leaves 500.
            if(summaryInvest.total_budget != summaryInvest.unit_price) {
                summaryInvest.total_budget = summaryInvest.unit_price;
            }
            // years, plans, projects, facultys and both item lists are iterated without null
            // checks, so each must be present in the body, though any may be empty.
            foreach(var year in summaryInvest.years) {
                if(year.total_budget != year.unit_price) {
                    year.total_budget = year.unit_price;
                }
                foreach(var plan in year.plans) {
                    if(plan.total_budget != plan.unit_price) {
                        plan.total_budget = plan.unit_price;
                    }
                    foreach(var project in plan.projects) {
                        if(project.total_budget != project.unit_price) {
                            project.total_budget = project.unit_price;
                        }
                        foreach(var faculty in project.facultys) {
                            if(faculty.total_budget != faculty.unit_price) {
                                faculty.total_budget = faculty.unit_price;
                            }

                            foreach(var asset_list in faculty.asset_lists) {
                                if(asset_list.total != asset_list.unit_price) {
                                    asset_list.total = asset_list.unit_price;
                                }
                                
                                if(asset_list.total == null && asset_list.amount == 1) {
                                    asset_list.total = asset_list.unit_price;
                                }
                                
                                // Only amounts above 1 multiply; for example unit_price 1200 with
                                // amount 3 gives total 3600, while amount 1 or 0 leaves total at
                                // 1200.
                                if(asset_list.amount > 1) {
                                    asset_list.total = asset_list.unit_price * asset_list.amount;
                                }
                            }

                            // Construction items follow exactly the same total rules as asset
                            // items above.
                            foreach(var construct_list in faculty.construct_lists) {
                                if(construct_list.total != construct_list.unit_price) {
                                    construct_list.total = construct_list.unit_price;
                                }
                                
                                if(construct_list.total == null && construct_list.amount == 1) {
                                    construct_list.total = construct_list.unit_price;
                                }
                                
                                if(construct_list.amount > 1) {
                                    construct_list.total = construct_list.unit_price * construct_list.amount;
                                }
                            }
                        }
                    }
                }
            }

            using Report report = new Report();
            // Each endpoint uses a different template file, but all three register their data
            // under the same source name.
            report.Load(_setting.report_path + "summary_invest.frx");

            // The template's bands bind by this registered name, so it must match the name the
            // template uses.
            report.RegisterData(dataPrints, "summary_invest");
            // Prepare builds the report pages and has to run before any Export call.
            report.Prepare();
        
            // The stream is not disposed here; it is handed to the File result, which writes it to
            // the response.
            MemoryStream ms = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, ms);
                    // Export leaves the position at the end of the stream, so without this rewind
                    // the response body would be empty.
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");

                case "xlsx":
                // "xls" also returns an Open XML (.xlsx) workbook, not the legacy binary format.
                case "xls":
                    OoXMLExport excel = new Excel2007Export();
                    report.Export(excel, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_invest.xlsx");

                // Any other type still loads and prepares the report, then answers with an empty
                // 200 response.
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// จัดทำค่าครุภัณฑ์ (ใบเสนอราคา)
        /// </summary>
        /// <returns></returns>
        [SwaggerOperation("จัดทำค่าครุภัณฑ์ (ใบเสนอราคา)")]
        [HttpPost]
        [Route("reports/summary_invest_preview/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryInvestPreviewReport([FromRoute] string type, [FromBody] summary_invest_v2 summaryInvest)
        {
            var dataPrints = new List<summary_invest_v2>()
            {
                summaryInvest
            };

            // A null body skips all adjustment, but the list still holds that null entry and the
            // report is still prepared.
            if(summaryInvest != null) {
                if(summaryInvest.total_budget != summaryInvest.unit_price) {
                    summaryInvest.total_budget = summaryInvest.unit_price;
                }
                foreach(var year in summaryInvest.years) {
                    if(year.total_budget != year.unit_price) {
                        year.total_budget = year.unit_price;
                    }
                    foreach(var plan in year.plans) {
                        if(plan.total_budget != plan.unit_price) {
                            plan.total_budget = plan.unit_price;
                        }

                        // When a plan has no asset items, its construction items are copied into
                        // asset_lists, so the loop below and the template see one list either way.
                        // A missing construct_lists gives an empty list.
                        if(plan.asset_lists == null || !plan.asset_lists.Any()) {
                            plan.asset_lists = plan.construct_lists?.ToList() ?? new List<summary_invest_list_v2>();
                        }

                        foreach(var asset_list in plan.asset_lists) {
                            // seller must not be null; each <br> becomes a space, so "a<br>b"
                            // gives "a b" in seller2.
                            var seller_result = asset_list.seller.Replace("<br>", " ");
                            // The lazy groups match each link on its own. For example, two links
                            // whose texts are q1.pdf and q2.pdf give file2 = "q1.pdf q2.pdf".
                            var pattern = "<a href=.*?>(.*?)<\\/a>";
                            // file must not be null, because Regex.Matches throws on a null input.
                            var matchs = Regex.Matches(asset_list.file, pattern);
                            var file_result = "";

                            // A null is_approve counts as false; approve_name is set only for
                            // approved items and is never cleared for the others.
                            if(asset_list.is_approve ?? false) {
                                asset_list.approve_name = "อนุมัติแล้ว";
                            }

                            asset_list.seller2 = seller_result;

                            foreach(Match match in matchs) {
                                file_result += match.Groups[1].Value + " ";
                            }

                            // Removes the trailing space left after the last match; with no links,
                            // file2 becomes "".
                            file_result = file_result.Trim();

                            asset_list.file2 = file_result;
                            
                            // The item total rules are the same as in the first endpoint: first
                            // total = unit_price, then unit_price × amount when amount is above 1.
                            if(asset_list.total != asset_list.unit_price) {
                                asset_list.total = asset_list.unit_price;
                            }
                            
                            if(asset_list.total == null && asset_list.amount == 1) {
                                asset_list.total = asset_list.unit_price;
                            }
                            
                            if(asset_list.amount > 1) {
                                asset_list.total = asset_list.unit_price * asset_list.amount;
                            }
                        }
                    }
                }
            }

            using Report report = new Report();
            report.Load(_setting.report_path + "summary_invest_preview.frx");

            report.RegisterData(dataPrints, "summary_invest");
            report.Prepare();
        
            MemoryStream ms = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");

                case "xlsx":
                case "xls":
                    OoXMLExport excel = new Excel2007Export();
                    report.Export(excel, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_invest_preview.xlsx");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// จัดสรรค่าครุภัณฑ์
        /// </summary>
        /// <returns></returns>
        [SwaggerOperation("จัดสรรค่าครุภัณฑ์")]
        [HttpPost]
        [Route("reports/summary_invest_approve/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryInvestApproveReport([FromRoute] string type, [FromBody] summary_invest_v2 summaryInvest)
        {
            var dataPrints = new List<summary_invest_v2>()
            {
                summaryInvest
            };

            if(summaryInvest != null) {
                foreach(var year in summaryInvest.years) {
                    foreach(var plan in year.plans) {
                        // The fallback to construct_lists is the same as in the preview endpoint,
                        // so each plan's asset_lists is not null after this point.
                        if(plan.asset_lists == null || !plan.asset_lists.Any()) {
                            plan.asset_lists = plan.construct_lists?.ToList() ?? new List<summary_invest_list_v2>();
                        }

                        // This query is deferred and runs once for Any and once for each Sum.
                        // Items with zero, negative or null unit_price are left out. For example,
                        // prices 100, 0, 250 with budgets 90, 50, 200 give a plan unit_price of
                        // 350 and total_budget of 290.
                        var assetListUnitPrice = plan.asset_lists.Where(x => x.unit_price > 0);
                        if(assetListUnitPrice.Any()) {
                            plan.unit_price = assetListUnitPrice.Sum(x => x.unit_price) ?? 0;
                            // The plan budget is summed from the items' own total_budget; item
                            // totals are not recomputed anywhere in this endpoint.
                            plan.total_budget = assetListUnitPrice.Sum(x => x.total_budget) ?? 0;
                        } else {
                            // A plan with no positively priced items is reset to 0 rather than
                            // keeping the values the client sent.
                            plan.unit_price = 0;
                            plan.total_budget = 0;
                        }

                        if(year.plans != null && year.plans.Any()) {
                            // This runs once per plan and spans every plan of the year, so the
                            // year sums end up reflecting the last plan pass. Only
                            // items with unit_price above 0 count toward them.
                            var assetListUnitPriceSummarized = year.plans.SelectMany(p => p.asset_lists ?? new List<summary_invest_list_v2>()).Where(x => x.unit_price > 0);
                            if(assetListUnitPriceSummarized.Any()) {
                                year.unit_price = assetListUnitPriceSummarized.Sum(x => x.unit_price) ?? 0;
                                year.total_budget = assetListUnitPriceSummarized.Sum(x => x.total_budget) ?? 0;
                            } else {
                                // With no priced items anywhere in the year, the year sums are
                                // reset to 0.
                                year.unit_price = 0;
                                year.total_budget = 0;
                            }
                        }

                        // Only the text fields are flattened here; unlike the preview endpoint, no
                        // total or amount rules are applied.
                        foreach(var asset_list in plan.asset_lists) {
                            var seller_result = asset_list.seller.Replace("<br>", " ");
                            var pattern = "<a href=.*?>(.*?)<\\/a>";
                            var matchs = Regex.Matches(asset_list.file, pattern);
                            var file_result = "";

                            if(asset_list.is_approve ?? false) {
                                asset_list.approve_name = "อนุมัติแล้ว";
                            }

                            asset_list.seller2 = seller_result;

                            foreach(Match match in matchs) {
                                file_result += match.Groups[1].Value + " ";
                            }

                            file_result = file_result.Trim();

                            asset_list.file2 = file_result;
                        }
                    }
                }

                // Overall sums span every year, counting only items with unit_price above 0.
                var assetListUnitPriceAllYears = summaryInvest.years.SelectMany(y => y.plans).SelectMany(p => p.asset_lists).Where(x => x.unit_price > 0);
                // Plans are read without a null fallback here, because the loop above has already
                // given every plan a non-null asset_lists. For example, two years with qualifying
                // sums of 350 and 150 give 500.
                summaryInvest.unit_price = assetListUnitPriceAllYears.Sum(x => x.unit_price) ?? 0;
                summaryInvest.total_budget = assetListUnitPriceAllYears.Sum(x => x.total_budget) ?? 0;
            }

            using Report report = new Report();
            // The approve template receives the rolled-up sums; the client's own top-level
            // unit_price and total_budget are replaced.
            report.Load(_setting.report_path + "summary_invest_approve.frx");

            // The data source name is the same as in the other two endpoints.
            report.RegisterData(dataPrints, "summary_invest");
            report.Prepare();
        
            MemoryStream ms = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");

                case "xlsx":
                case "xls":
                    // The Excel export writes an Open XML workbook, whichever of the two type
                    // values was requested.
                    OoXMLExport excel = new Excel2007Export();
                    report.Export(excel, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "summary_invest_approve.xlsx");

                default:
                    // An unknown type returns an empty 200 response after the report has already
                    // been prepared.
                    return Ok();
            }
        }
    }
}
