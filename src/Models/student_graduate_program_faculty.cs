/*
 * Holds one report: a header with an academic year name and a data date, both plain strings, and a
 * list of detail rows, one per area_name_th. The classes only carry values. Nothing here parses
 * data_date, sums the counts or checks the percentages, so every total must be set by whatever
 * fills them.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class student_graduate_program_faculty
    {
        public string academic_year_name_th { get; set; }
        public string data_date { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until assigned, and a foreach over it before that
        /// throws NullReferenceException.
        /// </summary>
        public List<student_graduate_program_faculty_detail> data { get; set; }
    }

    public class student_graduate_program_faculty_detail
    {
        public string area_name_th { get; set; }
        /// <summary>
        /// Every count is decimal?, so a missing value stays null instead of 0. Lifted arithmetic
        /// makes 5 + null give null, while LINQ Sum skips nulls.
        /// </summary>
        public decimal? ph_degree_science { get; set; }
        public decimal? ph_master_degree_science { get; set; }
        public decimal? master_science { get; set; }
        public decimal? science_total { get; set; }
        public decimal? ph_degree_social{ get; set; }
        public decimal? ph_master_degree_social { get; set; }
        public decimal? master_social { get; set; }
        public decimal? social_total { get; set; }
        public decimal? sum_degree_ph { get; set; }
        public decimal? sum_degree_ph_master { get; set; }
        public decimal? sum_degree_master { get; set; }
        public decimal? sum_degree { get; set; }
        public decimal? sum_percentage_science { get; set; }
        public decimal? sum_percentage_social { get; set; }
        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? total5 { get; set; }
        public decimal? total6 { get; set; }
        public decimal? total7 { get; set; }
        public decimal? total8 { get; set; }
        public decimal? total9 { get; set; }
        public decimal? total10 { get; set; }
        public decimal? total11 { get; set; }
        public decimal? total12 { get; set; }
        public decimal? total13 { get; set; }
        public decimal? total14 { get; set; }
    }
}
