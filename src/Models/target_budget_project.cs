/*
 * Holds a budget project's targets over five plan years. The header names the project and its five
 * year columns, and each row gives an indicator or money source, a unit and five plan values.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class target_budget_project
    {
        public string budget_project_name_th { get; set; }
        public string plan_year_1 { get; set; }
        public string plan_year_2 { get; set; }
        public string plan_year_3 { get; set; }
        public string plan_year_4 { get; set; }
        public string plan_year_5 { get; set; }
        public List<target_budget_project_detail> data { get; set; }
    }
    public class target_budget_project_detail
    {
        public string indicators_money_source { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// Every plan value is a string, so numbers and text are both kept as entered.
        /// </summary>
        public string plan_value_1 { get; set; }
        public string plan_value_2 { get; set; }
        public string plan_value_3 { get; set; }
        public string plan_value_4 { get; set; }
        public string plan_value_5 { get; set; }
    }
}
