/*
 * Carries an academic-year label, a data date as a string, and a list of
 * student_news_graduate_programs_detail rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class student_graduate_program_area
    {
        public string academic_year_name_th { get; set; } //ปีการเข้าศึกษา
        public string data_date { get; set; }
        public List<student_news_graduate_programs_detail> data { get; set; }
    }
}
