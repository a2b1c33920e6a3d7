/*
 * Nests the expenditure summary level by level: the report holds budgets, a budget holds one
 * personnel_list and a list of them, and each level below holds a list of the next, from
 * budget_personnel_list through budget_personnel_list_2, budget_rate and details down to details2.
 * Every level from budget_personnel_list down carries a text1 string. All of them but details2
 * carry a nullable rate, and details2 carries a nullable total instead.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    /// <summary>
    /// Expenditure summary v1: a list of budgets, each nesting its personnel lists down to the
    /// details2 rows.
    /// </summary>
    public class budget_expenditure_report_from_revenue
    {
        public List<budget> budgets { get; set; }
    }

    /// <summary>
    /// One budget. personnel_lists is the posted object; personnel_list_s wraps it in a list.
    /// </summary>
    public class budget
    {
        public personnel_list personnel_lists { get; set; }
        public List<personnel_list> personnel_list_s { get; set; }
    }

    public class personnel_list
    {
        public List<budget_personnel_list> budget_personnel_lists { get; set; }
    }

    public class budget_personnel_list
    {
        public string topic { get; set; }
        public decimal? rate { get; set; }
        public string text1 { get; set; }
        public List<budget_personnel_list_2> budget_personnel_lists_2 { get; set; }
    }

    public class budget_personnel_list_2
    {
        /// <summary>
        /// row_no is int?, so a row posted without a number keeps null here.
        /// </summary>
        public int? row_no { get; set; }
        public string topic { get; set; }
        public decimal? rate { get; set; }
        public string text1 { get; set; }
        public List<budget_rate> budget_rates { get; set; }
    }

    public class budget_rate
    {
        public int? row_no { get; set; }
        public string topic { get; set; }
        public decimal? rate { get; set; }
        public string text1 { get; set; }
        public List<details> details { get; set; }
    }

    public class details
    {
        public int? row_no { get; set; }
        /// <summary>
        /// details labels its row with position_level, where the levels above and below it use
        /// topic.
        /// </summary>
        public string position_level { get; set; }
        public decimal? rate { get; set; }
        public string text1 { get; set; }
        public List<details2> details2 { get; set; }
    }

    public class details2
    {
        public int? row_no { get; set; }
        public string topic { get; set; }
        public decimal? total { get; set; }
        public string text1 { get; set; }
    }
}
