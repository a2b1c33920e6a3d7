/*
 * Holds a total budget with two nullable sums, government and income, and a list of rows. Each row
 * gives a plan, a project, an item, an amount, dates and who is responsible.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class total_budget
    {
        public decimal? government_budget { get; set; }
        public decimal? income_budget { get; set; }
        public List<total_budget_detail> data { get; set; }
    }
    public class total_budget_detail
    {
        public int? topic_type { get; set; }
        /// <summary>
        /// row_no is a string here, unlike the nullable int row_no in other models, so non-numeric
        /// labels fit.
        /// </summary>
        public string row_no { get; set; }
        public string budget_plan { get; set; }
        public string budget_project { get; set; }
        public string list { get; set; }
        public decimal? budget_amount { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string responsible_agency { get; set; }
        public string responsible_person { get; set; }
    }
}
