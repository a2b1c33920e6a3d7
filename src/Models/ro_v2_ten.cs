/*
 * Represents a two-level report in which each ro_ten_detail is a heading with three amounts and
 * its own data_detail list of ro_ten_detail2 line items carrying the same three amount columns.
 * The header fields match ro_eleven's, except that there are no totals.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class ro_ten
    {
        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string agency_name_th { get; set; }
        public string setrevenue_year { get; set; }
        public string prepare_revenue_year { get; set; }
        public string revenue_year { get; set; }
        public List<ro_ten_detail> data { get; set; }
        public string save_data_name { get; set; }
        public string save_data_display_name { get; set; }
        public string position { get; set; }
        public string data_date { get; set; }
        public string phone_no { get; set; }
    }
    public class ro_ten_detail
    {
        public string header_name { get; set; }
        public decimal? amount_1 { get; set; }
        public decimal? amount_2 { get; set; }
        public decimal? amount_3 { get; set; }
        /// <summary>
        /// The list starts as null, so a heading without line items must be handled before
        /// iterating.
        /// </summary>
        public List<ro_ten_detail2> data_detail { get; set; }
    }
    public class ro_ten_detail2
    {
        public string list { get; set; }
        public decimal? amount_1 { get; set; }
        public decimal? amount_2 { get; set; }
        public decimal? amount_3 { get; set; }
    }
}
