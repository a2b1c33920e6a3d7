/*
 * Holds fee rows, each with agency, list and two nullable wage rates, plus three stored totals;
 * total_amount_all is set on its own, not computed from the other two.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class service_fee
    {
        public decimal? total_amount_1 { get; set; }
        public decimal? total_amount_2 { get; set; }
        public decimal? total_amount_all { get; set; }
        public List<service_fee_detail> data { get; set; }
    }
    public class service_fee_detail
    {
        public string agency { get; set; }
        public string list { get; set; }
        public decimal? wage_rate_science { get; set; } // อัตราจ้าง ค่าตอบแทน
        public decimal? wage_rate_social { get; set; }
    }

}
