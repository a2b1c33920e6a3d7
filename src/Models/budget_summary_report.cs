/*
 * Models a budget summary report as one root object with a summary table, budget figures and a run
 * of sections, each made of a year string, a budget amount and a list of typed rows. Most row
 * types follow one pattern: a color, a list label, an amount and a child list of the next level,
 * ending in a leaf type with units, amounts and a remark. No list property is initialised, so each
 * is null on a new object, and every scalar can be null as well. Nothing here sums child amounts
 * into a parent, so each total holds only what the caller assigns.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    /// <summary>
    /// budget_1 to budget_5, total_budget and product repeat the fields of
    /// budget_summary_report_detail, one set on the root and one per summary row; nothing here
    /// derives total_budget from the five.
    /// </summary>
    public class budget_summary_report
    {
        public string budget_year { get; set; }
        public string agency_name_th { get; set; }

        /// <summary>
        /// Null until assigned, so iterate it only after a null check or with summary ?? new
        /// List&lt;budget_summary_report_detail&gt;().
        /// </summary>
        public List<budget_summary_report_detail> summary { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? total_budget { get; set; }

        public string product { get; set; }

        public string set_request_year { get; set; }
        public List<group_headers2> group_header { get; set; }

        public string durable_articles_year { get; set; }
        public decimal? durable_articles_budget { get; set; }
        /// <summary>
        /// Root of a five-level chain: durable_articles_detail, then durable_articles_detail1, 2
        /// and 3, each with its own color, label and total, ending in durable_articles_detail4
        /// items.
        /// </summary>
        public List<durable_articles_detail> durable_articles_1 { get; set; }
        /// <summary>
        /// list and total_amount sit directly on the root beside the section lists, and the code
        /// ties them to no single section.
        /// </summary>
        public string list { get; set; }
        public decimal? total_amount { get; set; }

        public string building_year { get; set; }
        public decimal? building_budget { get; set; }
        
        /// <summary>
        /// Root of a building chain three levels deep whose last level splits into three lists; see
        /// building_headers3.
        /// </summary>
        public List<building_headers> building_1 { get; set; }
        /// <summary>
        /// list1 and total_amount1 are a second label and amount pair on the root, separate from
        /// list and total_amount above.
        /// </summary>
        public string list1 { get; set; }
        public decimal? total_amount1 { get; set; }

        public string research_support_year { get; set; }
        public decimal? research_support_budget { get; set; }
        /// <summary>
        /// Its rows use operating_expenses_details, whose line items are in research_support_2.
        /// </summary>
        public List<operating_expenses_details> research_support_1 { get; set; }

        public string subsidy_service_year { get; set; }
        public decimal? subsidy_service_budget { get; set; }
        /// <summary>
        /// Rows here carry seven amount columns, amount_1 to amount_7, instead of one total_amount.
        /// </summary>
        public List<subsidy_service_headers_detail> subsidy_service_1 { get; set; }

        public string subsidy_science_year { get; set; }
        public decimal? subsidy_science_budget { get; set; }
        public List<subsidy_science_details> subsidy_science_1 { get; set; }

        public string subsidy_society_year { get; set; }
        public decimal? subsidy_society_budget { get; set; }
        public List<subsidy_society_details> subsidy_society_1 { get; set; }

        public string subsidy_arts_culture_year { get; set; }
        public decimal? subsidy_arts_culture_budget { get; set; }
        /// <summary>
        /// Rows carry six amount columns, one fewer than the subsidy_service rows.
        /// </summary>
        public List<subsidy_arts_culture_detail> subsidy_arts_culture_1 { get; set; }

        public string thailand_year { get; set; }
        public decimal? thailand_budget { get; set; }
        public List<thailand_details> thailand_1 { get; set; }

        public string subsidy_budget_project_year { get; set; }
        public decimal? subsidy_budget_project_budget { get; set; }
        /// <summary>
        /// Rows carry five amounts plus total_amount and remark, on both the row and its children.
        /// </summary>
        public List<subsidy_budget_details> subsidy_budget_project_1 { get; set; }

        public string integrated_plan_year { get; set; }
        public decimal? integrated_plan_budget { get; set; }
        public List<integrated_plan_details> integrated_plan_1 { get; set; }

        public string strategic_plan_year { get; set; }
        public decimal? strategic_plan_budget { get; set; }
        /// <summary>
        /// strategic_plan_details reuses integrated_plan_detail2 for its children, so any change to
        /// that type changes both sections.
        /// </summary>
        public List<strategic_plan_details> strategic_plan_1 { get; set; }
    }

    /// <summary>
    /// Top of the expenditure proposal chain: group_headers2 holds expenditure_budget_proposal2
    /// headers, each header holds expenditure_budget_proposals2 lines, and each line may hold
    /// expenditure_budget_proposals3 sub-lines.
    /// </summary>
    public class group_headers2
    {
        public string list_1 { get; set; }
        public string list_2 { get; set; }
        /// <summary>
        /// Row numbers are strings, so ordering by rowno compares characters and "10" sorts before
        /// "2".
        /// </summary>
        public string rowno { get; set; }
        public string list_3 { get; set; }
        public decimal? budget_amount { get; set; }
        /// <summary>
        /// Two totals kept beside budget_amount; nothing here sets them or checks them against the
        /// header amounts.
        /// </summary>
        public decimal? total_amount_1 { get; set; }
        public decimal? total_amount_2 { get; set; }
        public List<expenditure_budget_proposal2> header { get; set; }
    }

    public class expenditure_budget_proposal2
    {
        public string rowno { get; set; }
        public string header { get; set; }
        public decimal? budget_amount { get; set; }
        public List<expenditure_budget_proposals2> data_proposals { get; set; }
    }

    public class expenditure_budget_proposals2
    {
        public string list { get; set; }
        /// <summary>
        /// Each factor (target group, time, budget, quantity) is a separate count and unit pair,
        /// and budget_amount is stored on its own; nothing here multiplies the counts into it.
        /// </summary>
        public decimal? target_group_count { get; set; }
        public string target_group_unit { get; set; }
        public decimal? time_count { get; set; }
        public string time_unit { get; set; }
        public decimal? budget_count { get; set; }
        public string budget_unit { get; set; }
        public decimal? quantity { get; set; }
        public string quantity_unit { get; set; }
        public decimal? budget_amount { get; set; }
        public List<expenditure_budget_proposals3> data_sub_proposals { get; set; }
    }

    /// <summary>
    /// Same fields as expenditure_budget_proposals2 but with no child list, so the nesting stops at
    /// this level.
    /// </summary>
    public class expenditure_budget_proposals3
    {
        public string list { get; set; }
        public decimal? target_group_count { get; set; }
        public string target_group_unit { get; set; }
        public decimal? time_count { get; set; }
        public string time_unit { get; set; }
        public decimal? budget_count { get; set; }
        public string budget_unit { get; set; }
        public decimal? quantity { get; set; }
        public string quantity_unit { get; set; }
        public decimal? budget_amount { get; set; }
    }

    public class budget_summary_report_detail
    {
        public string product { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? total_budget { get; set; }
    }

    /// <summary>
    /// Two-level section row: the label and total are here, the line items are in
    /// research_support_2.
    /// </summary>
    public class operating_expenses_details
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<operating_expenses_details2> research_support_2 { get; set; }
    }

    public class operating_expenses_details2
    {
        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public string remark { get; set; }
    }

    public class subsidy_science_details
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<subsidy_science_details2> subsidy_science_2 { get; set; }
    }

    /// <summary>
    /// Leaf line where unit_amount is a decimal?, unlike the string unit_amount on
    /// durable_articles_detail4 and data_3_details.
    /// </summary>
    public class subsidy_science_details2
    {
        public string list { get; set; }

        public string unit { get; set; }

        public decimal? unit_amount { get; set; }

        public decimal? total_amount { get; set; }

        public string remark { get; set; }
    }

    public class subsidy_society_details
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<subsidy_society_details2> subsidy_society_2 { get; set; }
    }

    /// <summary>
    /// This leaf has a color field, as data_3_details and subsidy_service_headers_detail2 do, while
    /// thailand_detail2 and integrated_plan_detail2 have none.
    /// </summary>
    public class subsidy_society_details2
    {
        public int? color { get; set; }

        public string list { get; set; }

        public string unit { get; set; }

        public decimal? unit_amount { get; set; }

        public decimal? total_amount { get; set; }

        public string remark { get; set; }
    }

    /// <summary>
    /// First level of the durable-articles chain; the next three levels repeat color, list and
    /// total_amount, with child lists named durable_articles_2, durable_articles_3,
    /// durable_articles_4 and then durable_articles_detail.
    /// </summary>
    public class durable_articles_detail
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<durable_articles_detail1> durable_articles_2 { get; set; }
    }

    public class durable_articles_detail1
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<durable_articles_detail2> durable_articles_3 { get; set; }
    }

    public class durable_articles_detail2
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<durable_articles_detail3> durable_articles_4 { get; set; }
    }

    public class durable_articles_detail3
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<durable_articles_detail4> durable_articles_detail { get; set; }
    }

    /// <summary>
    /// Leaf item where unit_amount is a string while unit_price, total_amount and budget are
    /// decimal?, so an amount from quantity and price needs unit_amount parsed first:
    /// decimal.TryParse on "4" gives 4, and 4 times a unit_price of 2500 is 10000; nothing here
    /// does that math or fills total_amount.
    /// </summary>
    public class durable_articles_detail4
    {
        public string list { get; set; }

        public string unit { get; set; }

        public string unit_amount { get; set; }

        public decimal? unit_price { get; set; }

        public decimal? total_amount { get; set; }

        public decimal? budget { get; set; }

        public string company { get; set; }

        public string in_country { get; set; }

        public string out_country { get; set; }

        public string type_1 { get; set; }

        public string type_2 { get; set; }

        public string type_3 { get; set; }

        public string remark { get; set; }
    }

    public class building_headers
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<building_headers2> building_2 { get; set; }
    }

    public class building_headers2
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<building_headers3> building_3 { get; set; }
    }

    /// <summary>
    /// Third building level, where the tree splits in three: data_1 and data_2 both use
    /// data_1_details as their item type, while data_3 uses the wider data_3_details.
    /// </summary>
    public class building_headers3
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<building_headers4_detail1> data_1 { get; set; }
        public List<building_headers4_detail2> data_2 { get; set; }
        public List<building_headers4_detail3> data_3 { get; set; }
    }

    public class building_headers4_detail1
    {
        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<data_1_details> data_1_detail { get; set; }
    }

    /// <summary>
    /// Shared by building_headers4_detail1.data_1_detail and
    /// building_headers4_detail2.data_2_detail, so a change here affects both lists.
    /// </summary>
    public class data_1_details
    {
        public string rowno { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }
    }

    public class building_headers4_detail2
    {
        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<data_1_details> data_2_detail { get; set; }
    }

    public class building_headers4_detail3
    {
        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<data_3_details> data_3_detail { get; set; }
    }

    /// <summary>
    /// Building leaf item: as in durable_articles_detail4, unit_amount is a string and unit_price a
    /// decimal?, and boq and pic are plain strings with no format enforced here.
    /// </summary>
    public class data_3_details
    {
        public int? color { get; set; }

        public string rowno { get; set; }

        public string list { get; set; }

        public string unit { get; set; }

        public string unit_amount { get; set; }

        public decimal? unit_price { get; set; }

        public decimal? total_amount { get; set; }

        public string boq { get; set; }

        public string pic { get; set; }

        public string remark { get; set; }
    }

    /// <summary>
    /// A section row and its child rows share the same seven amount columns, so a row can hold its
    /// own figures next to those of its children; nothing here adds the children up.
    /// </summary>
    public class subsidy_service_headers_detail
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? amount_1 { get; set; }

        public decimal? amount_2 { get; set; }

        public decimal? amount_3 { get; set; }

        public decimal? amount_4 { get; set; }

        public decimal? amount_5 { get; set; }

        public decimal? amount_6 { get; set; }

        public decimal? amount_7 { get; set; }

        public List<subsidy_service_headers_detail2> subsidy_service_2 { get; set; }
    }

    public class subsidy_service_headers_detail2
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? amount_1 { get; set; }

        public decimal? amount_2 { get; set; }

        public decimal? amount_3 { get; set; }

        public decimal? amount_4 { get; set; }

        public decimal? amount_5 { get; set; }

        public decimal? amount_6 { get; set; }

        public decimal? amount_7 { get; set; }

        public string remark { get; set; }
    }

    /// <summary>
    /// Same layout with six amounts; the child type drops color and adds remark.
    /// </summary>
    public class subsidy_arts_culture_detail
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? amount_1 { get; set; }

        public decimal? amount_2 { get; set; }

        public decimal? amount_3 { get; set; }

        public decimal? amount_4 { get; set; }

        public decimal? amount_5 { get; set; }

        public decimal? amount_6 { get; set; }

        public List<subsidy_arts_culture_detail2> subsidy_arts_culture_2 { get; set; }
    }

    public class subsidy_arts_culture_detail2
    {
        public string list { get; set; }

        public decimal? amount_1 { get; set; }

        public decimal? amount_2 { get; set; }

        public decimal? amount_3 { get; set; }

        public decimal? amount_4 { get; set; }

        public decimal? amount_5 { get; set; }

        public decimal? amount_6 { get; set; }

        public string remark { get; set; }
    }

    /// <summary>
    /// Two-level section: a label and total_amount per row, with line items that carry unit,
    /// unit_amount and total_amount in thailand_2.
    /// </summary>
    public class thailand_details
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<thailand_detail2> thailand_2 { get; set; }
    }

    public class thailand_detail2
    {
        public string list { get; set; }

        public string unit { get; set; }

        public decimal? unit_amount { get; set; }

        public decimal? total_amount { get; set; }

        public string remark { get; set; }
    }

    /// <summary>
    /// The only parent row type here that carries a remark of its own, next to the remark on each
    /// child.
    /// </summary>
    public class subsidy_budget_details
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? amount_1 { get; set; }

        public decimal? amount_2 { get; set; }

        public decimal? amount_3 { get; set; }

        public decimal? amount_4 { get; set; }

        public decimal? amount_5 { get; set; }

        public decimal? total_amount { get; set; }

        public string remark { get; set; }

        public List<subsidy_budget_details2> subsidy_budget_project_2 { get; set; }
    }

    public class subsidy_budget_details2
    {
        public string list { get; set; }

        public decimal? amount_1 { get; set; }

        public decimal? amount_2 { get; set; }

        public decimal? amount_3 { get; set; }

        public decimal? amount_4 { get; set; }

        public decimal? amount_5 { get; set; }

        public decimal? total_amount { get; set; }

        public string remark { get; set; }
    }

    public class integrated_plan_details
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<integrated_plan_detail2> integrated_plan_2 { get; set; }
    }

    public class integrated_plan_detail2
    {
        public string list { get; set; }

        public string unit { get; set; }

        public decimal? unit_amount { get; set; }

        public decimal? total_amount { get; set; }

        public string remark { get; set; }
    }

    /// <summary>
    /// Shares integrated_plan_detail2 as its child type with integrated_plan_details; here the
    /// child list is named strategic_plan_2.
    /// </summary>
    public class strategic_plan_details
    {
        public int? color { get; set; }

        public string list { get; set; }

        public decimal? total_amount { get; set; }

        public List<integrated_plan_detail2> strategic_plan_2 { get; set; }
    }
}
