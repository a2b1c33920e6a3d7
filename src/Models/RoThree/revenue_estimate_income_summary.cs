/*
 * Carries an income summary table with header labels for budget year, date range, area and four
 * semester captions. It also has a list of rows per faculty, thirteen sum_ totals, and sign-off
 * fields for a maker and a test entry. Each row has thirteen nullable Decimal columns, the same
 * count as the sum_ fields, but nothing here pairs them or computes one from the other.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class revenue_estimate_income_summary
    {
        public String budget_year { get; set; }
        public String date_range { get; set; }
        public String area { get; set; }
        public String register_semester_year_1 { get; set; }
        public String register_semester_year_2 { get; set; }
        public String education_semester_year_1 { get; set; }
        public String education_semester_year_2 { get; set; }
        public List<revenue_estimate_income_summary_detail> data { get; set; }
        /// <summary>
        /// sum_1 to sum_13 are independent nullable values. A missing total is null, not zero, so
        /// display code has to decide how to show it.
        /// </summary>
        public Decimal? sum_1 { get; set; }
        public Decimal? sum_2 { get; set; }
        public Decimal? sum_3 { get; set; }
        public Decimal? sum_4 { get; set; }
        public Decimal? sum_5 { get; set; }
        public Decimal? sum_6 { get; set; }
        public Decimal? sum_7 { get; set; }
        public Decimal? sum_8 { get; set; }
        public Decimal? sum_9 { get; set; }
        public Decimal? sum_10 { get; set; }
        public Decimal? sum_11 { get; set; }
        public Decimal? sum_12 { get; set; }
        public Decimal? sum_13 { get; set; }
        public String maker { get; set; }
        public String position_maker { get; set; }
        /// <summary>
        /// Dates are held as strings, so their format is whatever the filling code wrote.
        /// </summary>
        public String maker_date { get; set; }
        public String test { get; set; }
        public String position_test { get; set; }
        public String test_date { get; set; }
    }

    public class revenue_estimate_income_summary_detail
    {
        public String faculty { get; set; }
        public Decimal? science_1 { get; set; }
        public Decimal? social_1 { get; set; }
        public Decimal? science_2 { get; set; }
        public Decimal? social_2 { get; set; }
        /// <summary>
        /// total_register_fee and total_education_fee each follow four science and social columns,
        /// and the last three columns hold totals as well. All of them are stored values, not
        /// computed ones.
        /// </summary>
        public Decimal? total_register_fee { get; set; }
        public Decimal? science_3 { get; set; }
        public Decimal? social_3 { get; set; }
        public Decimal? science_4 { get; set; }
        public Decimal? social_4 { get; set; }
        public Decimal? total_education_fee { get; set; }
        public Decimal? total_science { get; set; }
        public Decimal? total_social { get; set; }
        public Decimal? total_science_social { get; set; }
    }
}
