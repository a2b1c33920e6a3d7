/*
 * Models a project rationale document as one root object whose sections are named by ordinals,
 * mostly sixth through twenty-fifth, and hold either text or lists of row types. Several sections
 * nest deeply, most of all the nineteenth budget section, which runs from the root to
 * nineteenth_data, then to per-activity headers, then to separate compensation, expense and
 * material lists, each with its own row type. Every list property starts null and every number is
 * nullable, so builders must create each list and readers must guard for null at each level. No
 * totals are computed; figures at each level are stored independently.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class project_principle_rationale
    {
        public string budget_year_name_th { get; set; }

        public string responsible_person { get; set; }

        public string area { get; set; }

        public string faculty { get; set; }

        public string product { get; set; }

        public string side { get; set; }

        public string project { get; set; }

        public string login_name { get; set; }

        /// <summary>
        /// A list of single-field wrapper objects rather than plain strings, so each entry is
        /// reached through its own activity property.
        /// </summary>
        public List<activity_data> activity { get; set; }

        public string together_with { get; set; }

        public string strategic_plan { get; set; }

        /// <summary>
        /// The same project_activity_styles type also backs nineteenth_style, so any change to its
        /// shape affects both lists.
        /// </summary>
        public List<project_activity_styles> project_activity_style { get; set; }

        public string target_second { get; set; }

        public string subject_second { get; set; }

        public string country_reform_plan { get; set; }

        public string target_third { get; set; }

        public string subject_third { get; set; }

        public string pin { get; set; }

        public string target_fourth { get; set; }

        public string pin_fourth { get; set; }

        public string principles_reasons { get; set; }
        /// <summary>
        /// Each objective is its own wrapper object in the list; the order of the list is the only
        /// ordering kept.
        /// </summary>
        public List<sixth_data> sixth { get; set; }

        public string identity1 { get; set; }

        public string identity2 { get; set; }

        public string description1 { get; set; }

        public string description2 { get; set; }

        public List<eighth_data> eighth { get; set; }
        public List<ninth_data> ninth { get; set; }

        /// <summary>
        /// Two separate text fields rather than a list, so at most two explanations fit.
        /// </summary>
        public string explain_consistency1 { get; set; }
        public string explain_consistency2 { get; set; }
        public List<tenth_data> tenth { get; set; }

        public string subject_eleventh { get; set; }

        public string subject_twelfth { get; set; }

        public string strategic_issues_thirteenth { get; set; }

        public string subject_thirteenth { get; set; }

        public string strategy_thirteenth { get; set; }

        /// <summary>
        /// Two nullable amounts stored apart from every budget list; nothing here adds them into
        /// budget_amount or the nineteenth totals.
        /// </summary>
        public decimal? durable_articles { get; set; }
        public decimal? land_building { get; set; }
        public List<fourteenth_data> fourteenth { get; set; }
        public List<fifteenth_data> fifteenth { get; set; }
        public string text1 { get; set; }

        public string text2 { get; set; }

        public string operational_activitie { get; set; }

        public string evaluation { get; set; }

        /// <summary>
        /// sixteenth holds activity names, while sixteenths holds the detailed tables; the two
        /// lists are independent and not kept aligned by index here.
        /// </summary>
        public List<sixteenth_data> sixteenth { get; set; }

        public List<sixteenth_data_detail> sixteenths { get; set; }

        public List<seventeenth_data> seventeenth { get; set; }

        /// <summary>
        /// A nullable int here, while eighteenth_data_detail.count_day is a string, so moving a
        /// value between the two needs a conversion.
        /// </summary>
        public int? count_day { get; set; }

        public string text3 { get; set; }

        public List<eighteenth_data> eighteenth { get; set; }

        public List<nineteenth_data> nineteenth { get; set; }
        public List<nineteenth_data1> nineteenth1 { get; set; }
        /// <summary>
        /// eighteenth_thai and nineteenth_thai share the eighteenths_datas element type, so a
        /// change to that type affects both.
        /// </summary>
        public List<seventeenth_datas> seventeenth_thai { get; set; }
        public List<eighteenths_datas> eighteenth_thai { get; set; }
        public List<eighteenths_datas> nineteenth_thai { get; set; }
        public List<project_activity_styles> nineteenth_style { get; set; }
        /// <summary>
        /// A root-level amount separate from each nineteenth_data_headers.budget_amount; nothing
        /// here makes it equal their sum.
        /// </summary>
        public decimal? budget_amount { get; set; }

        public List<twentieth_data> twentieth { get; set; }

        public List<twenty_one_data> twenty_one { get; set; }

        public string text4 { get; set; }

        public string text5 { get; set; }

        public string text6 { get; set; }

        public string activity_description { get; set; }

        public List<twenty_two_data> twenty_two { get; set; }

        public List<twenty_three_data> twenty_three { get; set; }

        public List<twenty_four_data> twenty_four { get; set; }

        public List<twenty_fifth_data> twenty_fifth { get; set; }

        /// <summary>
        /// Three separate strings rather than a list, so at most three values can be kept.
        /// </summary>
        public string url_file1 { get; set; }
        public string url_file2 { get; set; }
        public string url_file3 { get; set; }
    }

    public class activity_data
    {
        public string activity { get; set; }
    }

    public class project_activity_styles
    {
        public string style { get; set; }
    }

    public class sixth_data
    {
        public string objective { get; set; }
    }

    public class eighth_data
    {
        public string strategic_issues { get; set; }
        public string measure { get; set; }
    }

    /// <summary>
    /// A clause with its own list of detail entries, each wrapped in ninth_data_detail.
    /// </summary>
    public class ninth_data
    {
        public string clause { get; set; }
        public List<ninth_data_detail> ninths { get; set; }
    }

    public class ninth_data_detail
    {
        public string detail { get; set; }
    }

    public class tenth_data
    {
        public string target { get; set; }
    }
    /// <summary>
    /// One row of a three-column table of level, component and indicator, all free text.
    /// </summary>
    public class fourteenth_data
    {
        public string level { get; set; }
        public string component { get; set; }
        public string indicator { get; set; }
    }

    public class fifteenth_data
    {
        public string activity { get; set; }
    }

    public class sixteenth_data
    {
        public string activity { get; set; }
    }

    /// <summary>
    /// Per-activity table: four named total columns sit beside a list of target-group rows that
    /// carry the same four columns, and the totals are stored rather than summed from sixteenths2.
    /// </summary>
    public class sixteenth_data_detail
    {
        public string activity_table { get; set; }
        public string budget_unit_name_th { get; set; }
        /// <summary>
        /// Counts are nullable ints, while the column values below are nullable decimals.
        /// </summary>
        public int? total_target { get; set; }
        public int? total_board { get; set; }
        public int? count_activity { get; set; }
        public decimal? salaya_total { get; set; }
        public decimal? bophitphimuk_total { get; set; }
        public decimal? pohchang_total { get; set; }
        public decimal? klai_kangwon_total { get; set; }
        public List<sixteenth_data_details> sixteenths2 { get; set; }
    }

    public class sixteenth_data_details
    {
        public string target_group { get; set; }
        public decimal? salaya { get; set; }
        public decimal? bophitphimuk { get; set; }
        public decimal? pohchang { get; set; }
        public decimal? klai_kangwon { get; set; }
    }

    /// <summary>
    /// Nests three levels: activity, then its time entries, then detail rows of location texts.
    /// </summary>
    public class seventeenth_data
    {
        public string activity { get; set; }

        public List<seventeenth_data_detail> seventeenths { get; set; }
    }

    public class seventeenth_data_detail
    {
        public string the_time { get; set; }

        public List<seventeenth_data_details> seventeenths2 { get; set; }
    }

    /// <summary>
    /// Two parallel sets of internal or external, area and location texts, numbered 1 and 2, plus
    /// two free texts; nothing requires the second set to be filled.
    /// </summary>
    public class seventeenth_data_details
    {
        public string internal_external1 { get; set; }

        public string area_province1 { get; set; }

        public string location1 { get; set; }

        public string internal_external2 { get; set; }

        public string area_province2 { get; set; }

        public string location2 { get; set; }

        public string text1 { get; set; }

        public string text2 { get; set; }
    }

    /// <summary>
    /// An activity with a list of time entries, each holding its own dates and day count.
    /// </summary>
    public class eighteenth_data
    {
        public string activity { get; set; }
        public List<eighteenth_data_detail> eighteenths { get; set; }
    }

    /// <summary>
    /// All four fields are strings, so dates and the day count keep whatever format the caller
    /// gives and are not checked against each other.
    /// </summary>
    public class eighteenth_data_detail
    {
        public string the_time { get; set; }
        public string count_day { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
    }

    /// <summary>
    /// Holds the same three texts and three totals as nineteenth_data, without the budget breakdown
    /// or the per-activity headers.
    /// </summary>
    public class nineteenth_data1
    {
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public decimal? total_compensation { get; set; }
        public decimal? total_expenses { get; set; }
        public decimal? total_material { get; set; }
    }

    /// <summary>
    /// budget_total_amount, compensation, expenses and material sit beside the total_ fields; no
    /// rule here ties any of them together.
    /// </summary>
    public class nineteenth_data
    {
        public decimal? budget_total_amount { get; set; }
        public decimal? compensation { get; set; }
        public decimal? expenses { get; set; }
        public decimal? material { get; set; }
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public decimal? total_compensation { get; set; }
        public decimal? total_expenses { get; set; }
        public decimal? total_material { get; set; }
        public List<nineteenth_data_headers> nineteenth_data_header { get; set; }
    }


    /// <summary>
    /// One activity's budget block, in which compensation, expenses and material each use a
    /// different row type.
    /// </summary>
    public class nineteenth_data_headers
    {
        public string text4 { get; set; }
        public decimal? budget_amount { get; set; }
        public string activity { get; set; }
        public List<nineteenth_data_detail> nineteenths_compensation { get; set; }
        public List<nineteenth_data_detail2> nineteenths_expenses { get; set; }
        public List<nineteenth_data_detail3> nineteenths_material { get; set; }
    }
    public class nineteenth_data_detail
    {
        public string header_name { get; set; }
        public List<nineteenth_data_details> nineteenths2_compensation { get; set; }
    }

    /// <summary>
    /// Compensation row: hour, amount and count_person are stored next to total_amount, which is
    /// not computed from them here.
    /// </summary>
    public class nineteenth_data_details
    {
        public string name { get; set; }
        public decimal? hour { get; set; }
        public decimal? amount { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }
    /// <summary>
    /// Four header names sit beside four expense lists, matched only by their numbers; the first
    /// list uses the row type without a day field, and lists 2 to 4 share the type that adds day.
    /// </summary>
    public class nineteenth_data_detail2
    {
        public string header_name1 { get; set; }
        public string header_name2 { get; set; }
        public string header_name3 { get; set; }
        public string header_name4 { get; set; }
        public List<nineteenth2_data_details> nineteenths_expenses1 { get; set; }
        public List<nineteenth2_data_details2> nineteenths_expenses2 { get; set; }
        public List<nineteenth2_data_details2> nineteenths_expenses3 { get; set; }
        public List<nineteenth2_data_details2> nineteenths_expenses4 { get; set; }
    }

    public class nineteenth2_data_details
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }

    }

    public class nineteenth2_data_details2
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? day { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }

    /// <summary>
    /// Material row with unit, quantity and unit price; total_amount is stored, not derived from
    /// them.
    /// </summary>
    public class nineteenth_data_detail3
    {
        public string name { get; set; }
        public string unit { get; set; }
        public decimal? amount { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? total_amount { get; set; }
    }

    /// <summary>
    /// Twelve month columns as strings, so each cell holds whatever text the caller puts there, and
    /// nothing limits the cells to a fixed set of values.
    /// </summary>
    public class twentieth_data
    {
        public string action_plan { get; set; }

        public string month_1 { get; set; }

        public string month_2 { get; set; }

        public string month_3 { get; set; }

        public string month_4 { get; set; }

        public string month_5 { get; set; }

        public string month_6 { get; set; }

        public string month_7 { get; set; }

        public string month_8 { get; set; }

        public string month_9 { get; set; }

        public string month_10 { get; set; }

        public string month_11 { get; set; }

        public string month_12 { get; set; }
    }

    /// <summary>
    /// An activity with a remark and its own list of twenty_ones detail rows.
    /// </summary>
    public class twenty_one_data
    {
        public string activity { get; set; }

        public string remark { get; set; }

        public List<twenty_one_data_detail> twenty_ones { get; set; }
    }
}
