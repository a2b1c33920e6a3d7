/*
 * Plain data holders for the HR report payloads: most reports have a header class with a data_date
 * string and a data list of row classes, while personnel_summary nests five lists of name and
 * count pairs instead. Nothing here computes or validates anything, so every total, sum and
 * formatted string is set from outside, and every list property starts out null until a caller
 * assigns one. Numbers are int? or decimal? and dates are strings, so a missing value stays null
 * rather than zero and no date is parsed at this level.
 */
using System.Collections.Generic;

namespace braberio.Models.Hr
{
    /// <summary>
    /// Header for the academic position report. data_date is free text, not a DateTime, so any
    /// format passes through unchecked.
    /// </summary>
    public  class academic_position
    {
        public string data_date { get; set; }
        /// <summary>
        /// Starts null, so a caller must assign a list before adding rows, and a reader must allow
        /// for null as well as for an empty list.
        /// </summary>
        public List<academic_positions> data { get; set; }
        /// <summary>
        /// The 21 numbered totals match in count the 21 numeric columns of academic_positions, but
        /// nothing in these classes ties total1 to any column; which figure each one holds is
        /// decided wherever they are set. All are int?, so a null total stays distinct from a zero
        /// one.
        /// </summary>
        public int? total1_not_two_agency { get; set; }
        public int? total2_not_two_agency { get; set; }
        public int? total3_not_two_agency { get; set; }
        public int? total4_not_two_agency { get; set; }
        public int? total5_not_two_agency { get; set; }
        public int? total6_not_two_agency { get; set; }
        public int? total7_not_two_agency { get; set; }
        public int? total8_not_two_agency { get; set; }
        public int? total9_not_two_agency { get; set; }
        public int? total10_not_two_agency { get; set; }
        public int? total11_not_two_agency { get; set; }
        public int? total12_not_two_agency { get; set; }
        public int? total13_not_two_agency { get; set; }
        public int? total14_not_two_agency { get; set; }
        public int? total15_not_two_agency { get; set; }
        public int? total16_not_two_agency { get; set; }
        public int? total17_not_two_agency { get; set; }
        public int? total18_not_two_agency { get; set; }
        public int? total19_not_two_agency { get; set; }
        public int? total20_not_two_agency { get; set; }
        public int? total21_not_two_agency { get; set; }
    }
    /// <summary>
    /// One agency row of the academic position report: the same four ranks repeated for four staff
    /// groups, then four per-rank totals and total_all.
    /// </summary>
    public class academic_positions
    {
        /// <summary>
        /// Row number kept as text, so sorting rows by it as a string puts "10" before "2".
        /// </summary>
        public string no { get; set; }
        public string agency_name  { get; set; }
        public int? government_officer_professor { get; set; }
        public int? government_officer_associate_professor { get; set; }
        public int? government_officer_assistant_professor { get; set; }
        public int? government_officer_teacher { get; set; }
        public int? university_staff_professor { get; set; }
        public int? university_staff_associate_professor { get; set; }
        public int? university_staff_assistant_professor { get; set; }
        public int? university_staff_teacher { get; set; }
        public int? temporary_worker_land_professor { get; set; }
        public int? temporary_worker_land_associate_professor { get; set; } 
        public int? temporary_worker_land_assistant_professor { get; set; }
        public int? temporary_worker_land_teacher { get; set; }
        public int? temporary_worker_income_professor { get; set; }
        public int? temporary_worker_income_associate_professor { get; set; }
        public int? temporary_worker_income_assistant_professor { get; set; }
        public int? temporary_worker_income_teacher { get; set; }
        /// <summary>
        /// The totals are stored, not derived: with professors 2, 1, 0 and 3 across the four
        /// groups, total_professor reads 6 only if whoever fills the row adds them up.
        /// </summary>
        public int? total_professor { get; set; }
        public int? total_associate_professor { get; set; }
        public int? total_assistant_professor { get; set; }
        public int? total_teacher { get; set; }
        public int? total_all { get; set; }
    }
    /// <summary>
    /// Header pairing a data_date string with data_line_academics rows; like the other headers, its
    /// list starts null.
    /// </summary>
    public class data_line_academic
    {
        public string data_date { get; set; }
        public List<data_line_academics> data { get; set; }
    }
    /// <summary>
    /// One agency row of the academic line report, with a totalrate, notfree and free figure for
    /// each staff group.
    /// </summary>
    public class data_line_academics
    {
        public string no { get; set; }
        public string agency_name { get; set; }
        public int? rate { get; set; }
        public int? government_officer_totalrate { get; set; }
        public int? government_officer_notfree { get; set; }
        public int? government_officer_free { get; set; }
        public int? university_staff_totalrate { get; set; }
        public int? university_staff_notfree { get; set; }
        /// <summary>
        /// Among the four groups only university_staff has a scholarship column; total_scholarship
        /// is the only other scholarship field.
        /// </summary>
        public int? university_staff_scholarship { get; set; }
        public int? university_staff_free { get; set; }
        public int? temporary_worker_land_totalrate { get; set; }
        public int? temporary_worker_land_notfree { get; set; }
        public int? temporary_worker_land_free { get; set; }
        public int? temporary_worker_income_totalrate { get; set; }
        public int? temporary_worker_income_notfree { get; set; }
        public int? temporary_worker_income_free { get; set; }
        public int? total_totalrate { get; set; }
        public int? total_notfree { get; set; }
        public int? total_scholarship { get; set; }
        public int? total_free { get; set; }
        /// <summary>
        /// Free text remark for the row, null when none is set.
        /// </summary>
        public string note { get; set; }
    }
    /// <summary>
    /// Header for data_line_supports rows, with the same shape as data_line_academic.
    /// </summary>
    public class data_line_support
    {
        public string data_date { get; set; }
        public List<data_line_supports> data { get; set; }
    }
    /// <summary>
    /// Support line row. Its fields match man_power except that it has no temporary_worker_land
    /// group, so code mapping between the two must drop or default those three fields.
    /// </summary>
    public class data_line_supports
    {
        public string no { get; set; }
        public string agency_name { get; set; }
        public int? rate { get; set; }
        public int? government_officer_totalrate { get; set; }
        public int? government_officer_packing { get; set; }
        public int? government_officer_rate { get; set; }
        public int? university_staff_totalrate { get; set; }
        public int? university_staff_packing { get; set; }
        public int? university_staff_rate { get; set; }
        public int? government_employee_totalrate { get; set; }
        public int? government_employee_packing { get; set; }
        public int? government_employee_rate { get; set; }
        public int? permanent_employee_totalrate { get; set; }
        public int? permanent_employee_support_packing { get; set; }
        public int? permanent_employee_support_rate { get; set; }
        public int? permanent_employee_field_packing { get; set; }
        public int? permanent_employee_field_rate { get; set; }
        public int? temporary_worker_income_totalrate { get; set; }
        public int? temporary_worker_income_support_packing { get; set; }
        public int? temporary_worker_income_support_rate { get; set; }
        public int? temporary_worker_income_field_packing { get; set; }
        public int? temporary_worker_income_field_rate { get; set; }
        public int? total_personnel_totalrate { get; set; }
        public int? total_personnel_support_packing { get; set; }
        public int? total_personnel_support_rate { get; set; }
        public int? total_personnel_field_packing { get; set; }
        public int? total_personnel_field_rate { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// Has the same fields as data_line_supports plus temporary_worker_land_totalrate, _packing and
    /// _rate, a group with one packing and rate pair rather than separate support and field pairs.
    /// No header class wraps it here, so it carries no data_date of its own.
    /// </summary>
    public class man_power
    {
        public string no { get; set; }
        public string agency_name { get; set; }
        public int? rate { get; set; }
        public int? government_officer_totalrate { get; set; }
        public int? government_officer_packing { get; set; }
        public int? government_officer_rate { get; set; }
        public int? university_staff_totalrate { get; set; }
        public int? university_staff_packing { get; set; }
        public int? university_staff_rate { get; set; }
        public int? government_employee_totalrate { get; set; }
        public int? government_employee_packing { get; set; }
        public int? government_employee_rate { get; set; }
        public int? permanent_employee_totalrate { get; set; }
        public int? permanent_employee_support_packing { get; set; }
        public int? permanent_employee_support_rate { get; set; }
        public int? permanent_employee_field_packing { get; set; }
        public int? permanent_employee_field_rate { get; set; }
        public int? temporary_worker_land_totalrate { get; set; }
        public int? temporary_worker_land_packing { get; set; }
        public int? temporary_worker_land_rate { get; set; }
        public int? temporary_worker_income_totalrate { get; set; }
        public int? temporary_worker_income_support_packing { get; set; }
        public int? temporary_worker_income_support_rate { get; set; }
        public int? temporary_worker_income_field_packing { get; set; }
        public int? temporary_worker_income_field_rate { get; set; }
        public int? total_personnel_totalrate { get; set; }
        public int? total_personnel_support_packing { get; set; }
        public int? total_personnel_support_rate { get; set; }
        public int? total_personnel_field_packing { get; set; }
        public int? total_personnel_field_rate { get; set; }
        /// <summary>
        /// Free text status; no set of allowed values is enforced here.
        /// </summary>
        public string status { get; set; }
    }
    /// <summary>
    /// Summary across five breakdowns, each a list of name and count pairs under one data_date.
    /// </summary>
    public class personnel_summary
    {
        public string data_date { get; set; }
        /// <summary>
        /// A single stored figure; nothing here checks it against the sum of the personnel_types
        /// counts, so a reader that needs them to agree must compare them itself.
        /// </summary>
        public int? total_pertype { get; set; }
        public List<personnel_type> personnel_types { get; set; }
        public List<lineofwork> lineofworks { get; set; }
        public List<position> positions { get; set; }
        public List<area> areas { get; set; }
        public List<qualification> qualifications { get; set; }
    }
    /// <summary>
    /// The five item classes share one shape, a name string and a nullable count, but they are
    /// distinct types, so a list of one cannot be assigned to another's property.
    /// </summary>
    public class personnel_type
    {
        public string type_name { get; set; }
        public int? count { get; set; }
    }
    public class lineofwork
    {
        public string work_name { get; set; }
        public int? count { get; set; }
    }
    public class position
    {
        public string position_name { get; set; }
        public int? count { get; set; }
    }
    public class area
    {
        public string area_name { get; set; }
        public int? count { get; set; }
    }
    public class qualification
    {
        public string qualification_name { get; set; }
        public int? count { get; set; }
    }
    /// <summary>
    /// Data for one postponement compensation notice: the person and agency, the period, the
    /// decision with its reason, the director's sign-off, and the amount rows.
    /// </summary>
    public class postponement_compensation
    {
        public string data_date { get; set; }
        /// <summary>
        /// start_date, end_date, director_date and base_calculation_date are strings like
        /// data_date, so they are carried as given and never compared as dates here.
        /// </summary>
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string display_name { get; set; }
        public string position_name { get; set; }
        public string work_group { get; set; }
        public string agency_name { get; set; }
        /// <summary>
        /// Two separate bool? flags rather than one value, so nothing here stops both from being
        /// true, both false or both null; whoever fills them must keep the pair consistent.
        /// </summary>
        public bool? get_promoted { get; set; }
        public bool? not_get_promoted { get; set; }
        public string reason { get; set; }
        public string image_signature { get; set; }
        public string director_display_name { get; set; }
        public string director_position_name { get; set; }
        public string director_position_level_name { get; set; }
        public string director_date { get; set; }
        public string base_calculation_date { get; set; }
        public List<postponement_compensation_detail> data { get; set; }
        /// <summary>
        /// String forms of the decision kept alongside the two flags; they are separate fields and
        /// are not derived from get_promoted or not_get_promoted here.
        /// </summary>
        public string check_get_promoted { get; set; }
        public string check_not_get_promoted { get; set; }
        /// <summary>
        /// Text rather than the decimal? values held in data, so they cannot be summed or compared
        /// numerically without parsing first.
        /// </summary>
        public string money1 { get; set; }
        public string money2 { get; set; }
        public string money3 { get; set; }
        public string percentage { get; set; }
    }
    /// <summary>
    /// One amount row of the notice. The action turns the three amounts into money1, money2 and
    /// money3 and the percentage into percentage on the parent, all in Thai digits.
    /// </summary>
    public class postponement_compensation_detail
    {
        public decimal? base_calculation { get; set; }
        public decimal? compensation_slide { get; set; }
        public decimal? compensation_receive { get; set; }
        public decimal? percentage { get; set; }
    }
    /// <summary>
    /// Teacher qualifications report. The action only wraps the posted object and reads none of
    /// its members, so it holds none.
    /// </summary>
    public class qualifications_teacher
    {
    }
}
