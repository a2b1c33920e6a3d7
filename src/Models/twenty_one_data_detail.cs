/*
 * Plain row classes, mostly of string fields, for the sections named twenty_one through
 * twenty_fifth. twenty_four_data and twenty_fifth_data each nest a list of detail rows, and
 * twenty_fifth_data keeps some values in both list and single-string form. Nothing here converts,
 * validates or keeps those forms in step.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
   /// <summary>
   /// This is a wider relative of sixteen_data, adding text9 to text13, budget_unit_name_th, range,
   /// day, percentage3, acquired_knowledge, detail, and four targets and four results. Dates and
   /// percentages are strings, and only expenses is decimal?.
   /// </summary>
   public class twenty_one_data_detail
    {
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string text6 { get; set; }
        public string text7 { get; set; }
        public string text8 { get; set; }
        public string text9 { get; set; }
        public string text10 { get; set; }
        public string text11 { get; set; }
        public string text12 { get; set; }
        public string text13 { get; set; }
        public string bath { get; set; }
        public string nuai_nap { get; set; }
        public string khrang1 { get; set; }
        public string khrang2 { get; set; }
        public string khrang3 { get; set; }
        public string rueang { get; set; }
        public string clause1 { get; set; }
        public string budget_unit_name_th { get; set; }
        public string count_quantitative { get; set; }
        public string count_unit { get; set; }
        public string count_project { get; set; }
        public string count_training { get; set; }
        public string count_knowledge { get; set; }
        public string clause2 { get; set; }
        public string project_start_date { get; set; }
        public string project_end_date { get; set; }
        public string range { get; set; }
        public string percentage_finish { get; set; }
        public string day { get; set; }
        public string clause3 { get; set; }
        public string percentage1 { get; set; }
        public string percentage2 { get; set; }
        public string percentage3 { get; set; }
        public string acquired_knowledge { get; set; }
        public string detail { get; set; }
        public string clause4 { get; set; }
        public decimal? expenses { get; set; }
        public string target_1 { get; set; }
        public string target_2 { get; set; }
        public string target_3 { get; set; }
        public string target_4 { get; set; }
        public string results_1 { get; set; }
        public string results_2 { get; set; }
        public string results_3 { get; set; }
        public string results_4 { get; set; }
    }
    /// <summary>
    /// twenty_two_data and twenty_three_data have the same single list string but are separate
    /// types, so one can change without the other.
    /// </summary>
    public class twenty_two_data
    {
        public string list { get; set; }
    }
    public class twenty_three_data
    {
        public string list { get; set; }
    }
    /// <summary>
    /// One activity label sits over a list of twenty_four_data_detail contact rows, and that list
    /// is null until set.
    /// </summary>
    public class twenty_four_data
    {
        public string activity { get; set; }
        public List<twenty_four_data_detail> twenty_fours { get; set; }
    }
    public class twenty_four_data_detail
    {
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string text6 { get; set; }
        public string responsible_person { get; set; }
        public string agency { get; set; }
        public string area { get; set; }
        public string telephone_number { get; set; }
        public string mobile_number { get; set; }
        public string email { get; set; }
    }
    public class twenty_fifth_data
    {
        /// <summary>
        /// activity and location exist both as List&lt;string&gt; and as the single strings
        /// activitys and locations. Nothing joins a list into its string or splits the string back,
        /// so code may need to fill or read both.
        /// </summary>
        public List<string> activity { get; set; }
        public string activitys { get; set; }
        public string activity_display_name { get; set; }
        public string dates { get; set; }
        public List<string> location { get; set; }
        public string locations { get; set; }
        public List<twenty_fifth_data_details> twenty_fifth_data_detail { get; set; }
    }
    /// <summary>
    /// These are the same four fields as twentieths_datas_details, plus in_out.
    /// </summary>
    public class twenty_fifth_data_details
    {
        public string dates { get; set; }
        public string times { get; set; }
        public string detail { get; set; }
        public string lecturer { get; set; }
        public string in_out { get; set; }
    }
}
