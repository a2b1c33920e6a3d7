/*
 * Holds study material data for a budget year, product and faculty as two nested lists. data1
 * holds study_material_detail1 rows labelled by semester, year, year_class and code, and each of
 * those holds its own data2 list of study_material_detail2. Both lists start null until assigned.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class study_material
    {
        public string budget_year { get; set; }
        public string product { get; set; }
        public string faculty { get; set; }
        public List<study_material_detail1> data1 { get; set; }
        public decimal? total_cost_science { get; set; }
        public decimal? total_cost_social { get; set; }
    }
    public class study_material_detail1
    {
        public string academic_semester { get; set; }
        public string academic_year { get; set; }
        public string year_class { get; set; }
        public string code { get; set; }
        public List<study_material_detail2> data2 { get; set; }
    }
}
