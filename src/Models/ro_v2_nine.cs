/*
 * Holds a budget report header with five budget_N amounts, eight total_N amounts and signer
 * details, plus per-project rows that each repeat budget_1 to budget_5 with a total_budget. None
 * of these totals is computed here, so each holds only what was assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class ro_nine
    {
        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string agency_name_th { get; set; }
        public decimal? budget_amount { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public List<ro_nine_detail> data { get; set; }
        public decimal? total_1 { get; set; }
        public decimal? total_2 { get; set; }
        public decimal? total_3 { get; set; }
        public decimal? total_4 { get; set; }
        public decimal? total_5 { get; set; }
        public decimal? total_6 { get; set; }
        public decimal? total_7 { get; set; }
        public decimal? total_8 { get; set; }
        public string save_data_name { get; set; }
        public string position { get; set; }
        /// <summary>
        /// data_date is a nullable DateTime, yet data_day, data_month and data_year are separate
        /// strings; nothing links them, so they can disagree.
        /// </summary>
        public DateTime? data_date { get; set; }
        public string data_day { get; set; }
        public string data_month { get; set; }
        public string data_year { get; set; }
        public string phone_no { get; set; }
    }
    public class ro_nine_detail
    {
        public string agency_name_th { get; set; }
        public string project_name_th { get; set; }
        public string contract_period { get; set; }
        public decimal? budget_received { get; set; }
        public decimal? expenses { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        /// <summary>
        /// total_budget is stored per row: a budget_1 of 300 and a budget_2 of 200 do not set it to
        /// 500 by themselves.
        /// </summary>
        public decimal? total_budget { get; set; }
    }
}
