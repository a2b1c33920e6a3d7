/*
 * Summarises cooperative income for one faculty_college and area, with a row per topic and
 * sign-off fields for the maker.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class summary_income_cooperative
    {
        public String budget_year { get; set; }
        public String date_range { get; set; }
        public String faculty_college { get; set; }
        public String area { get; set; }
        public List<summary_income_cooperative_detail> data { get; set; }
        public String maker { get; set; }
        public String position_maker { get; set; }
        public String maker_date { get; set; }
    }

    public class summary_income_cooperative_detail
    {
        public int? topic_type { get; set; }
        public String topic { get; set; }
        /// <summary>
        /// These columns are Double?, not Decimal? as elsewhere in RoThree. Their values are binary
        /// floating point, and combining them with Decimal fields needs an explicit conversion.
        /// </summary>
        public Double? revenue_estimates { get; set; }
        public Double? deduct_expenses_percent60 { get; set; }
        public Double? deduct_expenses_percent10 { get; set; }
        public Double? balance { get; set; }
        public Double? deduct_tuition_fees { get; set; }
        public Double? balance_university { get; set; }
    }
}
