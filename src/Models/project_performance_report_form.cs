/*
 * Models a project performance report as one flat root object with many scalar fields and several
 * lists of small row types for styles, objectives, activities, participant counts, qualitative
 * scores, time percentages, indicators and a two-amount table. Flags are stored as nullable
 * booleans and, separately, as numbered check_box strings; no code here links them, so any
 * relation between the two is up to the caller. Every list property starts null, so writers must
 * create each list and readers must guard before iterating.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class project_performance_report_form
    {
        public string budget_year { get; set; }
        public string project_name { get; set; }
        public string responsible_person { get; set; }
        public string faculty { get; set; }
        /// <summary>
        /// Dates are plain strings, so no format is enforced here and nothing checks that the start
        /// comes before the end.
        /// </summary>
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string project_location { get; set; }
        /// <summary>
        /// Each entry carries its own check flag, checkbox text and label, so the list can hold
        /// entries whose check is false or null.
        /// </summary>
        public List<project_styles> project_style { get; set; }
        public string strategic_issues { get; set; }
        public List<project_objectives> project_objective { get; set; }
        public List<operations_activities> operations_activitie { get; set; }
        public bool? national_budget_money { get; set; }
        public bool? income_budget { get; set; }
        public bool? other { get; set; }
        public string check_box1 { get; set; }
        public string check_box2 { get; set; }
        public string check_box3 { get; set; }
        public string other_remark { get; set; }
        public string product { get; set; }
        /// <summary>
        /// amount, approval and really_pay are independent nullable decimals; nothing here compares
        /// them or derives one from another.
        /// </summary>
        public decimal? amount { get; set; }
        public decimal? approval { get; set; }
        public decimal? really_pay { get; set; }
        /// <summary>
        /// A list of participant count rows rather than a single set of counts, so the caller
        /// decides how many rows to add and how to read them.
        /// </summary>
        public List<overall_operating_results> overall_operating_result { get; set; }
        public List<qualitatives> qualitative { get; set; }
        public List<times> time { get; set; }
        public List<indicators_project_objectives> indicators_project_objective { get; set; }
        public bool? digital_innovation { get; set; }
        public bool? moral { get; set; }
        public bool? open_mind { get; set; }
        public bool? value { get; set; }
        public bool? entrepreneurship { get; set; }
        public bool? unity { get; set; }
        public bool? porfessional { get; set; }
        public string check_box4 { get; set; }
        public string check_box5 { get; set; }
        public string check_box6 { get; set; }
        public string check_box7 { get; set; }
        public string check_box8 { get; set; }
        public string check_box9 { get; set; }
        public string check_box10 { get; set; }
        public string developed { get; set; }
        public string explain { get; set; }
        public string explain_SDG { get; set; }
        public string value_analysis { get; set; }
        public string output { get; set; }
        public string outcome { get; set; }
        public string effect { get; set; }
        public string obstacle { get; set; }
        public string suggestions { get; set; }
        public string expected_results_inside { get; set; }
        public string expected_results_outside { get; set; }
        public string next_action_plan { get; set; }
        public string results_continuous_development { get; set; }
        /// <summary>
        /// A nullable flag with two companion strings and its own table; none of these fields
        /// constrain one another.
        /// </summary>
        public bool? check_twenty_four { get; set; }
        public string check_twenty_four1 { get; set; }
        public string check_twenty_four2 { get; set; }
        public List<twenty_four_tables> twenty_four_table { get; set; }
        /// <summary>
        /// Stored totals beside twenty_four_table; they are not summed here from the table's
        /// amount_1 and amount_2.
        /// </summary>
        public decimal? total_amount_1 { get; set; }
        public decimal? total_amount_2 { get; set; }
    }

    /// <summary>
    /// One selectable style entry: a nullable check state, its checkbox text and the style label.
    /// </summary>
    public class project_styles
    {
        public bool? check { get; set; }
        public string checkbox { get; set; }
        public string project_style { get; set; }
    }

    public class project_objectives
    {
        /// <summary>
        /// row is a string, so numbering is whatever text the caller supplies rather than an index.
        /// </summary>
        public string row { get; set; }
        public string project_objective { get; set; }
    }

    public class operations_activities
    {
        public string row { get; set; }
        public string operations_activitie { get; set; }
    }

    /// <summary>
    /// Every count is a nullable decimal, so a count can be missing or fractional; no field is
    /// computed as the sum of others.
    /// </summary>
    public class overall_operating_results
    {
        public decimal? quantity { get; set; }
        public decimal? participants_quantity { get; set; }
        public decimal? participants_university { get; set; }
        public decimal? board { get; set; }
        public decimal? lecturer { get; set; }
        public decimal? participants { get; set; }
        public decimal? executive_1 { get; set; }
        public decimal? teacher_1 { get; set; }
        public decimal? student_1 { get; set; }
        public decimal? support_personnel_1 { get; set; }
        public decimal? government_officer { get; set; }
        public decimal? university_staff { get; set; }
        public decimal? government_employee { get; set; }
        public decimal? temporary_employee { get; set; }
        public decimal? external_participants { get; set; }
        public decimal? external_lecturer { get; set; }
        public decimal? external_participants2 { get; set; }
        public decimal? executive_2 { get; set; }
        public decimal? teacher_2 { get; set; }
        public decimal? student_2 { get; set; }
        public decimal? personnel_2 { get; set; }
        public decimal? activity { get; set; }
    }
    /// <summary>
    /// A topic with a list of labelled percentages; nothing checks that the percentages fall in a
    /// range or add up to any total.
    /// </summary>
    public class qualitatives
    {
        public string topic { get; set; }
        public List<data_lists> data { get; set; }
    }
    public class data_lists
    {
        public string list { get; set; }
        public decimal? percentage { get; set; }
    }

    /// <summary>
    /// Wraps a single nullable percentage, so a time list is just a sequence of these values.
    /// </summary>
    public class times
    {
        public decimal? percentage { get; set; }
    }

    /// <summary>
    /// Plan and result targets are nullable decimals and are not compared here; remark carries any
    /// free-text note.
    /// </summary>
    public class indicators_project_objectives
    {
        public string kpi { get; set; }
        public decimal? target_value_plan { get; set; }
        public decimal? target_value_result { get; set; }
        public string remark { get; set; }
    }

    public class twenty_four_tables
    {
        /// <summary>
        /// topic_type is a nullable integer tag that no class here interprets; amount_1 and
        /// amount_2 are stored values, not computed.
        /// </summary>
        public int? topic_type { get; set; }
        public string topic { get; set; }
        public decimal? amount_1 { get; set; }
        public decimal? amount_2 { get; set; }
    }
}
