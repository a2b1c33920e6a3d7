/*
 * Four-level data tree for a five-year equipment summary: header_data groups hold faculty entries,
 * those hold item groups, and those hold leaf items. Every level repeats unit_price, a color code
 * and price_1 to price_5, which match the root's five budget_year labels by suffix. Nothing here
 * sums a level from its children. Only the leaf type adds quantity, unit, type fields, amount,
 * company and description.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_of_equipment_five_year
    {
        public string academic_year { get; set; }
        public string budget_year { get; set; }
        public string budget_year_1 { get; set; }
        public string budget_year_2 { get; set; }
        public string budget_year_3 { get; set; }
        public string budget_year_4 { get; set; }
        public string budget_year_5 { get; set; }
        /// <summary>
        /// The element types run summary_of_equipment_five_years, then detail1, detail2 and
        /// detail3. Below the root, each child list is held in a property named data.
        /// </summary>
        public List<summary_of_equipment_five_years> header_data { get; set; }
    }

    public class summary_of_equipment_five_years
    {
        /// <summary>
        /// color is a nullable int set on each row at every level, and this code does not interpret
        /// its values.
        /// </summary>
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public List<summary_of_equipment_five_year_detail1> data { get; set; }
    }

    public class summary_of_equipment_five_year_detail1
    {
        public int? color { get; set; }
        public string faculty_name { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public List<summary_of_equipment_five_year_detail2> data { get; set; }
    }

    public class summary_of_equipment_five_year_detail2
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public List<summary_of_equipment_five_year_detail3> data { get; set; }
    }

    public class summary_of_equipment_five_year_detail3
    {
        public int? color { get; set; }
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
        /// <summary>
        /// amount is text here while quantity and the prices are numeric, so it cannot be summed
        /// without parsing.
        /// </summary>
        public string amount { get; set; }
        public string company { get; set; }
        public string description { get; set; }
    }
}
