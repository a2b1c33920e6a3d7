/*
 * Defines a single row type with no header class, keyed by area_name_th. It lays out three program
 * levels, each as science, social and a total, then the same split summed across levels, then two
 * percentages and total1 through total14, all nullable.
 */
namespace braberio.Models
{
    public class student_news_graduate_programs_detail
    {
        public string area_name_th { get; set; }
        public decimal? ph_degree_science { get; set; }
        public decimal? ph_degree_social { get; set; }
        public decimal? ph_total { get; set; }
        public decimal? ph_master_science { get; set; }
        public decimal? ph_master_social { get; set; }
        public decimal? ph_master_total { get; set; }
        public decimal? master_science { get; set; }
        public decimal? master_social { get; set; }
        public decimal? master_total { get; set; }
        /// <summary>
        /// The sum_degree_* fields cross levels, while ph_total, ph_master_total and master_total
        /// cross the science/social split. Each is an independent stored decimal?, so a half-filled
        /// row keeps nulls that spread through any lifted + a caller applies.
        /// </summary>
        public decimal? sum_degree_science { get; set; }
        public decimal? sum_degree_social { get; set; }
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
