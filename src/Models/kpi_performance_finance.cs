/*
 * Shapes a finance performance report: year, month and plan year as strings, then a list of
 * strategic issues, each with its own list of indicator rows. Plan and result are nullable
 * decimals, so either may be missing.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class kpi_performance_finance
    {
        public string year_range { get; set; }
        public string budget_year { get; set; }
        public string budget_month { get; set; }
        public string plan_year { get; set; }
        /// <summary>
        /// Starts null because nothing creates the list, so the caller must assign it before adding
        /// issues.
        /// </summary>
        public List<kpi_performance_finance_data> header_data { get; set; }
    }
    public class kpi_performance_finance_data
    {
        public string strategic_issues { get; set; }
        public List<detail_kpi_performance_data> data { get; set; }
    }
    public class detail_kpi_performance_data
    {
        public string name { get; set; }
        public string unit { get; set; }
        public string director { get; set; }
        public string responsible_person { get; set; }
        public string compiler_reporter { get; set; }
        public decimal? plan_value { get; set; }
        public decimal? result { get; set; }
        public string achieve { get; set; }
        public string note { get; set; }
    }

}
