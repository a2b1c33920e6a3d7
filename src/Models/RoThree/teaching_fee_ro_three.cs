/*
 * Carries teaching fees per person and subject for a semester, with header labels, a list of rows
 * and a set of table_1_ totals. The header has nine table_1_ fields, while each row has ten
 * numeric fields; disbursement_result is the one without a table_1_ counterpart. The others match
 * by suffix (ba_1 to ma_3, teaching_fee_1, teaching_fee_2 and total) and are stored values, not
 * sums computed here.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class teaching_fee_ro_three
    {
        public String budget_year { get; set; }
        public String date_range { get; set; }
        public String product { get; set; }
        public String semester { get; set; }
        public String academic_year { get; set; }
        public String agency_name_th { get; set; }
        public String sector { get; set; }
        /// <summary>
        /// These are text labels, separate from the Decimal disbursement_result on each row.
        /// </summary>
        public String disbursement_result_year { get; set; }
        public String disbursement_result_semester { get; set; }
        public List<teaching_fee_ro_three_data> data { get; set; }
        public Decimal? table_1_ba_1 { get; set; }
        public Decimal? table_1_ma_1 { get; set; }
        public Decimal? table_1_ba_2 { get; set; }
        public Decimal? table_1_ma_2 { get; set; }
        public Decimal? table_1_ba_3 { get; set; }
        public Decimal? table_1_ma_3 { get; set; }
        public Decimal? table_1_teaching_fee_1 { get; set; }
        public Decimal? table_1_teaching_fee_2 { get; set; }
        public Decimal? table_1_total { get; set; }
    }

    public class teaching_fee_ro_three_data
    {
        public String display_name { get; set; }
        public String subject_name_th { get; set; }
        public String position { get; set; }
        /// <summary>
        /// Null when absent, which is not the same as a recorded zero.
        /// </summary>
        public Decimal? disbursement_result { get; set; }
        public Decimal? number_of_hours_ba_1 { get; set; }
        public Decimal? number_of_hours_ma_1 { get; set; }
        public Decimal? number_of_hours_ba_2 { get; set; }
        public Decimal? number_of_hours_ma_2 { get; set; }
        public Decimal? number_of_hours_ba_3 { get; set; }
        public Decimal? number_of_hours_ma_3 { get; set; }
        public Decimal? teaching_fee_1 { get; set; }
        public Decimal? teaching_fee_2 { get; set; }
        public Decimal? total { get; set; }
    }
}
