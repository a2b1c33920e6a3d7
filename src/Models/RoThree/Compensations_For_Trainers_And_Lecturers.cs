/*
 * Shapes for budget request forms and expense schedules. The expense schedules for meetings, head
 * and lecturer compensation, consultants, contributions, house rent and land rent share one
 * pattern: a header of labels such as budget year, period, product, agency, sector or topic, often
 * a total, and a data list of detail rows. form_1_1, form_1_2 and form_1_3 instead mark a Guid?
 * key with [Key]. form_1_2 and form_1_3 also hold child lists whose items carry the parent's key
 * name as a link field, and form_1_3 goes one level deeper to files. Many dates are kept twice, as
 * DateTime? and as a parallel string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.RoThree
{
    /// <summary>
    /// Header of a meeting-expense table; topic_type and text1 to text4 are free labels, and the
    /// five decimals at the end share names with those on each detail row.
    /// </summary>
    public class calculate_meeting_expenses
    {
        public int? topic_type { get; set; }
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string product { get; set; }
        public string agency_name_th { get; set; }
        public string sector { get; set; }

        /// <summary>
        /// Each row carries its own topic_type, so rows of different types can sit in one list.
        /// </summary>
        public List<calculate_meeting_expenses_data_datail> data { get; set; }

        public decimal? disbursement_result { get; set; }
        public decimal? expense_rate { get; set; }
        public decimal? count_person { get; set; }
        public decimal? count_meetings { get; set; }
        /// <summary>
        /// A settable figure; the class does not compute it from the rows' totals.
        /// </summary>
        public decimal? total { get; set; }
    }

    public class calculate_meeting_expenses_data_datail
    {
        public int? topic_type { get; set; }
        /// <summary>
        /// no and row_no are both text, so numbering such as "1.1" is kept exactly as set.
        /// </summary>
        public string no { get; set; }
        public string row_no { get; set; }
        public string topic_name { get; set; }

        public decimal? disbursement_result { get; set; }
        public decimal? expense_rate { get; set; }
        public decimal? count_person { get; set; }
        public decimal? count_meetings { get; set; }
        public decimal? total { get; set; }
    }

    public class compensation_head
    {
        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string product { get; set; }
        public string agency_name_th { get; set; }
        public string sector { get; set; }

        /// <summary>
        /// total_amount is stored, not summed from data, so adding or changing rows does not update
        /// it.
        /// </summary>
        public decimal? total_amount { get; set; }
        public List<compensation_head_detail> data { get; set; }
    }

    public class compensation_head_detail
    {
        public string department { get; set; }
        public string display_name { get; set; }

        /// <summary>
        /// rate and budget_amount are independent nullable values for each person; no
        /// multiplication happens here.
        /// </summary>
        public decimal? rate { get; set; }
        public decimal? budget_amount { get; set; }
        public string remark { get; set; }
    }

    public class compensation_ro_three
    {
        public int? topic_type { get; set; }
        public string topic_name { get; set; }
        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string product { get; set; }
        public string agency_name_th { get; set; }
        public string sector { get; set; }

        public decimal? total_amount { get; set; }
        public List<compensation_ro_three_detail> data { get; set; }
    }

    public class compensation_ro_three_detail
    {
        public string faculty_name_th { get; set; }
        public string display_name_th { get; set; }

        public decimal? salary_rate { get; set; }
        public decimal? budget_amount { get; set; }
        public string remark { get; set; }
    }

    public class consultant_compensation
    {
        public int? topic_type { get; set; }
        public string topic_name { get; set; }

        public decimal? total_amount { get; set; }
        public List<consultant_compensation_detail> data { get; set; }
    }

    public class consultant_compensation_detail
    {
        public string list { get; set; }
        /// <summary>
        /// The day, person and rate figures sit beside total_amount, but the class does not
        /// multiply them; total_amount holds whatever was set.
        /// </summary>
        public decimal? quantity_day { get; set; }
        public decimal? quantity_person { get; set; }
        public decimal? rate { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class contributions
    {
        public int? topic_type { get; set; }
        public string topic_name { get; set; }

        public decimal? total_amount { get; set; }
        public List<contributions_detail> data { get; set; }
    }

    public class contributions_detail
    {
        public string position { get; set; }
        public string qualification { get; set; }
        public decimal? salary { get; set; }
        public decimal? amount { get; set; }
        /// <summary>
        /// per_year is stored separately from salary and amount; none of the three is derived from
        /// another here.
        /// </summary>
        public decimal? per_year { get; set; }
    }

    public class form_1_1
    {
        /// <summary>
        /// [Key] marks this nullable Guid as the entity key for any tool that reads data
        /// annotations.
        /// </summary>
        [Key]
        public Guid? budget_income_qualification_uid { get; set; }

        public Guid? budget_year_uid { get; set; }

        public int? budget_income_qualification_no { get; set; }

        public string qualification_no { get; set; }

        /// <summary>
        /// The same date is kept as DateTime? and as the string below; setting one does not update
        /// the other.
        /// </summary>
        public DateTime? budget_income_qualification_date { get; set; }

        public string budget_income_qualification_dates { get; set; }

        public string budget_income_qualification_topic { get; set; }

        public string budget_income_qualification_dear { get; set; }

        public string first_name { get; set; }

        public string last_name { get; set; }

        public string position_no { get; set; }

        public string position_name { get; set; }

        public Guid? agency_uid { get; set; }

        public Guid? budget_plan_uid { get; set; }

        public Guid? budget_project_uid { get; set; }

        public string college_faculty_name_th { get; set; }

        public string budget_project_name_th { get; set; }

        /// <summary>
        /// The day, month and year strings beside budget_project_date are separate properties,
        /// filled independently of the DateTime?.
        /// </summary>
        public DateTime? budget_project_date { get; set; }

        public string day_budget_project { get; set; }

        public string month_budget_project { get; set; }

        public string year_budget_project { get; set; }

        public int? budget_project_time_year { get; set; }

        public int? budget_project_time_month { get; set; }

        public string due_to { get; set; }

        /// <summary>
        /// Position and qualification each appear as a Guid? reference and, below, as display text;
        /// each pair is two separate properties.
        /// </summary>
        public Guid? current_position_uid { get; set; }

        public Guid? new_position_uid { get; set; }

        public Guid? current_qualification_uid { get; set; }

        public Guid? new_qualification_uid { get; set; }

        public string current_position { get; set; }

        public string new_position { get; set; }

        public string current_qualification { get; set; }

        public string new_qualification { get; set; }

        /// <summary>
        /// Mapped to decimal(18,2): 18 digits in total with 2 after the point, so up to 16 before
        /// it; 35000.50 fits exactly, but a third decimal place cannot be stored as given.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal? current_salary { get; set; }

        [Column(TypeName = "decimal(18,2)")]
        public decimal? new_salary { get; set; }

        public string budget_income_qualification_file_1 { get; set; }

        public string budget_income_qualification_file_2 { get; set; }

        public string remark { get; set; }
    }

    public class form_1_2
    {
        /// <summary>
        /// Key of the form; items in both image lists below name it in their own form_1_2_uid
        /// field.
        /// </summary>
        [Key]
        public Guid? form_1_2_uid { get; set; }

        public string no { get; set; }

        public DateTime? date { get; set; }

        public string dates { get; set; }

        public string subject { get; set; }

        public string dear { get; set; }

        public string first_name_th { get; set; }

        public string last_name_th { get; set; }

        public string position_no { get; set; }

        public string position { get; set; }

        public string agency_name_th { get; set; }

        public string agency_category_name { get; set; }

        public DateTime? start_working { get; set; }

        public string day_start_workings { get; set; }

        public string month_start_workings { get; set; }

        public string year_start_workings { get; set; }

        public string year_working { get; set; }

        public string year_month { get; set; }

        public string wish { get; set; }

        public string old_position { get; set; }

        public string qualification { get; set; }

        /// <summary>
        /// salary is a decimal while new_salaray is a string, so only salary can be used in
        /// arithmetic without parsing.
        /// </summary>
        public decimal? salary { get; set; }

        public string new_position { get; set; }

        public Guid? budget_project_uid { get; set; }

        public Guid? budget_plan_uid { get; set; }

        public string new_qualification { get; set; }

        public string new_salaray { get; set; }

        public string budget_year_name_th { get; set; }

        /// <summary>
        /// The two image lists have the same shape but distinct classes, so an item of one list
        /// cannot be placed in the other without copying.
        /// </summary>
        public List<t_form_1_2_images> form_1_2_images { get; set; }

        public List<t_form_1_2_images_2> form_1_2_images_2 { get; set; }
    }

    public class t_form_1_2_images
    {
        [Key]
        public Guid? form_1_2_images_uid { get; set; }

        public Guid? form_1_2_uid { get; set; }

        public string url { get; set; }

        public string file_name { get; set; }

        public int? row { get; set; }
    }

    public class t_form_1_2_images_2
    {
        [Key]
        public Guid? form_1_2_images_2_uid { get; set; }

        public Guid? form_1_2_uid { get; set; }

        public string url { get; set; }

        public string file_name { get; set; }

        public int? row { get; set; }
    }

    public class form_1_3
    {
        [Key]
        public Guid? form_1_3_uid { get; set; }

        public string no { get; set; }

        public DateTime? date { get; set; }

        public string dates { get; set; }

        public string subject { get; set; }

        public string dear { get; set; }

        public string agency_name_th { get; set; }

        public string offer_rate { get; set; }

        /// <summary>
        /// checkbox_1 to checkbox_5 are bool?, while checkbox1 to checkbox6, without the
        /// underscore, are separate string properties; there are five of the first kind and six of
        /// the second, so the numbers do not pair one to one.
        /// </summary>
        public bool? checkbox_1 { get; set; }

        public bool? checkbox_2 { get; set; }

        public bool? checkbox_3 { get; set; }

        public bool? checkbox_4 { get; set; }

        public bool? checkbox_5 { get; set; }

        public string checkbox1 { get; set; }

        public string checkbox2 { get; set; }

        public string checkbox3 { get; set; }

        public string checkbox4 { get; set; }

        public string checkbox5 { get; set; }

        public string checkbox6 { get; set; }

        public string other_remark { get; set; }

        public string offer_position { get; set; }

        public string offer_qualification { get; set; }

        /// <summary>
        /// offer_quantity, salary_rate and currently_exists are independent decimals; none is
        /// computed from another here.
        /// </summary>
        public decimal? offer_quantity { get; set; }

        public decimal? salary_rate { get; set; }

        public decimal? currently_exists { get; set; }

        public string another_document_remark { get; set; }

        public string budget_year { get; set; }

        public string agency_category_name { get; set; }

        public Guid? budget_project_uid { get; set; }

        public Guid? budget_plan_uid { get; set; }

        /// <summary>
        /// Each detail links back through form_1_3_uid and holds its own file list, giving a
        /// three-level form, detail and file tree.
        /// </summary>
        public List<t_form_1_3_detail> form_1_3_details { get; set; }
    }

    public class t_form_1_3_detail
    {
        [Key]
        public Guid? form_1_3_detail_uid { get; set; }

        public Guid? form_1_3_uid { get; set; }

        public string no { get; set; }

        public string offer_position { get; set; }

        public string offer_qualification { get; set; }

        public string retirement { get; set; }

        public string position_retirement { get; set; }

        public string year_retirement { get; set; }

        public bool? checkbox_1 { get; set; }

        public bool? checkbox_2 { get; set; }

        public string checkbox1 { get; set; }

        public string checkbox2 { get; set; }

        public string hire_retirees_no { get; set; }

        public string hire_qualification { get; set; }

        public string hire_expertise { get; set; }

        public string dictation { get; set; }

        public string at_1 { get; set; }

        public string at_2 { get; set; }

        public string subject { get; set; }

        public DateTime? order_date { get; set; }

        public string order_dates { get; set; }

        /// <summary>
        /// Information_as_of is the DateTime? and Informations_as_of its string counterpart; the
        /// two are set independently.
        /// </summary>
        public DateTime? Information_as_of { get; set; }

        public string Informations_as_of { get; set; }

        public string reason_and_necessity { get; set; }

        /// <summary>
        /// effects_if and workload are string lists, while effects_if1 and workloads are single
        /// strings beside them; setting a list leaves its string partner unchanged.
        /// </summary>
        public List<string> effects_if { get; set; }

        public string effects_if1 { get; set; }

        public List<string> workload { get; set; }

        public string workloads { get; set; }

        public int? row { get; set; }

        public decimal? quantity { get; set; }

        public List<t_form_1_3_files> files { get; set; }

    }

    public class t_form_1_3_files
    {
        [Key]
        public Guid? form_1_3_files_uid { get; set; }

        /// <summary>
        /// Links each file to its detail row by the detail's key name; type is free text.
        /// </summary>
        public Guid? form_1_3_detail_uid { get; set; }

        public string url { get; set; }

        public string file_name { get; set; }

        public string type { get; set; }

        public int? row { get; set; }
    }

    public class house_rent_ro_three
    {
        public int? topic_type { get; set; }
        public string topic_name { get; set; }
        public string budget_year { get; set; }
        public string product { get; set; }
        public string agency_name_th { get; set; }
        public string sector { get; set; }

        /// <summary>
        /// Unlike the other schedule headers, this one has no total_amount field.
        /// </summary>
        public List<house_rent_ro_three_detail> data { get; set; }
    }

    public class house_rent_ro_three_detail
    {
        public string display_name_th { get; set; }
        public string position { get; set; }
        public string qualification { get; set; }

        public decimal? salary_rate { get; set; }
        public decimal? other_compensation { get; set; }
        /// <summary>
        /// Both rents are stored and neither is derived from the other, so 1,000 a month matches
        /// 12,000 a year only if both values were set that way.
        /// </summary>
        public decimal? rent_per_month { get; set; }
        public decimal? rent_per_year { get; set; }
        public decimal? book { get; set; }
        public decimal? insurance { get; set; }
        public decimal? fee { get; set; }
        public string station { get; set; }
    }

    public class land_rent
    {
        public string budget_year { get; set; }

        public decimal? total_amount { get; set; }
        /// <summary>
        /// Each row's total_amount sits beside amount and unit_price without being computed from
        /// them, and the header's total_amount is likewise a stored value.
        /// </summary>
        public List<land_rent_data_datail> data { get; set; }
    }

    public class land_rent_data_datail
    {
        public string list { get; set; }
        public decimal? amount { get; set; }
        public string unit { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? total_amount { get; set; }
    }
}
