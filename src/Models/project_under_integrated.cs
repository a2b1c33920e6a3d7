/*
 * Plain data classes for one integrated project record. project_under_integrated is the root, and
 * its numbered sections hold lists of row classes, some of which nest a second list
 * (tenth2_datas_detail holds tenth2_datas_details, and thirteen_data holds thirteen_data_detail).
 * Totals and per-row amounts are separate settable decimal? properties with no code linking them,
 * so any sum has to be computed and written by the caller. tenths_datas is shared with
 * project_request_thai, and thirteenth_data comes from that file.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class project_under_integrated
    {
        public string budget_year { get; set; }
        public string area { get; set; }
        public string faculty { get; set; }
        public string ministry { get; set; }
        public string project_name { get; set; }
        /// <summary>
        /// Each two_data row is one contact entry with name, agency, position and phone, fax and
        /// email strings. None of these values is validated.
        /// </summary>
        public List<two_data> two { get; set; }
        public string product { get; set; }
        public string side { get; set; }
        public string project_status { get; set; }
        public string subplot { get; set; }
        public string target_subplot { get; set; }
        public string kpi_subplot { get; set; }
        public string consistency { get; set; }
        public string kpi_five { get; set; }
        public string development_milestones { get; set; }
        public string country_reform { get; set; }
        public string kpi_six { get; set; }
        public string point { get; set; }
        public string kpi_plan { get; set; }
        public string operational_guidelines { get; set; }
        public string operational_kpi { get; set; }
        public string principles_reasons { get; set; }
        public string objective { get; set; }
        /// <summary>
        /// This is an int?, while project_request_thai keeps count_activity as a string, so mapping
        /// between the two needs a parse and a null check.
        /// </summary>
        public int? count_activity { get; set; }
        public List<tenths_datas> tenth { get; set; }
        /// <summary>
        /// tenth holds plain activity rows, while tenths holds per-activity tables with four area
        /// columns and their totals.
        /// </summary>
        public List<tenth2_datas_detail> tenths { get; set; }
        public List<operating_activities> operating_activitie { get; set; }
        public string output { get; set; }
        public List<output_datas> output_data { get; set; }
        public string outcome { get; set; }
        public string impact { get; set; }
        public List<thirteen_data> thirteen { get; set; }
        public List<fourteen_data> fourteen { get; set; }
        /// <summary>
        /// total_budget is not derived from budget and out_budget: budget 800 and out_budget 200
        /// leave total_budget unset unless the caller writes 1000.
        /// </summary>
        public decimal? total_budget { get; set; }
        public decimal? budget { get; set; }
        public decimal? out_budget { get; set; }
        public string money_source { get; set; }
        public List<fifteen_datas> fifteen { get; set; }
        public string budget_year_sixteen { get; set; }
        public List<sixteen_datas> sixteen { get; set; }
        public decimal? operating_budget { get; set; }
        public decimal? investment_budget { get; set; }
        public decimal? other_budget { get; set; }
        public decimal? subsidy_budget { get; set; }
        /// <summary>
        /// The same holds for total_budget_all and the four budget kinds above it, since nothing
        /// sums them. A + chain over these decimal? values yields null if any one of them is null.
        /// </summary>
        public decimal? total_budget_all { get; set; }
        public List<thirteenth_data> thirteenth { get; set; }
        public decimal? durable_articles { get; set; }
        public decimal? land_building { get; set; }
        public string url_file1 { get; set; }
        public string url_file2 { get; set; }
        public string other { get; set; }
        public decimal? others_budget { get; set; }
        public string expected_results { get; set; }
        public string bad_result { get; set; }
        public string way { get; set; }
        public string tool { get; set; }
        public string period { get; set; }
        public string project_achieved { get; set; }
    }
    public class two_data
    {
        public string text { get; set; }
        public string display_name { get; set; }
        public string agency { get; set; }
        public string telephone_number { get; set; }
        public string position { get; set; }
        public string mobile_number { get; set; }
        public string fax { get; set; }
        public string email { get; set; }
    }
    public class tenths_datas
    {
        public string activity { get; set; }
    }
    public class tenth2_datas_detail
    {
        public string activity_table { get; set; }
        public List<tenth2_datas_details> tenths2 { get; set; }
        /// <summary>
        /// The four *_total fields are stored, not computed from tenths2. For rows with salaya 10
        /// and null, tenths2.Sum(r =&gt; r.salaya) gives 10 because Enumerable.Sum skips nulls,
        /// while 10 + null gives null.
        /// </summary>
        public decimal? salaya_total { get; set; }
        public decimal? bophitphimuk_total { get; set; }
        public decimal? pohchang_total { get; set; }
        public decimal? klai_kangwon_total { get; set; }
    }
    public class tenth2_datas_details
    {
        public string target_group { get; set; }
        public decimal? salaya { get; set; }
        public decimal? bophitphimuk { get; set; }
        public decimal? pohchang { get; set; }
        public decimal? klai_kangwon { get; set; }
    }
    public class operating_activities
    {
        public string activity { get; set; }
    }
    public class output_datas
    {
        public string kpi_name { get; set; }
        public string quantity_kpi { get; set; }
        public string quantity_target { get; set; }
        public string quantity_measure { get; set; }
    }
    /// <summary>
    /// the_time labels one entry, and each thirteen_data_detail row carries two parallel sets of
    /// internal_external, area_province and location strings.
    /// </summary>
    public class thirteen_data
    {
        public string the_time { get; set; }
        public List<thirteen_data_detail> thirteens { get; set; }
    }
    public class thirteen_data_detail
    {
        public string internal_external1 { get; set; }
        public string area_province1 { get; set; }
        public string location1 { get; set; }
        public string internal_external2 { get; set; }
        public string area_province2 { get; set; }
        public string location2 { get; set; }
    }
    /// <summary>
    /// count_day, start_date and end_date are all strings. Nothing checks that the dates parse,
    /// that end_date follows start_date, or that count_day matches the gap between them.
    /// </summary>
    public class fourteen_data
    {
        public string the_time { get; set; }
        public string count_day { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
    }
    public class fifteen_datas
    {
        public string budget_year { get; set; }
        public decimal? budget { get; set; }
        public decimal? out_budget { get; set; }
    }
    /// <summary>
    /// There is one row per step, with four text columns, a target, a place_action and the same
    /// four budget kinds as the root's operating_budget through subsidy_budget. The root values are
    /// not summed from these rows.
    /// </summary>
    public class sixteen_datas
    {
        public string step { get; set; }
        public string one { get; set; }
        public string two { get; set; }
        public string three { get; set; }
        public string four { get; set; }
        public string target { get; set; }
        public string place_action { get; set; }
        public decimal? operating_budget { get; set; }
        public decimal? investment_budget { get; set; }
        public decimal? other_budget { get; set; }
        public decimal? subsidy_budget { get; set; }
    }
}
