/*
 * Builds a report from a posted building_four form and returns it as a file in the format named by
 * the route. The action first fills derived fields on the posted object in place: per-year usage
 * sums, budget totals, comma-grouped number text, label lines for BOQ rows, and expense totals
 * with VAT. It then wraps the object in a one-element list and registers it as the report's data
 * source. It prepares the FastReport template and exports it to a memory stream. Any format name
 * not listed gets an empty 200 response.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using FastReport.Export.Csv;
using FastReport.Export.Mht;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;

namespace braberio.Controllers
{
  [SwaggerTag("สำหรับรายงาน ง.4", null)]
  public class BuildingFour : Controller
  {
    // dependency injection
    private readonly Setting _setting;
    /// <summary>
    /// The Setting instance comes from the dependency injection container. Only its report_path is
    /// read, and the template file name is appended to it directly, so it must end with a path
    /// separator.
    /// </summary>
    public BuildingFour(Setting setting)
    {
      _setting = setting;
    }

    /// <summary>
    /// The type segment picks the export format, as in reports/building_four/pdf, and the body
    /// carries the whole form.
    /// </summary>
    [HttpPost]
    [Route("reports/building_four/{type}")]
    [ApiExplorerSettings(GroupName = "reports")]
    public IActionResult GetHrReport([FromRoute]string type, [FromBody] building_four building_fours)
    {
      // type use to genarate file.

      // constant value
      int vatRate = 7;
      // VAT is total_expense * vatRate / percent, so an expense total of 1000 gives 70.
      int percent = 100;

      // count sum per year total
      foreach(var building in building_fours.building_type) {
        if(building.usage_per_target != null) {
          // Usage rows are flattened across every building that has them. Each pass recomputes the
          // same sums, so one building with rows is enough; if none has rows, the sum fields keep
          // the values sent.
          var usage = building_fours.building_type.Where(b => b.usage_per_target != null).SelectMany(b => b.usage_per_target);
          // The sums are shifted by one: sum_year1 comes from used_year, sum_year2 from year1, and
          // so on up to sum_year6 from year5.
          building_fours.sum_year1 = usage.Where(d => d.used_year == d.used_year).Sum(o => o.used_year);
          building_fours.sum_year2 = usage.Where(d => d.year1 == d.year1).Sum(o => o.year1);
          building_fours.sum_year3 = usage.Where(d => d.year2 == d.year2).Sum(o => o.year2);
          building_fours.sum_year4 = usage.Where(d => d.year3 == d.year3).Sum(o => o.year3);
          building_fours.sum_year5 = usage.Where(d => d.year4 == d.year4).Sum(o => o.year4);
          building_fours.sum_year6 = usage.Where(d => d.year5 == d.year5).Sum(o => o.year5);
        }
      }

      // count เงินงบประมาณ (งบจังหวัด, นอกงบประมาณ , รวมเงินงบประมาณ)
      // จัดการงบประมาณ
      foreach (var budget in building_fours.budget_limit)
      {
        if (budget != null)
        {

          building_fours.amount = building_fours.budget_limit.Where(d => d.amount == d.amount).Sum(o => o.amount);
          if(budget.outside_amount != null) {
            // The form-level outside amount is summed only when the current row has one.
            building_fours.outside_amount = building_fours.budget_limit.Where(d => d.outside_amount == d.outside_amount).Sum(o => o.outside_amount);
          }
          // The form-level outside amount is cleared only when no budget row has one.
          if(budget.outside_amount == null && !building_fours.budget_limit.Any(d => d.outside_amount != null)) {
            building_fours.outside_amount = null;
          }
          if (budget.amount != null && budget.outside_amount != null)
          {
            // A row total is set only when both parts are present; otherwise total_amount stays as
            // sent. For example, 100 and 50 give 150.
            budget.total_amount = budget.amount + budget.outside_amount;
          }
          // The form total sums the row totals as they stand, and row totals are filled during
          // this loop. So the value left after the last row covers every row filled above.
          building_fours.total_amount = building_fours.budget_limit.Where(d => d.total_amount == d.total_amount).Sum(o => o.total_amount);
        }
      }

      // จัดการระบบ comma
      foreach (var info in building_fours.basic_information)
      {
        if (info.list != null)
        {
          string listText = info.list;
          int point = listText.IndexOf('.');
          string digits = string.Concat((point >= 0 ? listText.Substring(0, point) : listText).Where(c => c >= '0' && c <= '9'));
          // Only ASCII digits before any decimal point are kept, so any separators or text already
          // in the list are dropped before regrouping; a decimal part other than zeros is added
          // back afterwards. Lengths other than 4 to 8 leave the list as sent. For example,
          // "12345" is split at position 2 and becomes "12,345".
          if (digits.Length == 4)
          {
            // The step equals the length, so the loop runs once: "1234" becomes "1,234".
            for (var pos = 1; pos <= digits.Length - 1; pos += 4)
            {
              info.list = digits.Insert(pos, ",");
            }
          }
          else if (digits.Length == 5)
          {
            for (var pos = 2; pos <= digits.Length - 1; pos += 5)
            {
              info.list = digits.Insert(pos, ",");
            }
          }
          else if (digits.Length == 6)
          {
            for (var pos = 3; pos <= digits.Length - 1; pos += 6)
            {
              info.list = digits.Insert(pos, ",");
            }
          }
          else if (digits.Length == 7)
          {
            // The second comma is inserted into the already lengthened string: "1234567" becomes
            // "1,234567" and then "1,234,567".
            for (int pos = 1, pos2 = 5; pos <= digits.Length - 1; pos += 7, pos2 += 7)
            {
              info.list = digits.Insert(pos, ",").Insert(pos2, ",");
            }
          }
          else if (digits.Length == 8)
          {
            for (int pos = 2, pos2 = 6; pos <= digits.Length - 1; pos += 8, pos2 += 8)
            {
              info.list = digits.Insert(pos, ",").Insert(pos2, ",");
            }
          }
          // The decimal part is added back only when the list was regrouped and the fraction has a
          // non-zero digit. So "12345.50" becomes "12,345.50", while "12345.00" becomes "12,345".
          if (point >= 0 && info.list != listText && listText.Substring(point + 1).Trim('0') != "")
          {
            info.list += listText.Substring(point);
          }
        }
      }

      // boq is enumerated without a null check, unlike expense_category, so the body must include
      // it.
      foreach (var boqItem in building_fours.boq)
      {
        if (boqItem.is_data == "1")
        {
          // Unlike basic_information, have is regrouped as sent, with no digit filtering, and have
          // must not be null when is_data is "1". For example, "2500000" becomes "2,500,000".
          string haveText = boqItem.have;
          if (haveText.Length == 4)
          {
            for (var pos = 1; pos <= haveText.Length - 1; pos += 4)
            {
              boqItem.have = haveText.Insert(pos, ",");
            }
          }
          else if (haveText.Length == 5)
          {
            for (var pos = 2; pos <= haveText.Length - 1; pos += 5)
            {
              boqItem.have = haveText.Insert(pos, ",");
            }
          }
          else if (haveText.Length == 6)
          {
            for (var pos = 3; pos <= haveText.Length - 1; pos += 6)
            {
              boqItem.have = haveText.Insert(pos, ",");
            }
          }
          else if (haveText.Length == 7)
          {
            for (int pos = 1, pos2 = 5; pos <= haveText.Length - 1; pos += 7, pos2 += 7)
            {
              boqItem.have = haveText.Insert(pos, ",").Insert(pos2, ",");
            }
          }
          else if (haveText.Length == 8)
          {
            for (int pos = 2, pos2 = 6; pos <= haveText.Length - 1; pos += 8, pos2 += 8)
            {
              boqItem.have = haveText.Insert(pos, ",").Insert(pos2, ",");
            }
          }
          // Each line joins a fixed Thai label with the formatted amount or a month field.
          boqItem.text1 = "- มี วงเงิน " + boqItem.have + " บาท";
          boqItem.text2 = "- ดำเนินการจัดทำ BOQ เดือน " + boqItem.pending_boq_month;
          boqItem.text3 = "- BOQ แล้วเสร็จเดือน " + boqItem.done_boq_month;
          boqItem.text4 = "- ขออนุมัติ BOQ เดือน " + boqItem.approval_month;
          boqItem.text5 = "- ทำสัญญาก่อสร้าง  เดือน " + boqItem.construction_contract_month;
        }
        // Only the values "1" and "2" fill the text lines; any other is_data leaves them as sent.
        if (boqItem.is_data == "2")
        {
          boqItem.text1 = "- ไม่มี";
          boqItem.text2 = "- กรณีไม่มีคาดว่าจะแล้วเสร็จ เดือน " + boqItem.months + " ปี " + boqItem.years;
          boqItem.text3 = "- ขณะนี้อยูในขั้นตอน " + boqItem.step;
        }
      }

      if (building_fours.expense_category != null)
      {
        foreach (var expense in building_fours.expense_category)
        {
          // The totals are recomputed on every pass over all categories. An empty list gives
          // totals of zero, and a null list leaves them as sent.
          building_fours.total_expense = building_fours.expense_category.Where(d => d.amount == d.amount).Sum(o => o.amount);
          // Continuing the example, total_allexpense_vat is then 1000 + 70 = 1070.
          building_fours.total_expense_vat = building_fours.total_expense * vatRate / percent;
          building_fours.total_allexpense_vat = building_fours.total_expense + building_fours.total_expense_vat;
        }
      }

      // load data to report
      var param = new List<building_four>(){
          building_fours
        };

      using Report report = new Report();
      report.Load(_setting.report_path + "building_fours_v1.frx");
      // The report sees the one-element list as a data source named building_four with a single
      // row.
      report.RegisterData(param, "building_four");
      report.Prepare();

      // The stream is not disposed here because the File result takes it and disposes it after
      // sending. The report itself is disposed when the method returns, after export.
      var stream = new MemoryStream();

      switch (type)
      {
        case "pdf":
          var pdfExport = new PDFExport();
          report.Export(pdfExport, stream);
          // The export leaves the position at the end, so without this rewind the response body
          // would be empty.
          stream.Seek(0, System.IO.SeekOrigin.Begin);
          return File(stream, "application/pdf");

        case "mht":
          var mhtExport = new MHTExport();
          report.Export(mhtExport, stream);
          stream.Seek(0, System.IO.SeekOrigin.Begin);
          return File(stream, "multipart/related");

        case "csv":
          var csvExport = new CSVExport();
          report.Export(csvExport, stream);
          stream.Seek(0, System.IO.SeekOrigin.Begin);
          return File(stream, "text/csv");

        // doc and docx both produce Word 2007 output.
        case "doc":
        case "docx":
          var wordExport = new Word2007Export();
          report.Export(wordExport, stream);
          stream.Seek(0, System.IO.SeekOrigin.Begin);
          return File(stream, "application/vnd.ms-word");

        case "xls":
        case "xlsx":
          var excelExport = new Excel2007Export();
          report.Export(excelExport, stream);
          stream.Seek(0, System.IO.SeekOrigin.Begin);
          return File(stream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");

        // The template has already been loaded and prepared by this point, even though no file is
        // returned.
        default:
          return Ok();
      }
    }

  }
}
