/*
 * Two nested data shapes for study-material costs. Each study_material_detail2 row names a year
 * class and code, holds science and social total costs, and lists data3 rows per academic
 * semester. Each data3 row has four named amount columns plus science and social sums and costs.
 * Nothing here links the totals to the semester rows.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class study_material_detail2
    {
        public string year_class { get; set; }
        public string code { get; set; }
        public decimal? total_cost_science { get; set; }
        public decimal? total_cost_social { get; set; }
        public List<study_material_detail3> data3 { get; set; }
    }

    public class study_material_detail3
    {
        public string academic_semester { get; set; }
        public string student { get; set; }
        public decimal? salaya { get; set; }
        public decimal? bophitphimuk { get; set; }
        public decimal? pohchang { get; set; }
        public decimal? klai_kangwon { get; set; }
        public decimal? sum_science { get; set; }
        public decimal? sum_social { get; set; }
        public decimal? cost_science { get; set; }
        public decimal? cost_social { get; set; }
    }
}
