/*
 * Data shapes for a budget-expense report, laid out like summary_budget_expense but with a
 * different set of columns. Subsidy is split into subsidy_university_staff and subsidy, and
 * operating_expenses is a single column. The header adds budget_project_name beside the data list
 * of summary_budget_expense_report_detail rows.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_budget_expense_report
    {
        public string budget_year { get; set; }
        public string agency_name_th { get; set; }
        public string budget_plan_name_th { get; set; }
        public string parent_agency_name { get; set; }
        public string budget_project_name { get; set; }
        public List<summary_budget_expense_report_detail> data { get; set; }
        public decimal? total_equipment { get; set; }
        public decimal? total_land_building { get; set; }
        /// <summary>
        /// Each total_ property pairs by name with the detail field that lacks the prefix. All of
        /// them are nullable, so null rather than zero marks a total that was never set.
        /// </summary>
        public decimal? total_subsidy_university_staff { get; set; } 
        public decimal? total_subsidy { get; set; }
        public decimal? total_operating_expenses { get; set; }
        public decimal? total_other_expenses { get; set; }
        public decimal? total_other_budget_expenses { get; set; }
        public decimal? total_all { get; set; }
    }

    public class summary_budget_expense_report_detail
    {
        public string budget_project_name_th { get; set; }
        public decimal? equipment { get; set; }
        public decimal? land_building { get; set; }
        public decimal? subsidy_university_staff { get; set; } 
        public decimal? subsidy { get; set; }
        public decimal? operating_expenses { get; set; }
        public decimal? other_expenses { get; set; }
        public decimal? other_budget_expenses { get; set; }
        public decimal? total { get; set; }
    }
}
