/*
 * Holds one report for an academic year and curriculum: header strings plus a list of rows, each
 * keyed by both area_name_th and faculty_academy_name_th. Nothing prevents the same faculty name
 * from appearing under several areas.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class student_news_area
    {
        public string academic_year_name_th { get; set; }
        public string curriculum_name_th { get; set; }
        public string data_date { get; set; }
        public List<student_news_area_detail> data { get; set; }
    }

    public class student_news_area_detail
    {
        public string area_name_th { get; set; }
        public string faculty_academy_name_th { get; set; }
        public decimal? bachelors_degree_science { get; set; }
        public decimal? bachelors_degree_social { get; set; }
        /// <summary>
        /// bachelors_degree_total is stored, not computed from the science and social fields.
        /// </summary>
        public decimal? bachelors_degree_total { get; set; }
        public decimal? sum_percentage_science { get; set; }
        public decimal? sum_percentage_social { get; set; }
        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? total5 { get; set; }
    }
}
