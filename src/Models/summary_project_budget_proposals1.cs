/*
 * Builds a five-level tree for a project budget proposal summary. Each level's list property holds
 * the rows of the next level, from summary_project_budget_proposals1 down to
 * summary_project_budget_proposals5, which has no children. All five levels share the same
 * columns: objectives, targets, KPI, SDG, three cost columns and a total, period, units, allocate
 * and request amounts, online and onsite figures, budget source and remark. So a row reads the
 * same way at any depth. Only the fourth level adds a row_no, and child lists start as null.
 */
using System.Collections.Generic;


namespace braberio.Models
{
    /// <summary>
    /// Top of the tree: one instance per first-level row, with its children in data_2.
    /// </summary>
    public class summary_project_budget_proposals1
    {
        public string list { get; set; }
        public string project_objectives { get; set; }
        public string target_group { get; set; }
        public string kpi { get; set; }
        public string target_sdg { get; set; }
        /// <summary>
        /// compensation, cost, material_cost and total_amount are separate nullable decimals. The
        /// class does not add them up, so total_amount is only what was assigned.
        /// </summary>
        public decimal? compensation { get; set; }
        public decimal? cost { get; set; }
        public decimal? material_cost { get; set; }
        public decimal? total_amount { get; set; }
        public string period { get; set; }
        public decimal? project_amount { get; set; }
        public string target_unit { get; set; }
        public decimal? target_unit_amount { get; set; }
        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        /// <summary>
        /// online and onsite are decimals rather than ints, so they accept fractional values.
        /// </summary>
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// Null until assigned. A null list and an empty list both mean there are no second-level
        /// rows, but only a null list throws in foreach.
        /// </summary>
        public List<summary_project_budget_proposals2> data_2 { get; set; }
    }
    /// <summary>
    /// Second level, with the same columns as its parent and its children in data_3.
    /// </summary>
    public class summary_project_budget_proposals2
    {
        public string list { get; set; }
        public string project_objectives { get; set; }
        public string target_group { get; set; }
        public string kpi { get; set; }
        public string target_sdg { get; set; }
        public decimal? compensation { get; set; }
        public decimal? cost { get; set; }
        public decimal? material_cost { get; set; }
        public decimal? total_amount { get; set; }
        public string period { get; set; }
        public decimal? project_amount { get; set; }
        public string target_unit { get; set; }
        public decimal? target_unit_amount { get; set; }
        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// Null until assigned, like every child list in this tree.
        /// </summary>
        public List<summary_project_budget_proposals3> data_3 { get; set; }
    }
    /// <summary>
    /// Third level, with its children in data_4.
    /// </summary>
    public class summary_project_budget_proposals3
    {
        public string list { get; set; }
        public string project_objectives { get; set; }
        public string target_group { get; set; }
        public string kpi { get; set; }
        public string target_sdg { get; set; }
        public decimal? compensation { get; set; }
        public decimal? cost { get; set; }
        public decimal? material_cost { get; set; }
        public decimal? total_amount { get; set; }
        public string period { get; set; }
        public decimal? project_amount { get; set; }
        public string target_unit { get; set; }
        public decimal? target_unit_amount { get; set; }
        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }
        public List<summary_project_budget_proposals4> data_4 { get; set; }
    }
    /// <summary>
    /// Fourth level, the only one with a numbered row, with its children in data_5.
    /// </summary>
    public class summary_project_budget_proposals4
    {
        /// <summary>
        /// A nullable int, so an unnumbered row stays null rather than zero.
        /// </summary>
        public int? row_no { get; set; }
        public string list { get; set; }
        public string project_objectives { get; set; }
        public string target_group { get; set; }
        public string kpi { get; set; }
        public string target_sdg { get; set; }
        public decimal? compensation { get; set; }
        public decimal? cost { get; set; }
        public decimal? material_cost { get; set; }
        public decimal? total_amount { get; set; }
        public string period { get; set; }
        public decimal? project_amount { get; set; }
        public string target_unit { get; set; }
        public decimal? target_unit_amount { get; set; }
        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// Links the numbered fourth-level row to its fifth-level rows, and is null until assigned.
        /// </summary>
        public List<summary_project_budget_proposals5> data_5 { get; set; }
    }
    /// <summary>
    /// Leaf level: it has the same columns but no child list, so the tree ends here.
    /// </summary>
    public class summary_project_budget_proposals5
    {
        public string list { get; set; }
        public string project_objectives { get; set; }
        public string target_group { get; set; }
        public string kpi { get; set; }
        public string target_sdg { get; set; }
        public decimal? compensation { get; set; }
        public decimal? cost { get; set; }
        public decimal? material_cost { get; set; }
        public decimal? total_amount { get; set; }
        public string period { get; set; }
        public decimal? project_amount { get; set; }
        public string target_unit { get; set; }
        public decimal? target_unit_amount { get; set; }
        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }
    }
}
