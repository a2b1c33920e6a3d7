/*
 * Data holders for two budget reports that share one layout: a header with year label strings, a
 * data list of rows and nine decimal? budget fields, plus row classes with a list label and the
 * same nine budget fields. Amounts are decimal?, so money keeps exact base-ten values and null
 * stays distinct from zero. Nothing computes the header budgets from the rows; both are set from
 * outside, and the data list starts null.
 */
using System.Collections.Generic;

namespace braberio.Models.Personnel
{
    /// <summary>
    /// budget_year and the year labels are strings, so any year format is passed through as given.
    /// </summary>
    public class summary_mtef
    {
        public string budget_year { get; set; }
        public string year1 { get; set; }
        public string year2 { get; set; }
        public string year3 { get; set; }
        public string year4 { get; set; }
        public string year5 { get; set; }
        public string year6 { get; set; }
        public string year7 { get; set; }
        public string year8 { get; set; }
        public List<summary_mtef_detail> data { get; set; }
        /// <summary>
        /// Header-level budgets kept apart from each row's budget_1 to budget_9; nothing here keeps
        /// them equal to the column sums of data.
        /// </summary>
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? budget_6 { get; set; }
        public decimal? budget_7 { get; set; }
        public decimal? budget_8 { get; set; }
        public decimal? budget_9 { get; set; }
    
    }
    public class summary_mtef_detail
    {
        public string list { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? budget_6 { get; set; }
        public decimal? budget_7 { get; set; }
        public decimal? budget_8 { get; set; }
        public decimal? budget_9 { get; set; }
    }
    /// <summary>
    /// Same shape as summary_mtef, except that the header names a project in budget_project_name_th
    /// in place of budget_year.
    /// </summary>
    public class mtef_plan
    {
        public string budget_project_name_th { get; set; }
        public string year1 { get; set; }
        public string year2 { get; set; }
        public string year3 { get; set; }
        public string year4 { get; set; }
        public string year5 { get; set; }
        public string year6 { get; set; }
        public string year7 { get; set; }
        public string year8 { get; set; }
        public List<mtef_plan_detail> data { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? budget_6 { get; set; }
        public decimal? budget_7 { get; set; }
        public decimal? budget_8 { get; set; }
        public decimal? budget_9 { get; set; }
    }
    public class mtef_plan_detail
    {
        /// <summary>
        /// The one field summary_mtef_detail lacks; an int? with no values defined here, so its
        /// meaning rests with the code that sets and reads it.
        /// </summary>
        public int? topic_type { get; set; }
        public string list { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? budget_6 { get; set; }
        public decimal? budget_7 { get; set; }
        public decimal? budget_8 { get; set; }
        public decimal? budget_9 { get; set; }
    }
}
