/*
 * Holds a report header with labels, signer details and rows that each give a list label and three
 * amounts; the header's total_amount_1 to total_amount_3 share that numbering but are stored
 * values, not computed from the rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class ro_eleven
    {

        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string agency_name_th { get; set; }
        public string setrevenue_year { get; set; }
        public string prepare_revenue_year { get; set; }
        public string revenue_year { get; set; }

        public List<ro_eleven_detail> data { get; set; }
        public decimal? total_amount_1 { get; set; }
        public decimal? total_amount_2 { get; set; }
        public decimal? total_amount_3 { get; set; }

        public string save_data_name { get; set; }
        public string save_data_display_name { get; set; }
        public string position { get; set; }
        public string data_date { get; set; }
        /// <summary>
        /// data_date and phone_no are plain strings, so no date or number format is enforced here.
        /// </summary>
        public string phone_no { get; set; }

    }
    public class ro_eleven_detail
    {
        public string list { get; set; }
        public decimal? amount_1 { get; set; }
        public decimal? amount_2 { get; set; }
        public decimal? amount_3 { get; set; }
    }
}
