/*
 * Holds a two-year comparison. The header names the range and each of two academic years as
 * strings, and each detail row, keyed by faculty_academy_name_th, carries one set of science and
 * social counts per year. Fields ending in 1 pair with academic_year_name_th1, and those ending in
 * 2 with academic_year_name_th2, by name only; no code here links them. Adding a year means adding
 * a full set of fields and keeping each set in the same order.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class student_graduate_program_year
    {
        public string academic_year_range { get; set; }
        public string academic_year_name_th1 { get; set; }
        public string academic_year_name_th2 { get; set; }
        public string data_date { get; set; }
        /// <summary>
        /// Starts null until assigned, like every list property in these models.
        /// </summary>
        public List<student_graduate_program_year_detail> data { get; set; }
    }

    public class student_graduate_program_year_detail
    {
        public string faculty_academy_name_th { get; set; }
     /// <summary>
     /// year 1
     /// </summary>
        public decimal? ph_degree_science1 { get; set; }
        public decimal? ph_master_degree_science1 { get; set; }
        public decimal? master_science1 { get; set; }
        public decimal? science_total1 { get; set; }
        public decimal? ph_degree_social1 { get; set; }
        public decimal? ph_master_degree_social1 { get; set; }
        public decimal? master_social1 { get; set; }
        public decimal? social_total1 { get; set; }
        /// <summary>
        /// science_social_total1 is a separate stored value. Nothing here adds science_total1 and
        /// social_total1 into it, so a row can hold 4 and 6 beside a total of anything.
        /// </summary>
        public decimal? science_social_total1 { get; set; }

     /// <summary>
     /// year 2
     /// </summary>
        public decimal? ph_degree_science2 { get; set; }
        public decimal? ph_master_degree_science2 { get; set; }
        public decimal? master_science2 { get; set; }
        public decimal? science_total2 { get; set; }
        public decimal? ph_degree_social2 { get; set; }
        public decimal? ph_master_degree_social2 { get; set; }
        public decimal? master_social2 { get; set; }
        public decimal? social_total2 { get; set; }
        public decimal? science_social_total2 { get; set; }

     /// <summary>
     /// total
     /// </summary>
        public decimal? sum_percentage_science { get; set; }
        public decimal? sum_percentage_social { get; set; }
        /// <summary>
        /// total1 through total20 are twenty further nullable decimals with no relation to other
        /// properties in this class's code.
        /// </summary>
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
        public decimal? total15 { get; set; }
        public decimal? total16 { get; set; }
        public decimal? total17 { get; set; }
        public decimal? total18 { get; set; }
        public decimal? total19 { get; set; }
        public decimal? total20 { get; set; }
    }
}
