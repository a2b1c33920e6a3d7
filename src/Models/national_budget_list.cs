/*
 * A budget list header, tagged by a nullable report type, a type label and a year, that holds
 * detail rows with quantity, unit, unit price, a month count and a stored total. No total is
 * derived here.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class national_budget_list
    {
        public int? report_type { get; set; }
        public string type { get; set; }
        public string budget_year { get; set; }
        public List<national_budget_list_detail> data { get; set; }
    }

    public class national_budget_list_detail
    {
        public string list { get; set; }
        public decimal? quantity { get; set; }
        public string unit { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? quantity_month { get; set; } 
        public decimal? total_amount { get; set; }
    }
}
