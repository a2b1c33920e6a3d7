/*
 * Two plain data shapes for a budget-expense summary. summary_budget_expense carries the heading
 * strings, a data list of summary_budget_expense_detail rows, and one nullable total for each
 * expense column. Each detail row carries a project name and the matching per-column amounts.
 * Neither class has behavior, so whoever fills them must keep the totals consistent with the rows.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_budget_expense
    {
        public string budget_year { get; set; }
        public string agency_name_th { get; set; }
        public string budget_plan_name_th { get; set; }
        public string parent_agency_name { get; set; }
        public List<summary_budget_expense_detail> data { get; set; }
        public decimal? total_equipment { get; set; }
        public decimal? total_land_building { get; set; }
        public decimal? total_subsidy { get; set; }
        public decimal? total_compensation { get; set; }
        public decimal? total_living_expenses { get; set; }
        public decimal? total_material { get; set; }
        public decimal? total_utilities { get; set; }
        public decimal? total_other_expenses { get; set; }
        public decimal? total_other_budget_expenses { get; set; }
        /// <summary>
        /// Nothing here derives total_all from the other totals, so it stays null until something
        /// sets it.
        /// </summary>
        public decimal? total_all { get; set; }
    }

    public class summary_budget_expense_detail
    {
        public string budget_project_name_th { get; set; }
        public decimal? equipment { get; set; }
        public decimal? land_building { get; set; }
        public decimal? subsidy { get; set; }
        public decimal? compensation { get; set; }
        public decimal? living_expenses { get; set; }
        public decimal? material { get; set; }
        public decimal? utilities { get; set; }
        public decimal? other_expenses { get; set; }
        public decimal? other_budget_expenses { get; set; }
        public decimal? total { get; set; }
    }
}
