using System.Collections.Generic;

namespace braberio.Models
{
    /// <summary>
    /// Equipment for e-Budgeting: years, then plans, projects and faculties, then items. Every
    /// level's total_budget is set to its own unit_price by the action.
    /// </summary>
    public class summary_invest
    {
        public decimal? total_budget { get; set; }
        public decimal? unit_price { get; set; }
        public List<summary_invest_year> years { get; set; }
    }
    public class summary_invest_year
    {
        public decimal? total_budget { get; set; }
        public decimal? unit_price { get; set; }
        public List<summary_invest_plan> plans { get; set; }
    }
    public class summary_invest_plan
    {
        public decimal? total_budget { get; set; }
        public decimal? unit_price { get; set; }
        public List<summary_invest_project> projects { get; set; }
    }
    public class summary_invest_project
    {
        public decimal? total_budget { get; set; }
        public decimal? unit_price { get; set; }
        public List<summary_invest_faculty> facultys { get; set; }
    }
    public class summary_invest_faculty
    {
        public decimal? total_budget { get; set; }
        public decimal? unit_price { get; set; }
        public List<summary_invest_list> asset_lists { get; set; }
        public List<summary_invest_list> construct_lists { get; set; }
    }
    /// <summary>
    /// One equipment or construction item; total is unit_price times amount when amount is above 1.
    /// </summary>
    public class summary_invest_list
    {
        public decimal? total { get; set; }
        public decimal? unit_price { get; set; }
        public int? amount { get; set; }
    }
    /// <summary>
    /// Equipment quotation and allocation: years, then plans, then items. A plan without
    /// equipment items prints its construction items.
    /// </summary>
    public class summary_invest_v2
    {
        public decimal? total_budget { get; set; }
        public decimal? unit_price { get; set; }
        public List<summary_invest_year_v2> years { get; set; }
    }
    public class summary_invest_year_v2
    {
        public decimal? total_budget { get; set; }
        public decimal? unit_price { get; set; }
        public List<summary_invest_plan_v2> plans { get; set; }
    }
    public class summary_invest_plan_v2
    {
        public decimal? total_budget { get; set; }
        public decimal? unit_price { get; set; }
        public List<summary_invest_list_v2> asset_lists { get; set; }
        public List<summary_invest_list_v2> construct_lists { get; set; }
    }
    /// <summary>
    /// seller and file are posted as HTML; seller2 and file2 hold their cleaned text.
    /// </summary>
    public class summary_invest_list_v2
    {
        public string seller { get; set; }
        public string seller2 { get; set; }
        public string file { get; set; }
        public string file2 { get; set; }
        public bool? is_approve { get; set; }
        public string approve_name { get; set; }
        public decimal? total { get; set; }
        public decimal? unit_price { get; set; }
        public int? amount { get; set; }
        public decimal? total_budget { get; set; }
    }
}
