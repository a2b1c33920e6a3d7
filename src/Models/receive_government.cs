/*
 * Plain data classes for a government budget receipt report built as a four-level tree:
 * receive_government holds data_1, each total_government_1 holds data_2, each total_government_2
 * holds data_3, and total_government_3 is the leaf. Every level carries the same eighteen
 * total_budget_N columns as decimal?. No code adds child rows into a parent, so parent totals are
 * whatever the caller sets, and each list is null until assigned.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class receive_government
    {
        /// <summary>
        /// government_budget_year and budget_year are separate strings, and nothing ties one to the
        /// other.
        /// </summary>
        public string government_budget_year { get; set; }
        public string plan { get; set; }
        public string product { get; set; }
        public string budget_year { get; set; }
        /// <summary>
        /// Twelve month labels are kept as strings, apart from the eighteen numeric columns below,
        /// and nothing ties month_N to total_budget_N.
        /// </summary>
        public string month_1 { get; set; }
        public string month_2 { get; set; }
        public string month_3 { get; set; }
        public string month_4 { get; set; }
        public string month_5 { get; set; }
        public string month_6 { get; set; }
        public string month_7 { get; set; }
        public string month_8 { get; set; }
        public string month_9 { get; set; }
        public string month_10 { get; set; }
        public string month_11 { get; set; }
        public string month_12 { get; set; }
        /// <summary>
        /// Eighteen decimal? columns sit at the root. A column-wise sum of children, such as
        /// data_1.Sum(r =&gt; r.total_budget_1), skips null rows, so rows 100, null and 50 give
        /// 150.
        /// </summary>
        public decimal? total_budget_1 { get; set; }
        public decimal? total_budget_2 { get; set; }
        public decimal? total_budget_3 { get; set; }
        public decimal? total_budget_4 { get; set; }
        public decimal? total_budget_5 { get; set; }
        public decimal? total_budget_6 { get; set; }
        public decimal? total_budget_7 { get; set; }
        public decimal? total_budget_8 { get; set; }
        public decimal? total_budget_9 { get; set; }
        public decimal? total_budget_10 { get; set; }
        public decimal? total_budget_11 { get; set; }
        public decimal? total_budget_12 { get; set; }
        public decimal? total_budget_13 { get; set; }
        public decimal? total_budget_14 { get; set; }
        public decimal? total_budget_15 { get; set; }
        public decimal? total_budget_16 { get; set; }
        public decimal? total_budget_17 { get; set; }
        public decimal? total_budget_18 { get; set; }
        /// <summary>
        /// This is null until set, so code walking data_1, then data_2, then data_3 must null-check
        /// each level.
        /// </summary>
        public List<total_government_1> data_1 { get; set; }
    }
    /// <summary>
    /// Each row has a list label, its eighteen columns and its own data_2 children.
    /// </summary>
    public class total_government_1
    {
        public string list { get; set; }
        public decimal? total_budget_1 { get; set; }
        public decimal? total_budget_2 { get; set; }
        public decimal? total_budget_3 { get; set; }
        public decimal? total_budget_4 { get; set; }
        public decimal? total_budget_5 { get; set; }
        public decimal? total_budget_6 { get; set; }
        public decimal? total_budget_7 { get; set; }
        public decimal? total_budget_8 { get; set; }
        public decimal? total_budget_9 { get; set; }
        public decimal? total_budget_10 { get; set; }
        public decimal? total_budget_11 { get; set; }
        public decimal? total_budget_12 { get; set; }
        public decimal? total_budget_13 { get; set; }
        public decimal? total_budget_14 { get; set; }
        public decimal? total_budget_15 { get; set; }
        public decimal? total_budget_16 { get; set; }
        public decimal? total_budget_17 { get; set; }
        public decimal? total_budget_18 { get; set; }
        public List<total_government_2> data_2 { get; set; }
    }
    public class total_government_2
    {
        /// <summary>
        /// is_color is the only field beyond list, the columns and the child list at any level. It
        /// is an int?, so it may be absent, and nothing here restricts its values.
        /// </summary>
        public int? is_color { get; set; }
        public string list { get; set; }
        public decimal? total_budget_1 { get; set; }
        public decimal? total_budget_2 { get; set; }
        public decimal? total_budget_3 { get; set; }
        public decimal? total_budget_4 { get; set; }
        public decimal? total_budget_5 { get; set; }
        public decimal? total_budget_6 { get; set; }
        public decimal? total_budget_7 { get; set; }
        public decimal? total_budget_8 { get; set; }
        public decimal? total_budget_9 { get; set; }
        public decimal? total_budget_10 { get; set; }
        public decimal? total_budget_11 { get; set; }
        public decimal? total_budget_12 { get; set; }
        public decimal? total_budget_13 { get; set; }
        public decimal? total_budget_14 { get; set; }
        public decimal? total_budget_15 { get; set; }
        public decimal? total_budget_16 { get; set; }
        public decimal? total_budget_17 { get; set; }
        public decimal? total_budget_18 { get; set; }
        public List<total_government_3> data_3 { get; set; }
    }
    /// <summary>
    /// At the leaf level the row has the same list label and eighteen columns but no child list, so
    /// the tree stops here.
    /// </summary>
    public class total_government_3
    {
        public string list { get; set; }
        public decimal? total_budget_1 { get; set; }
        public decimal? total_budget_2 { get; set; }
        public decimal? total_budget_3 { get; set; }
        public decimal? total_budget_4 { get; set; }
        public decimal? total_budget_5 { get; set; }
        public decimal? total_budget_6 { get; set; }
        public decimal? total_budget_7 { get; set; }
        public decimal? total_budget_8 { get; set; }
        public decimal? total_budget_9 { get; set; }
        public decimal? total_budget_10 { get; set; }
        public decimal? total_budget_11 { get; set; }
        public decimal? total_budget_12 { get; set; }
        public decimal? total_budget_13 { get; set; }
        public decimal? total_budget_14 { get; set; }
        public decimal? total_budget_15 { get; set; }
        public decimal? total_budget_16 { get; set; }
        public decimal? total_budget_17 { get; set; }
        public decimal? total_budget_18 { get; set; }
    }
}
