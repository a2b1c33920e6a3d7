/*
 * Holds a multi-year summary for one student type. The header carries the type code and name, a
 * from/to academic year pair and six year labels, year_1 through year_6, and each numeric suffix
 * _1 to _6 lines up with the label of the same number by name. The header and every
 * student_overview_detail row carry the same seventy-two nullable decimals, twelve per year, so
 * both share one column layout. Nothing here computes or checks any of them. Adding a year means
 * adding a label and twelve fields to both classes.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class student_overview
    {
        /// <summary>
        /// student_type_code is int?, so an unset code reads as null, not 0. Check HasValue before
        /// using it as a key.
        /// </summary>
        public int? student_type_code { get; set; }
        public string student_type_name { get; set; }
        /// <summary>
        /// academic_year_from and academic_year_to are strings, so range checks on them compare
        /// text: "9" sorts after "10" unless the values are parsed or kept at equal length.
        /// </summary>
        public string academic_year_from { get; set; }
        public string academic_year_to { get; set; }
        /// <summary>
        /// The six year_N labels are independent strings. Nothing ties year_1 to academic_year_from
        /// or fills the rest by counting up, so each must be set.
        /// </summary>
        public string year_1 { get; set; }
        public string year_2 { get; set; }
        public string year_3 { get; set; }
        public string year_4 { get; set; }
        public string year_5 { get; set; }
        public string year_6 { get; set; }
        /// <summary>
        /// data stays null until assigned. The header's own numeric fields below are separate from
        /// the rows, so changing a row never updates them.
        /// </summary>
        public List<student_overview_detail> data { get; set; }

        /// <summary>
        /// Each year block holds twelve values: ba_degree, ma_degree and doctor_degree, each split
        /// into science, social and total, then total_science, total_social and total across the
        /// three levels. For example, science values of 3, 4 and 5 give total_science_1 a value of
        /// 12 only if it is set so.
        /// </summary>
        public decimal? ba_degree_science_1 { get; set; }
        public decimal? ba_degree_social_1 { get; set; }
        /// <summary>
        /// ba_degree_total_1 is stored independently of its science and social parts. With 2 and
        /// null, lifted + gives null, so a caller that sums them must decide how to treat missing
        /// parts.
        /// </summary>
        public decimal? ba_degree_total_1 { get; set; }
        public decimal? ma_degree_science_1 { get; set; }
        public decimal? ma_degree_social_1 { get; set; }
        public decimal? ma_degree_total_1 { get; set; }
        public decimal? doctor_degree_science_1 { get; set; }
        public decimal? doctor_degree_social_1 { get; set; }
        public decimal? doctor_degree_total_1 { get; set; }
        public decimal? total_science_1 { get; set; }
        public decimal? total_social_1 { get; set; }
        /// <summary>
        /// total_1 closes the year-1 block. The next block repeats the same twelve names with
        /// suffix _2 in the same order, and that pattern continues through _6.
        /// </summary>
        public decimal? total_1 { get; set; }

        public decimal? ba_degree_science_2 { get; set; }
        public decimal? ba_degree_social_2 { get; set; }
        public decimal? ba_degree_total_2 { get; set; }
        public decimal? ma_degree_science_2 { get; set; }
        public decimal? ma_degree_social_2 { get; set; }
        public decimal? ma_degree_total_2 { get; set; }
        public decimal? doctor_degree_science_2 { get; set; }
        public decimal? doctor_degree_social_2 { get; set; }
        public decimal? doctor_degree_total_2 { get; set; }
        public decimal? total_science_2 { get; set; }
        public decimal? total_social_2 { get; set; }
        public decimal? total_2 { get; set; }

        public decimal? ba_degree_science_3 { get; set; }
        public decimal? ba_degree_social_3 { get; set; }
        public decimal? ba_degree_total_3 { get; set; }
        public decimal? ma_degree_science_3 { get; set; }
        public decimal? ma_degree_social_3 { get; set; }
        public decimal? ma_degree_total_3 { get; set; }
        public decimal? doctor_degree_science_3 { get; set; }
        public decimal? doctor_degree_social_3 { get; set; }
        public decimal? doctor_degree_total_3 { get; set; }
        public decimal? total_science_3 { get; set; }
        public decimal? total_social_3 { get; set; }
        public decimal? total_3 { get; set; }

        public decimal? ba_degree_science_4 { get; set; }
        public decimal? ba_degree_social_4 { get; set; }
        public decimal? ba_degree_total_4 { get; set; }
        public decimal? ma_degree_science_4 { get; set; }
        public decimal? ma_degree_social_4 { get; set; }
        public decimal? ma_degree_total_4 { get; set; }
        public decimal? doctor_degree_science_4 { get; set; }
        public decimal? doctor_degree_social_4 { get; set; }
        public decimal? doctor_degree_total_4 { get; set; }
        public decimal? total_science_4 { get; set; }
        public decimal? total_social_4 { get; set; }
        public decimal? total_4 { get; set; }

        public decimal? ba_degree_science_5 { get; set; }
        public decimal? ba_degree_social_5 { get; set; }
        public decimal? ba_degree_total_5 { get; set; }
        public decimal? ma_degree_science_5 { get; set; }
        public decimal? ma_degree_social_5 { get; set; }
        public decimal? ma_degree_total_5 { get; set; }
        public decimal? doctor_degree_science_5 { get; set; }
        public decimal? doctor_degree_social_5 { get; set; }
        public decimal? doctor_degree_total_5 { get; set; }
        public decimal? total_science_5 { get; set; }
        public decimal? total_social_5 { get; set; }
        public decimal? total_5 { get; set; }

        public decimal? ba_degree_science_6 { get; set; }
        public decimal? ba_degree_social_6 { get; set; }
        public decimal? ba_degree_total_6 { get; set; }
        public decimal? ma_degree_science_6 { get; set; }
        public decimal? ma_degree_social_6 { get; set; }
        public decimal? ma_degree_total_6 { get; set; }
        public decimal? doctor_degree_science_6 { get; set; }
        public decimal? doctor_degree_social_6 { get; set; }
        public decimal? doctor_degree_total_6 { get; set; }
        public decimal? total_science_6 { get; set; }
        public decimal? total_social_6 { get; set; }
        public decimal? total_6 { get; set; }
    }

    /// <summary>
    /// One row of the overview table. The header's data list holds these rows, and each row repeats
    /// the header's twelve-per-year layout.
    /// </summary>
    public class student_overview_detail
    {
        /// <summary>
        /// topic_type is a nullable int with no range check, so any int or null is accepted.
        /// </summary>
        public int? topic_type { get; set; }
        /// <summary>
        /// row_no is a string, so ordering rows by it is textual: "10" sorts before "2". Parse it
        /// first to sort numerically.
        /// </summary>
        public string row_no { get; set; }
        /// <summary>
        /// topic is free text with no default, so it is null until set.
        /// </summary>
        public string topic { get; set; }

        /// <summary>
        /// ปี year 1
        /// </summary>
        public decimal? ba_degree_science_1 { get; set; }
        public decimal? ba_degree_social_1 { get; set; }
        /// <summary>
        /// As in the header, each _total field is a stored value. A row reading science 4 and
        /// social 6 keeps whatever total was written, not a computed 10.
        /// </summary>
        public decimal? ba_degree_total_1 { get; set; }
        public decimal? ma_degree_science_1 { get; set; }
        public decimal? ma_degree_social_1 { get; set; }
        public decimal? ma_degree_total_1 { get; set; }
        public decimal? doctor_degree_science_1 { get; set; }
        public decimal? doctor_degree_social_1 { get; set; }
        public decimal? doctor_degree_total_1 { get; set; }
        public decimal? total_science_1 { get; set; }
        public decimal? total_social_1 { get; set; }
        /// <summary>
        /// total_1 ends the year-1 block. The year-2 through year-6 blocks below keep the same
        /// twelve names and order, which any code mapping fields by position relies on.
        /// </summary>
        public decimal? total_1 { get; set; }
        /// <summary>
        /// ปี year 2
        /// </summary>
        public decimal? ba_degree_science_2 { get; set; }
        public decimal? ba_degree_social_2 { get; set; }
        public decimal? ba_degree_total_2 { get; set; }
        public decimal? ma_degree_science_2 { get; set; }
        public decimal? ma_degree_social_2 { get; set; }
        public decimal? ma_degree_total_2 { get; set; }
        public decimal? doctor_degree_science_2 { get; set; }
        public decimal? doctor_degree_social_2 { get; set; }
        public decimal? doctor_degree_total_2 { get; set; }
        public decimal? total_science_2 { get; set; }
        public decimal? total_social_2 { get; set; }
        public decimal? total_2 { get; set; }
        /// <summary>
        /// ปี year 3
        /// </summary>
        public decimal? ba_degree_science_3 { get; set; }
        public decimal? ba_degree_social_3 { get; set; }
        public decimal? ba_degree_total_3 { get; set; }
        public decimal? ma_degree_science_3 { get; set; }
        public decimal? ma_degree_social_3 { get; set; }
        public decimal? ma_degree_total_3 { get; set; }
        public decimal? doctor_degree_science_3 { get; set; }
        public decimal? doctor_degree_social_3 { get; set; }
        public decimal? doctor_degree_total_3 { get; set; }
        public decimal? total_science_3 { get; set; }
        public decimal? total_social_3 { get; set; }
        public decimal? total_3 { get; set; }
        /// <summary>
        /// ปี year 4
        /// </summary>
        public decimal? ba_degree_science_4 { get; set; }
        public decimal? ba_degree_social_4 { get; set; }
        public decimal? ba_degree_total_4 { get; set; }
        public decimal? ma_degree_science_4 { get; set; }
        public decimal? ma_degree_social_4 { get; set; }
        public decimal? ma_degree_total_4 { get; set; }
        public decimal? doctor_degree_science_4 { get; set; }
        public decimal? doctor_degree_social_4 { get; set; }
        public decimal? doctor_degree_total_4 { get; set; }
        public decimal? total_science_4 { get; set; }
        public decimal? total_social_4 { get; set; }
        public decimal? total_4 { get; set; }
        /// <summary>
        /// ปี year 5
        /// </summary>
        public decimal? ba_degree_science_5 { get; set; }
        public decimal? ba_degree_social_5 { get; set; }
        public decimal? ba_degree_total_5 { get; set; }
        public decimal? ma_degree_science_5 { get; set; }
        public decimal? ma_degree_social_5 { get; set; }
        public decimal? ma_degree_total_5 { get; set; }
        public decimal? doctor_degree_science_5 { get; set; }
        public decimal? doctor_degree_social_5 { get; set; }
        public decimal? doctor_degree_total_5 { get; set; }
        public decimal? total_science_5 { get; set; }
        public decimal? total_social_5 { get; set; }
        public decimal? total_5 { get; set; }
        /// <summary>
        /// ปี year 6
        /// </summary>
        public decimal? ba_degree_science_6 { get; set; }
        public decimal? ba_degree_social_6 { get; set; }
        public decimal? ba_degree_total_6 { get; set; }
        public decimal? ma_degree_science_6 { get; set; }
        public decimal? ma_degree_social_6 { get; set; }
        public decimal? ma_degree_total_6 { get; set; }
        public decimal? doctor_degree_science_6 { get; set; }
        public decimal? doctor_degree_social_6 { get; set; }
        public decimal? doctor_degree_total_6 { get; set; }
        /// <summary>
        /// total_science_6 and total_social_6 sum across degree levels for year 6 by name only;
        /// nothing here enforces it.
        /// </summary>
        public decimal? total_science_6 { get; set; }
        public decimal? total_social_6 { get; set; }
        /// <summary>
        /// Last field of the row. In this code the row and the header have identical numeric
        /// fields, and keeping them identical lets one mapping serve both.
        /// </summary>
        public decimal? total_6 { get; set; }

    }
}
