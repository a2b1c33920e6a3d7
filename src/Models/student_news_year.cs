/*
 * Holds a two-year comparison for one curriculum. The header names the range and both years, and
 * each row, keyed by faculty_academy_name_th, carries bachelors_degree science, social and total
 * counts with suffix 1 and with suffix 2, then two percentages and total1 through total8.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class student_news_year
    {
        public string curriculum_name_th { get; set; }
        public string academic_year_range { get; set; }
        public string academic_year_name_th1 { get; set; }
        public string academic_year_name_th2 { get; set; }
        public string data_date { get; set; }
        public List<student_news_year_detail> data { get; set; }
    }

    public class student_news_year_detail
    {
        public string faculty_academy_name_th { get; set; }
        public decimal? bachelors_degree_science1 { get; set; }
        public decimal? bachelors_degree_social1 { get; set; }
        /// <summary>
        /// The total fields are stored values, so a row with science 10 and social 15 shows 25 only
        /// if whatever fills it sets 25.
        /// </summary>
        public decimal? bachelors_degree_total1 { get; set; }
        public decimal? bachelors_degree_science2 { get; set; }
        public decimal? bachelors_degree_social2 { get; set; }
        public decimal? bachelors_degree_total2 { get; set; }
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
    }
}
