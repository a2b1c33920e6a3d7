/*
 * Carries the tuition revenue estimate as posted: a header of twelve column totals and a list of
 * detail rows. The three int? totals sum_1 to sum_3 match in type and number the three int?
 * student counts of a row. The nine decimal? totals sum_4 to sum_12 likewise match the nine
 * decimal? money fields, so counts stay whole numbers while money keeps decimal precision.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    /// <summary>
    /// Revenue estimate from tuition: detail rows and the twelve column totals of the type-1 rows.
    /// </summary>
    public class budget_expenditure_from_revenue
    {
        public int? sum_1 { get; set; }
        public int? sum_2 { get; set; }
        public int? sum_3 { get; set; }
        public decimal? sum_4 { get; set; }
        public decimal? sum_5 { get; set; }
        public decimal? sum_6 { get; set; }
        public decimal? sum_7 { get; set; }
        public decimal? sum_8 { get; set; }
        public decimal? sum_9 { get; set; }
        public decimal? sum_10 { get; set; }
        public decimal? sum_11 { get; set; }
        public decimal? sum_12 { get; set; }
        public List<budget_expenditure_from_revenue_detail> budget_expenditure_from_revenue_details { get; set; }
    }

    /// <summary>
    /// One row; topic_type picks whether topic shows in topic_1 or topic_2.
    /// </summary>
    public class budget_expenditure_from_revenue_detail
    {
        /// <summary>
        /// A row that omits topic_type holds null here, which equals no type number in a C#
        /// comparison.
        /// </summary>
        public int? topic_type { get; set; }
        public string topic { get; set; }
        public string topic_1 { get; set; }
        public string topic_2 { get; set; }
        public int? current_students { get; set; }
        public int? students_reduced { get; set; }
        public int? students_estimates { get; set; }
        public decimal? price_regis_flat_payment { get; set; }
        public decimal? library_total { get; set; }
        public decimal? utilities_total { get; set; }
        public decimal? student_club_library_total { get; set; }
        public decimal? accident_insurance_total { get; set; }
        public decimal? academic_activities_total { get; set; }
        public decimal? examination_and_x_rays_total { get; set; }
        public decimal? tuition_fee_total { get; set; }
        public decimal? education_fee_less_fee_total { get; set; }
    }
}
