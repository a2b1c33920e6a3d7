/*
 * Plain data classes holding one Thai-language project request as a tree. project_request_thai is
 * the root, many of its numbered sections are lists of small row classes, and twentieths_datas
 * nests a further list of twentieths_datas_details. No type has a constructor, initializer or
 * logic, so every list property starts as null and every decimal? starts without a value until a
 * caller or serializer sets it. The root reuses tenths_datas from project_under_integrated.cs, and
 * that file reuses thirteenth_data from here, so changing either shape changes both models.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class project_request_thai
    {
        public string project_name { get; set; }
        public string faculty { get; set; }
        /// <summary>
        /// Two forms of activity sit side by side: this list of activity_data rows and the single
        /// project_activitie string below. Nothing here keeps them in step, so code that reads one
        /// must know which one was filled.
        /// </summary>
        public List<activity_data> activity { get; set; }
        public string project_activitie { get; set; }
        public string principles_reasons { get; set; }
        public string objective { get; set; }
        public List<five_data> five { get; set; }
        public string strategic_issues { get; set; }
        public string subject { get; set; }
        public string strategy { get; set; }
        public string consistency_ministry { get; set; }
        public string consistency_agency { get; set; }
        public List<ninth_data> ninth { get; set; }
        public List<tenths_datas> tenth { get; set; }
        public List<eleventh_data> eleventh { get; set; }
        /// <summary>
        /// This is a string, unlike the int? count_activity in project_under_integrated, so a
        /// non-numeric value is accepted here and any arithmetic needs a parse first.
        /// </summary>
        public string count_activity { get; set; }
        public List<twelfth_data_detail> twelfths { get; set; }
        public List<thirteenth_data> thirteenth { get; set; }
        /// <summary>
        /// These amounts are nullable, and C# lifted operators make durable_articles +
        /// land_building null when either is unset: 5000 + null gives null, so add ?? 0 before
        /// summing.
        /// </summary>
        public decimal? durable_articles { get; set; }
        public decimal? land_building { get; set; }
        /// <summary>
        /// File references are bare strings, and nothing here checks their form.
        /// </summary>
        public string url_file1 { get; set; }
        public string url_file2 { get; set; }
        public List<fourteenths_data_thai> fourteenth { get; set; }
        public decimal? budget_amount { get; set; }
        /// <summary>
        /// Each fifteen_data row pairs one action_plan text with twelve separate month_N string
        /// cells, numbered 1 to 12.
        /// </summary>
        public List<fifteen_data> fifteen { get; set; }
        public List<sixteen_data> sixteen { get; set; }
        public List<seventeenth_datas> seventeenth { get; set; }
        public List<eighteenths_datas> eighteenth { get; set; }
        public List<eighteenths_datas> nineteenth { get; set; }
        public List<twentieths_datas> twentieth { get; set; }
        public string url_file3 { get; set; }
    }
    public class fourteenths_data_thai
    {
        public string list { get; set; }
    }
    public class fifteen_data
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
    /// A flat record whose numeric-looking values, such as percentage_finish, project_start_date
    /// and count_project, are all strings. None of them is parsed or range-checked, and only
    /// expenses is a decimal?.
    /// </summary>
    public class sixteen_data
    {
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string text6 { get; set; }
        public string text7 { get; set; }
        public string text8 { get; set; }
        public string bath { get; set; }
        public string nuai_nap { get; set; }
        public string khrang1 { get; set; }
        public string khrang2 { get; set; }
        public string khrang3 { get; set; }
        public string rueang { get; set; }
        public string activity { get; set; }
        public string clause1 { get; set; }
        public string count_quantitative { get; set; }
        public string count_unit { get; set; }
        public string count_project { get; set; }
        public string count_training { get; set; }
        public string count_knowledge { get; set; }
        public string clause2 { get; set; }
        public string project_start_date { get; set; }
        public string project_end_date { get; set; }
        public string percentage_finish { get; set; }
        public string clause3 { get; set; }
        public string percentage1 { get; set; }
        public string percentage2 { get; set; }
        public string target1 { get; set; }
        public string target2 { get; set; }
        public string target3 { get; set; }
        public string results1 { get; set; }
        public string results2 { get; set; }
        public string results3 { get; set; }
        public string clause4 { get; set; }
        public decimal? expenses { get; set; }
    }
    public class seventeenth_datas
    {
        public string type_project { get; set; }
    }
    public class eighteenths_datas
    {
        public string target { get; set; }
        public string positive { get; set; }
        public string negative { get; set; }
    }
   
    /// <summary>
    /// There is one row per activity, each with its own list of entries in twentieths_data_detail.
    /// A dates field appears on both levels, and nothing copies one into the other.
    /// </summary>
    public class twentieths_datas
    {
        public string activity { get; set; }
        public string activity_display_name { get; set; }
        public string dates { get; set; }
        public string location { get; set; }
        public List<twentieths_datas_details> twentieths_data_detail { get; set; }
    }
    public class twentieths_datas_details
    {
        public string dates { get; set; }
        public string times { get; set; }
        public string detail { get; set; }
        public string lecturer { get; set; }
    }
    /// <summary>
    /// No report reads this section and no model names its fields, so it has no members yet.
    /// </summary>
    public class five_data
    {
    }
    /// <summary>
    /// No report reads this section and no model names its fields, so it has no members yet.
    /// </summary>
    public class eleventh_data
    {
    }
    /// <summary>
    /// No report reads this section and no model names its fields, so it has no members yet.
    /// </summary>
    public class twelfth_data_detail
    {
    }
    /// <summary>
    /// Budget of section 13, one header per activity (thirteenth_data_headers), as nineteenth_data
    /// holds nineteenth_data_headers.
    /// </summary>
    public class thirteenth_data
    {
        /// <summary>
        /// Like every list here, this is null until set, so code that walks the headers must check
        /// for null before iterating.
        /// </summary>
        public List<thirteenth_data_headers> thirteenth_data_header { get; set; }
    }
}
