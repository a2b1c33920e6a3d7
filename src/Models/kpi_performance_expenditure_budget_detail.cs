/*
 * Describes a three-level nested report: each group holds products, and each product holds
 * indicator rows with plan and result figures, text achievement fields and people names. Lists
 * start null until a caller assigns them.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class kpi_performance_expenditure_budget_detail
    {
        public string group_name { get; set; }
        public List<kpi_performance_expenditure_budget_detail_2> data_2 { get; set; }
    }
    public class kpi_performance_expenditure_budget_detail_2
    {
        public string product { get; set; }
        public List<kpi_performance_expenditure_budget_detail_3> data_3 { get; set; }
    }
    public class kpi_performance_expenditure_budget_detail_3
    {
        public string list { get; set; }
        public string unit { get; set; }
        public decimal? target_value_plan { get; set; }
        public decimal? target_value_result { get; set; }
        /// <summary>
        /// achieve and not_achieve are free text, kept apart from the numeric figures and never
        /// derived from them here.
        /// </summary>
        public string achieve { get; set; }
        public string not_achieve { get; set; }
        public string director { get; set; }
        public string responsible_person { get; set; }
        public string compiler_reporter { get; set; }
    }
}
