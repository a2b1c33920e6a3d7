/*
 * Describes one named material with header labels, a total_amount and a flat list of line items.
 * Each item keeps amount, unit_price and material_amount as separate stored values, and nothing
 * here works out a line from quantity and price.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class material_ro_three
    {
        public String material_name { get; set; }
        public String product { get; set; }
        public String agency_name_th { get; set; }
        public String sector { get; set; }
        public Decimal? total_amount { get; set; }
        public List<material_ro_three_detail> data { get; set; }
    }

    public class material_ro_three_detail
    {
        public String list { get; set; }
        public Decimal? amount { get; set; }
        public Decimal? unit_price { get; set; }
        public Decimal? material_amount { get; set; }
        public String remark { get; set; }
    }
}
