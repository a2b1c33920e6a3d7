/*
 * Data shapes for an excess tuition-fee summary over two academic periods, where every numeric
 * column appears once with suffix 1 and once with suffix 2. The header names both years and both
 * semesters. The root holds faculty rows, and each faculty row may hold data_detail sub-rows and a
 * separate data1 list. Totals appear at every level, but no code here adds them up.
 */
using System.Collections.Generic;
using braberio.Models;

namespace braberio.Models
{
    public class summary_excess_tuitionfee
    {
        public string academic_year_name_th1 { get; set; }
        public string academic_year_name_th2 { get; set; }
        public string academic_semester_name_th1 { get; set; }
        public string academic_semester_name_th2 { get; set; }
        public List<summary_excess_tuitionfee_detail> data { get; set; }
        /// <summary>
        /// Suffix 1 shares its suffix with academic_year_name_th1 and academic_semester_name_th1,
        /// and suffix 2 with the second pair. total_amount has no suffix.
        /// </summary>
        public decimal? pertype1 { get; set; }
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? tuition_rate1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? pertype2 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? tuition_rate2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class summary_excess_tuitionfee_detail
    {
        public string faculty { get; set; }
        public decimal? pertype1 { get; set; }
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? tuition_rate1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? pertype2 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? tuition_rate2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }
        public string remark { get; set; }
        public List<summary_excess_tuitionfee_detail2> data_detail { get; set; }
        /// <summary>
        /// summary_excess_tuitionfee_details repeats the faculty row's scalar fields but has no
        /// child lists, so data1 cannot nest any further. data_detail rows use sub_name instead of
        /// faculty.
        /// </summary>
        public List<summary_excess_tuitionfee_details> data1 { get; set; }
    }

    public class summary_excess_tuitionfee_detail2
    {
        public string sub_name { get; set; }
        public decimal? pertype1 { get; set; }
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? tuition_rate1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? pertype2 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? tuition_rate2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// This shape matches the scalar part of summary_excess_tuitionfee_detail field for field. A
    /// column added to one class is not added to the other.
    /// </summary>
    public class summary_excess_tuitionfee_details
    {
        public string faculty { get; set; }
        public decimal? pertype1 { get; set; }
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? tuition_rate1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? pertype2 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? tuition_rate2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }
        public string remark { get; set; }
    }
}
