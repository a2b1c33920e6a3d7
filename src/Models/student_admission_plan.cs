/*
 * Holds an admission-plan header with descriptive strings, six year_N labels and a list of detail
 * rows. Each row carries a topic and three blocks of six yearly nullable decimals; the total block
 * is stored rather than computed, so keeping totals consistent falls to whatever fills the object.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class student_admission_plan
    {
        /// <summary>
        /// student_type_code is a nullable int beside the name string, so a plan can carry a name
        /// with no code.
        /// </summary>
        public int? student_type_code { get; set; }
        public string student_type_name { get; set; }
        public string academic_year_from { get; set; } //ปีการศึกษา
        public string academic_year_to { get; set; } //ปีการศึกษา ถึง
        public string faculty_name_th { get; set; } // ชื่อ คณะ
        public string level { get; set; } // ระดับ
        public string course_name_th { get; set; } // รหัสหลักสูตร
        public string major_name_th { get; set; } //สาขาวิชา
        public string budget_project_name_th { get; set; } // ชื่อ ประเภทโครงการ
        public string agency_name_th { get; set; } // ชื่อ งานก่ออื่น
        public string budget_location_name_th { get; set; } // ชื่อ สถานที่จัดโครงการ
        /// <summary>
        /// The header's year_1 to year_6 are strings while the detail rows' yearly columns are
        /// decimals; only the shared suffix relates them.
        /// </summary>
        public string year_1 { get; set; }
        public string year_2 { get; set; }
        public string year_3 { get; set; }
        public string year_4 { get; set; }
        public string year_5 { get; set; }
        public string year_6 { get; set; }
        public string text { get; set; }
        public List<student_admission_plan_detail> data { get; set; }
    }
    public class student_admission_plan_detail
    {
        /// <summary>
        /// topic_type is a nullable int whose values are not interpreted anywhere in this class.
        /// </summary>
        public int? topic_type { get; set; }
        public string topic { get; set; } // งบประมาณในแผน(บาท)

        // ค่าใช้จ่ายประจำ
        public decimal? sector_normal_year_1 { get; set; } // นักศึกษา 2564
        public decimal? sector_normal_year_2 { get; set; } // นักศึกษา 2565
        public decimal? sector_normal_year_3 { get; set; } // นักศึกษา 2566
        public decimal? sector_normal_year_4 { get; set; } // นักศึกษา 2567
        public decimal? sector_normal_year_5 { get; set; } // นักศึกษา 2568
        public decimal? sector_normal_year_6 { get; set; } // นักศึกษา 2569
        // ค่าใช้จ่ายลงทุน
        public decimal? sector_associate_year_1 { get; set; }
        public decimal? sector_associate_year_2 { get; set; }
        public decimal? sector_associate_year_3 { get; set; }
        public decimal? sector_associate_year_4 { get; set; }
        public decimal? sector_associate_year_5 { get; set; }
        public decimal? sector_associate_year_6 { get; set; }

        // รวม
        public decimal? total_year_1 { get; set; }
        public decimal? total_year_2 { get; set; }
        public decimal? total_year_3 { get; set; }
        public decimal? total_year_4 { get; set; }
        public decimal? total_year_5 { get; set; }
        public decimal? total_year_6 { get; set; }


    }
}
