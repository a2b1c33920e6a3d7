/*
 * Three-level data shape for a university budget summary by year. The root holds one data row per
 * plan, and each plan row holds data_detail rows with the same state_budget, income_budget,
 * total_amount and percentage columns. No code here computes a total or a percentage.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_budget_university
    {
        public string budget_year { get; set; }
        public List<summary_budget_university_detail> data { get; set; }
        public decimal? total_amount_1 { get; set; }
        public decimal? total_amount_2 { get; set; }
        public decimal? total_amount_3 { get; set; }
        public decimal? total_percentage { get; set; }
        public decimal? percentage_1 { get; set; }
        public decimal? percentage_2 { get; set; }
        public decimal? percentage_3 { get; set; }
    }

    public class summary_budget_university_detail
    {
        public string plan { get; set; }
        public decimal? state_budget { get; set; }
        public decimal? income_budget { get; set; }
        public decimal? total_amount { get; set; }
        public decimal? percentage { get; set; }
        /// <summary>
        /// Nested rows use summary_budget_university_detail2, which has no list of its own, so the
        /// tree ends two levels below the root.
        /// </summary>
        public List<summary_budget_university_detail2> data_detail { get; set; }
    }

    public class summary_budget_university_detail2
    {
        public string list { get; set; }
        public decimal? state_budget { get; set; }
        public decimal? income_budget { get; set; }
        public decimal? total_amount { get; set; }
        public decimal? percentage { get; set; }
    }
}
