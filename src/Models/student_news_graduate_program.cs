/*
 * Holds one report per academic year: a header and a list of rows keyed by
 * faculty_academy_name_th. Each row splits counts into ph_degree, ph_master_degree and
 * master_degree, with sum_degree and sum_percentage beside them.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class student_news_graduate_program
    {
        public string academic_year_name_th { get; set; }
        public string data_date { get; set; }
        public List<student_news_graduate_program_detail> data { get; set; }
    }

    public class student_news_graduate_program_detail
    {
        public string faculty_academy_name_th { get; set; }
        public decimal? ph_degree { get; set; }
        public decimal? ph_master_degree { get; set; }
        public decimal? master_degree { get; set; }
        /// <summary>
        /// sum_degree is set independently; nothing here checks it against the three level counts.
        /// </summary>
        public decimal? sum_degree { get; set; }
        public decimal? sum_percentage { get; set; }
        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? total5 { get; set; }
    }
}
