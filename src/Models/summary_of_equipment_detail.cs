/*
 * Data shape for an equipment summary: a header with agency, location and year strings, including
 * five budget_year labels, and a data list of item rows. Each row carries type_1 to type_3
 * strings, a quantity, a unit price and five price columns. The price suffixes match the header's
 * budget years by name only. Nothing here computes a price from quantity and unit price.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_of_equipment
    {
        public string academic_year_name_th { get; set; }
        public string header_name { get; set; }
        public string agency_name_th { get; set; }
        public string location { get; set; }
        public string academic_year { get; set; }
        public string budget_year_1 { get; set; }
        public string budget_year_2 { get; set; }
        public string budget_year_3 { get; set; }
        public string budget_year_4 { get; set; }
        public string budget_year_5 { get; set; }
        public List<summary_of_equipment_detail> data { get; set; }
    }

    public class summary_of_equipment_detail
    {
        public int? no { get; set; }
        public string list { get; set; }
        public string type_1 { get; set; }
        public string type_2 { get; set; }
        public string type_3 { get; set; }
        public string unit { get; set; }
        public int? quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public string description { get; set; }
    }
}
