/*
 * Shapes a performance results report with the same issue-then-rows nesting as the finance report:
 * year header strings, then strategic issues each holding indicator rows, with no year range or
 * month fields.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class kpi_performance_results
    {
        public string budget_year { get; set; }
        public string plan_year { get; set; }
        public List<kpi_performance_result_data> header_data { get; set; }
    }
    public class kpi_performance_result_data
    {
        public string strategic_issues { get; set; }
        public List<detail_kpi_performance_result> data { get; set; }
    }
    public class detail_kpi_performance_result
    {
        public string name { get; set; }
        public string unit { get; set; }
        public string director { get; set; }
        public string responsible_person { get; set; }
        public string compiler_reporter { get; set; }
        /// <summary>
        /// Planned figure paired with result; both are nullable, and neither is computed from the
        /// other here.
        /// </summary>
        public decimal? value { get; set; }
        public decimal? result { get; set; }
        public string achieve { get; set; }
        public string note { get; set; }
    }

}
