/*
 * Holds one repair cost table: header strings for year, plan, product, agency and area over a list
 * of repair_cost_detail rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class repair_cost
    {
        public string budget_year { get; set; }
        public string plan { get; set; }
        public string product { get; set; }
        public string agency { get; set; }
        public string area { get; set; }
        public List<repair_cost_detail> data { get; set; }
    }
    public class repair_cost_detail
    {
        public string no { get; set; }
        public string type_vehicle_transport { get; set; }
        public decimal? quantity { get; set; }
        public decimal? repair_rate { get; set; }
        /// <summary>
        /// amount is stored, not computed from quantity and repair_rate.
        /// </summary>
        public decimal? amount { get; set; }
    }

}
