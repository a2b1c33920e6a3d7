/*
 * A meal cost row with day, person, rate and total fields, plus an optional list of sub-rows that
 * have the same numbers but no type tag. Every number is a nullable decimal, and the total is
 * stored rather than computed from day, person and amount.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class meal_costs_outside
    {
        public int? topic_type { get; set; }
        public string topic { get; set; }
        public decimal? day { get; set; }
        public decimal? person { get; set; }
        public decimal? amount { get; set; }
        public decimal? total_amount { get; set; }
        public List<meal_costs_outside_detail> data { get; set; }
    }
    public class meal_costs_outside_detail
    {
        public string topic { get; set; }
        public decimal? day { get; set; }
        public decimal? person { get; set; }
        public decimal? amount { get; set; }
        public decimal? total_amount { get; set; }
    }
}
