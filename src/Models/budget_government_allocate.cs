/*
 * Shapes a three-level budget allocation report: a root with year, name, totals and per-category
 * figures, a list of rows that carry the same totals, and under each row a list of rows that carry
 * the per-category figures. The types hold data only and nothing here derives a total from its
 * parts, so a caller that fills one level must keep the other levels consistent itself.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    /// <summary>
    /// Its fields are the totals of budget_government_allocate_detail plus the category fields of
    /// budget_government_allocate_detail2, so it can hold both sets of figures at the root.
    /// </summary>
    public class budget_government_allocate
    {
        public string budget_year { get; set; }
        public string report_name { get; set; }
        public decimal? total_budget_personnel { get; set; }
        public decimal? total_budget_operating { get; set; }
        public decimal? total_budget_investment { get; set; }
        public decimal? total_personnel_expense { get; set; }
        public decimal? total_project_expense { get; set; }
        public decimal? total_operating_expenses { get; set; }
        public decimal? total_other_operating_expenses { get; set; }
        public decimal? total_budget { get; set; }

        public decimal? salary_person { get; set; }
        public decimal? regular_wages_person { get; set; }
        public decimal? temporary_wages_person { get; set; }
        public decimal? government_employee { get; set; }
        public decimal? compensation_operating_budget { get; set; }
        public decimal? cost_operating_budget { get; set; }
        public decimal? material_cost_operating_budget { get; set; }
        public decimal? utility_bill_operating_budget { get; set; }
        public decimal? cost_equipment { get; set; }
        public decimal? land_building { get; set; }
        public decimal? compensation_operating_expenses { get; set; }
        public decimal? cost_operating_expenses { get; set; }
        public decimal? material_cost_operating_expenses { get; set; }
        public decimal? utility_bill_operating_expenses { get; set; }

        /// <summary>
        /// Not initialised, so on a new object data_1 is null and a foreach over it throws
        /// NullReferenceException until a list is assigned.
        /// </summary>
        public List<budget_government_allocate_detail> data_1 { get; set; }
    }

    public class budget_government_allocate_detail
    {
        /// <summary>
        /// A nullable int stored per row; nothing in these types reads it or limits its range.
        /// </summary>
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total_budget_personnel { get; set; }
        public decimal? total_budget_operating { get; set; }
        public decimal? total_budget_investment { get; set; }
        public decimal? total_personnel_expense { get; set; }
        public decimal? total_project_expense { get; set; }
        public decimal? total_operating_expenses { get; set; }
        public decimal? total_other_operating_expenses { get; set; }
        public decimal? total_budget { get; set; }

        /// <summary>
        /// Also null until assigned, like data_1 above.
        /// </summary>
        public List<budget_government_allocate_detail2> data_2 { get; set; }
    }

    /// <summary>
    /// Leaf row with no child list, so the nesting ends here.
    /// </summary>
    public class budget_government_allocate_detail2
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? salary_person { get; set; }
        public decimal? regular_wages_person { get; set; }
        public decimal? temporary_wages_person { get; set; }
        public decimal? government_employee { get; set; }
        public decimal? compensation_operating_budget { get; set; }
        public decimal? cost_operating_budget { get; set; }
        public decimal? material_cost_operating_budget { get; set; }
        public decimal? utility_bill_operating_budget { get; set; }
        public decimal? cost_equipment { get; set; }
        public decimal? land_building { get; set; }
        public decimal? compensation_operating_expenses { get; set; }
        public decimal? cost_operating_expenses { get; set; }
        public decimal? material_cost_operating_expenses { get; set; }
        public decimal? utility_bill_operating_expenses { get; set; }
    }
}
