/*
 * Plain data classes for a project budget request report nested five levels deep.
 * request_project_budget holds data_1 faculty rows, each faculty row holds data_2 project rows,
 * and those nest data_3, data_4 and data_5. Levels 2 to 4 repeat one field set: objectives, target
 * group, KPI, six target strings, amounts, budget source and remark. Every amount is a settable
 * decimal?, and no code rolls children up into parents.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class request_project_budget
    {
        /// <summary>
        /// These are three separate year strings, and nothing here parses them or relates one to
        /// another.
        /// </summary>
        public string budget_year { get; set; }
        public string allocate_year { get; set; }
        public string request_year { get; set; }
        public List<request_project_budget1> data_1 { get; set; }
    }
    /// <summary>
    /// A faculty-level row holds faculty_name_th plus the same amount columns as the project rows,
    /// and the caller must sum them. A + chain over these decimal? values gives null if any is
    /// null, as with compensation 100 + cost null.
    /// </summary>
    public class request_project_budget1
    {
        public string faculty_name_th { get; set; }
        public decimal? compensation { get; set; }
        public decimal? cost { get; set; }
        public decimal? material_cost { get; set; }
        /// <summary>
        /// total_amount is not derived from compensation, cost and material_cost: values of 100, 50
        /// and 25 leave it unset unless 175 is written.
        /// </summary>
        public decimal? total_amount { get; set; }
        public decimal? project_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public List<request_project_budget2> data_2 { get; set; }
    }
    public class request_project_budget2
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
        /// <summary>
        /// The six targets are separate properties rather than a list, so adding a seventh means
        /// changing all three row classes that carry them.
        /// </summary>
        public string target_1 { get; set; }
        public string target_2 { get; set; }
        public string target_3 { get; set; }
        public string target_4 { get; set; }
        public string target_5 { get; set; }
        public string target_6 { get; set; }
        /// <summary>
        /// unit is free text beside the decimal? unit_amount, and nothing checks one against the
        /// other.
        /// </summary>
        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        /// <summary>
        /// online and onsite are separate decimal? amounts and are not checked against
        /// project_amount.
        /// </summary>
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }
        public List<request_project_budget3> data_3 { get; set; }
    }
    /// <summary>
    /// This class has the same fields as request_project_budget2, one level deeper, so a change to
    /// one row shape has to be repeated in the other two.
    /// </summary>
    public class request_project_budget3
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
        public string target_1 { get; set; }
        public string target_2 { get; set; }
        public string target_3 { get; set; }
        public string target_4 { get; set; }
        public string target_5 { get; set; }
        public string target_6 { get; set; }
        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }
        public List<request_project_budget4> data_4 { get; set; }
    }
    public class request_project_budget4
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
        public string target_1 { get; set; }
        public string target_2 { get; set; }
        public string target_3 { get; set; }
        public string target_4 { get; set; }
        public string target_5 { get; set; }
        public string target_6 { get; set; }
        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// The bottom list here holds request_project_budget5 rows and, like every list, is null
        /// until set.
        /// </summary>
        public List<request_project_budget5> data_5 { get; set; }
    }

}
