/*
 * Row and section shapes for human-resource reports on study leave, extensions, graduation,
 * progress and academic-position leave. Most sections are a header object carrying a year or
 * column labels plus a data list of detail rows. Most row classes repeat one block of person,
 * position, faculty, education, study-period and fund fields, then add the fields particular to
 * their report. return_perform_duties_year_detail and progress_report stand alone with no header
 * class. Nearly every member is a string, so dates and periods are held as text rather than
 * DateTime values.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.HrDevelopment
{
    /// <summary>
    /// A standalone row with no year header; return_date is text, so the type itself neither checks
    /// it nor lets it be compared as a date.
    /// </summary>
    public class return_perform_duties_year_detail
    {
        public string display_name_th { get; set; }

        public string position_name { get; set; }

        public string faculty_name { get; set; }

        public string education_information { get; set; }

        public string study_period { get; set; }

        public string fund_period { get; set; }

        public string fund_type { get; set; }

        public string directive_continue_studying { get; set; }

        public string directive_perform_duties { get; set; }

        public string return_date { get; set; }

        public string note { get; set; }
    }

    public class study_leave_expand_study_period
    {
        public string year { get; set; }
        /// <summary>
        /// No initializer, so the list is null until assigned; readers should check before
        /// iterating.
        /// </summary>
        public List<study_leave_expand_study_period_detail> data { get; set; }
    }

    public class study_leave_expand_study_period_detail
    {
        public string display_name_th { get; set; }

        public string position_name { get; set; }

        public string faculty_name { get; set; }

        public string education_information { get; set; }

        public string study_period { get; set; }

        public string fund_period { get; set; }

        public string fund_type { get; set; }

        /// <summary>
        /// The two time_limit fields and the two directive_expand fields give room for exactly two
        /// extensions per row; a third would need new properties.
        /// </summary>
        public string time_limit1 { get; set; }

        public string time_limit2 { get; set; }

        public string directive_expand1 { get; set; }

        public string directive_expand2 { get; set; }

        public string note { get; set; }
    }

    /// <summary>
    /// Column header: academic_year_1 to academic_year_6 label six years, and the year_N_term_M
    /// members label three terms in each, 18 term columns in all.
    /// </summary>
    public class study_report
    {
        public string academic_year_1 { get; set; }
        public string year_1_term_1 { get; set; }
        public string year_1_term_2 { get; set; }
        public string year_1_term_3 { get; set; }
        public string academic_year_2 { get; set; }
        public string year_2_term_1 { get; set; }
        public string year_2_term_2 { get; set; }
        public string year_2_term_3 { get; set; }
        public string academic_year_3 { get; set; }
        public string year_3_term_1 { get; set; }
        public string year_3_term_2 { get; set; }
        public string year_3_term_3 { get; set; }
        public string academic_year_4 { get; set; }
        public string year_4_term_1 { get; set; }
        public string year_4_term_2 { get; set; }
        public string year_4_term_3 { get; set; }
        public string academic_year_5 { get; set; }
        public string year_5_term_1 { get; set; }
        public string year_5_term_2 { get; set; }
        public string year_5_term_3 { get; set; }
        public string academic_year_6 { get; set; }
        public string year_6_term_1 { get; set; }
        public string year_6_term_2 { get; set; }
        public string year_6_term_3 { get; set; }
        /// <summary>
        /// Each study_report_detail has the same 18 year_N_term_M names as this header, so a
        /// column's label and each row's cell for it line up by name; adding a term column means
        /// adding it to both classes.
        /// </summary>
        public List<study_report_detail> data { get; set; }
    }

    public class study_report_detail
    {
        public string display_name_th { get; set; }

        public string position_name { get; set; }

        public string faculty_name { get; set; }

        public string education_information { get; set; }

        public string study_period { get; set; }

        public string fund_period { get; set; }

        public string fund_type { get; set; }

        /// <summary>
        /// Per-term cells for one person, matched to the header's term columns by property name; as
        /// strings they can hold any text for a term.
        /// </summary>
        public string year_1_term_1 { get; set; }
        public string year_1_term_2 { get; set; }
        public string year_1_term_3 { get; set; }
        public string year_2_term_1 { get; set; }
        public string year_2_term_2 { get; set; }
        public string year_2_term_3 { get; set; }
        public string year_3_term_1 { get; set; }
        public string year_3_term_2 { get; set; }
        public string year_3_term_3 { get; set; }
        public string year_4_term_1 { get; set; }
        public string year_4_term_2 { get; set; }
        public string year_4_term_3 { get; set; }
        public string year_5_term_1 { get; set; }
        public string year_5_term_2 { get; set; }
        public string year_5_term_3 { get; set; }
        public string year_6_term_1 { get; set; }
        public string year_6_term_2 { get; set; }
        public string year_6_term_3 { get; set; }
        public string note { get; set; }
    }

    public class summary_graduation_notification
    {
        public string year { get; set; }
        public List<summary_graduation_notification_detail> data { get; set; }
    }

    public class summary_graduation_notification_detail
    {
        public string display_name_th { get; set; }

        public string position_name { get; set; }

        public string faculty_name { get; set; }

        public string education_information { get; set; }

        public string study_period { get; set; }

        public string fund_period { get; set; }

        public string fund_type { get; set; }

        /// <summary>
        /// Where the not-graduated report records expiration_date and reason, this one records the
        /// approval date; both share the two contract-condition fields.
        /// </summary>
        public string council_approval_date { get; set; }

        public string conditions_contract_leave { get; set; }

        public string conditions_contract_fund { get; set; }
    }

    public class summary_not_graduation
    {
        public string year { get; set; }
        public List<summary_not_graduation_detail> data { get; set; }
    }

    public class summary_not_graduation_detail
    {
        public string display_name_th { get; set; }

        public string position_name { get; set; }

        public string faculty_name { get; set; }

        public string education_information { get; set; }

        public string study_period { get; set; }

        public string fund_period { get; set; }

        public string fund_type { get; set; }

        public string expiration_date { get; set; }

        public string reason { get; set; }

        public string conditions_contract_leave { get; set; }

        public string conditions_contract_fund { get; set; }
    }

    /// <summary>
    /// No header class; start_end_date1 to start_end_date3 leave room for three date ranges per
    /// person, each range in one string.
    /// </summary>
    public class progress_report
    {
        public string display_name_th { get; set; }
        public string faculty_name { get; set; }
        public string research { get; set; }
        public string collection_academic_text { get; set; }
        public string start_end_date1 { get; set; }
        public string start_end_date2 { get; set; }
        public string start_end_date3 { get; set; }
        public string note { get; set; }
    }

    /// <summary>
    /// Header for a per-faculty table with eleven budget-year columns; budget_year1 to
    /// budget_year11 here are text labels, paired by their number N with total_N and with each
    /// detail row's numeric budget_yearN.
    /// </summary>
    public class summary_academic_position_leave
    {
        public string faculty_name { get; set; }

        // ปีงบประมาณ
        public string budget_year1 { get; set; }
        public string budget_year2 { get; set; }
        public string budget_year3 { get; set; }
        public string budget_year4 { get; set; }
        public string budget_year5 { get; set; }
        public string budget_year6 { get; set; }
        public string budget_year7 { get; set; }
        public string budget_year8 { get; set; }
        public string budget_year9 { get; set; }
        public string budget_year10 { get; set; }
        public string budget_year11 { get; set; }

        // ผลรวม คณะ 
        public Decimal? total_1 { get; set; }
        public Decimal? total_2 { get; set; }
        public Decimal? total_3 { get; set; }
        public Decimal? total_4 { get; set; }
        public Decimal? total_5 { get; set; }
        public Decimal? total_6 { get; set; }
        public Decimal? total_7 { get; set; }
        public Decimal? total_8 { get; set; }
        public Decimal? total_9 { get; set; }
        public Decimal? total_10 { get; set; }
        public Decimal? total_11 { get; set; }

        /// <summary>
        /// total_1 to total_11 are stored values, not computed from these rows, so changing a row's
        /// budget_yearN leaves total_N as it was.
        /// </summary>
        public List<summary_academic_position_leave_detail> data { get; set; }
    }

    /// <summary>
    /// The detail's budget_year1 to budget_year11 share names with the header's text labels but are
    /// Decimal?, and teacher counts are Decimal? too; for example, a row's budget_year3 holds the
    /// figure for the column labelled by the header's budget_year3.
    /// </summary>
    public class summary_academic_position_leave_detail
    {
        // สาขาวิชา
        public string major_name_th { get; set; }

        // จำนวนอาจารย์ประจำสาขาวิชา  
        public Decimal? quantity_teacher_major { get; set; }

        // จำนวนอาจารย์ประจำสาขาวิชาที่ลาเพิ่มพูนวิชาการ
        public Decimal? quantity_teacher_increase { get; set; }

        // ผลงานวิจัย
        public string research { get; set; }

        // ผลงานทางวิชาการ
        public string treatise { get; set; }

        // เพิ่มพูนความรู้ทางวิชาการ
        public string increase_academic_knowledge { get; set; }

        // ปีงบประมาณ
        public Decimal? budget_year1 { get; set; }
        public Decimal? budget_year2 { get; set; }
        public Decimal? budget_year3 { get; set; }
        public Decimal? budget_year4 { get; set; }
        public Decimal? budget_year5 { get; set; }
        public Decimal? budget_year6 { get; set; }
        public Decimal? budget_year7 { get; set; }
        public Decimal? budget_year8 { get; set; }
        public Decimal? budget_year9 { get; set; }
        public Decimal? budget_year10 { get; set; }
        public Decimal? budget_year11 { get; set; }
    }
}
