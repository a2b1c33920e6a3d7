/*
 * Holds an education-fee revenue estimate as a header plus three levels of rows. The header has
 * labels and total_revenue, and below it come rows per curriculum with total_curriculum. Each
 * curriculum row holds rows per year_class and code, which in turn hold rows per topic. The last
 * two levels share the same twelve columns, from credits_1 through total_allocation_amount. Every
 * total here is a stored property, and nothing derives it from its child rows.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class revenue_estimate_education_fee
    {
        public String budget_year { get; set; }
        public String area { get; set; }
        public String faculty { get; set; }
        public String semester { get; set; }
        public String year { get; set; }
        public String budget_project_name_th { get; set; }
        public List<revenue_estimate_education_fee_detail1> data_1 { get; set; }
        /// <summary>
        /// side and total_revenue come after data_1 but belong to the header, not to any curriculum
        /// row.
        /// </summary>
        public String side { get; set; }
        public Decimal? total_revenue { get; set; }
    }

    public class revenue_estimate_education_fee_detail1
    {
        public String curriculum { get; set; }
        public Decimal? total_curriculum { get; set; }
        public List<revenue_estimate_education_fee_detail2> data_2 { get; set; }
    }

    public class revenue_estimate_education_fee_detail2
    {
        /// <summary>
        /// year_class and code label the row. major is plain text here, not a nested list as in
        /// revenue_estimate_register_credits.
        /// </summary>
        public String year_class { get; set; }
        public String code { get; set; }
        public Decimal? credits_1 { get; set; }
        public Decimal? credits_2 { get; set; }
        public Decimal? total_credits { get; set; }
        public Decimal? register_credits { get; set; }
        public String major { get; set; }
        public Decimal? students { get; set; }
        public Decimal? education_fee { get; set; }
        public Decimal? total_education_fee { get; set; }
        public Decimal? depreciation { get; set; }
        public Decimal? balance { get; set; }
        public Decimal? allocation { get; set; }
        public Decimal? total_allocation_amount { get; set; }
        public List<revenue_estimate_education_fee_detail3> data_3 { get; set; }
    }

    public class revenue_estimate_education_fee_detail3
    {
        /// <summary>
        /// Leaf level with the same columns as its parent, labelled by topic_code and topic, and
        /// with no child list.
        /// </summary>
        public String topic_code { get; set; }
        public String topic { get; set; }
        public Decimal? credits_1 { get; set; }
        public Decimal? credits_2 { get; set; }
        public Decimal? total_credits { get; set; }
        public Decimal? register_credits { get; set; }
        public String major { get; set; }
        public Decimal? students { get; set; }
        public Decimal? education_fee { get; set; }
        public Decimal? total_education_fee { get; set; }
        public Decimal? depreciation { get; set; }
        public Decimal? balance { get; set; }
        public Decimal? allocation { get; set; }
        public Decimal? total_allocation_amount { get; set; }
    }
}
