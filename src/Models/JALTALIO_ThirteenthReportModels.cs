/*
 * Plain data classes that carry report contents, grouped into sections by the banner comments,
 * with no constructors, methods or logic of their own; every member is a public get/set
 * auto-property. Types link into trees through List properties, for example a header that holds
 * detail rows that in turn hold sub-rows, so whatever fills or reads a report walks those lists
 * level by level. Lists and strings have no initializers and start as null, so readers must check
 * a list before iterating it. Numeric values are mostly nullable decimals, which keep "not
 * supplied" apart from zero.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models
{
    /* for อว 13 */
    public class thirteenth_data_headers
    {
        /// <summary>
        /// Unlike most of this section's numeric fields, this is free text, so any formatting of it
        /// is left to whoever fills it in.
        /// </summary>
        public string text4 { get; set; }
        /// <summary>
        /// Nullable so a missing budget stays distinct from zero; note that lifted decimal
        /// arithmetic propagates null, so 100m + a null amount gives null rather than 100.
        /// </summary>
        public decimal? budget_amount { get; set; }
        public string activity { get; set; }
        /// <summary>
        /// The header branches into three independent lists, each with its own row type:
        /// compensation, expenses and material. Any of them may be null or empty without affecting
        /// the others.
        /// </summary>
        public List<thirteenth_data_detail> thirteenths_compensation { get; set; }
        public List<thirteenth_data_detail2> thirteenths_expenses { get; set; }
        public List<thirteenth_data_detail3> thirteenths_material { get; set; }
    }

    /// <summary>
    /// Compensation group: a captioned subtotal that owns its own list of line rows.
    /// </summary>
    public class thirteenth_data_detail
    {
        public string header_name { get; set; }
        /// <summary>
        /// Group-level amount held separately from the rows' total_amount values; nothing in these
        /// classes derives one from the other, so the code that fills them must keep them
        /// consistent.
        /// </summary>
        public decimal? amount { get; set; }

        /// <summary>
        /// Third level of the compensation tree: header, then group, then these individual rows.
        /// </summary>
        public List<thirteenth_data_details> thirteenths2_compensation { get; set; }
    }
    public class thirteenth_data_details
    {
        public string name { get; set; }
        /// <summary>
        /// Nullable like every numeric field here, so a row can omit hours while still carrying an
        /// amount and a person count.
        /// </summary>
        public decimal? hour { get; set; }
        public decimal? amount { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class thirteenth_data_detail2
    {
        /// <summary>
        /// This group carries two captions, header_name1 and header_name2, alongside one amount,
        /// and three row lists of different shapes below.
        /// </summary>
        public string header_name1 { get; set; }
        public decimal? amount { get; set; }
        public string header_name2 { get; set; }
        /// <summary>
        /// First expense row shape: amount, person count and total.
        /// </summary>
        public List<thirteenth2_data_details> thirteenths_expenses1 { get; set; }
        /// <summary>
        /// Second expense row shape, which adds a day count to the first shape's columns.
        /// </summary>
        public List<thirteenth2_data_details2> thirteenths_expenses2 { get; set; }
        /// <summary>
        /// Third expense list is not flat: each entry is a further captioned group with its own
        /// rows, which makes this branch one level deeper than the other two.
        /// </summary>
        public List<thirteenth2_data_details3> thirteenths_expenses3 { get; set; }
    }
    public class thirteenth2_data_details
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class thirteenth2_data_details2
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? day { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class thirteenth2_data_details3
    {
        public string header_name3 { get; set; }

        /// <summary>
        /// Rows of a third-level group; header_name3 above captions them.
        /// </summary>
        public List<thirteenths_expenses3_detail> thirteenths_expenses3_details { get; set; }
    }

    public class thirteenths_expenses3_detail
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        /// <summary>
        /// The name is kept exactly as spelled; code that reads or writes this member has to use
        /// this spelling.
        /// </summary>
        public decimal? potion { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class thirteenth_data_detail3
    {
        /// <summary>
        /// Material group: only an amount and its rows, no caption field, unlike the compensation
        /// and expense groups.
        /// </summary>
        public decimal? amount { get; set; }
        public List<thirteenth_data_materials> thirteenths2_material { get; set; }
    }
    public class thirteenth_data_materials
    {
        public string name { get; set; }
        /// <summary>
        /// Unit is text while quantity and prices are decimals, so rows can name any unit without a
        /// lookup table.
        /// </summary>
        public string unit { get; set; }
        public decimal? amount { get; set; }
        public decimal? unit_price { get; set; }
        /// <summary>
        /// Stored, not computed: these classes do not multiply amount by unit_price, so the
        /// producer sets this value.
        /// </summary>
        public decimal? total_amount { get; set; }
    }

    /* for อว 14 */
    public class fourteenths_data
    {
        /// <summary>
        /// A one-field model; callers get a list of these or a single instance, depending on the
        /// code that uses it.
        /// </summary>
        public string side { get; set; }
    }

    /* for อว 17 */
    public class seventeenths_data
    {
        /// <summary>
        /// Twelve separate month properties rather than an array, so code that loops over months
        /// has to name each one from month_1 to month_12; they are strings, so the cells can hold
        /// any text, not only numbers.
        /// </summary>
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

    /* for อว 18 */
    public class eighteenths_data
    {
        /// <summary>
        /// Apart from expenses, every member of this class is a string, including counts,
        /// percentages and dates, so no parsing or validation happens at this layer.
        /// </summary>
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
        /// <summary>
        /// Start and end dates are plain strings; any date arithmetic needs a parse by the caller.
        /// </summary>
        public string project_start_date { get; set; }
        public string project_end_date { get; set; }
        /// <summary>
        /// Percentages arrive as text, so "50" and "50%" are both storable and comparisons must
        /// parse first.
        /// </summary>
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
        /// <summary>
        /// The only numeric member of this class; nullable so an absent value is not confused with
        /// zero.
        /// </summary>
        public decimal? expenses { get; set; }
    }

    /* for อว 19 */
    public class nineteenths_data
    {
        public string type_project { get; set; }
    }

    /* for อว 20 */
    public class twentieths_data
    {
        /// <summary>
        /// Three independent text fields; nothing here requires any of them to be set.
        /// </summary>
        public string target { get; set; }
        public string positive { get; set; }
        public string negative { get; set; }
    }

    /* for อว 22 */
    public class twentys_two_data
    {
        /// <summary>
        /// Top-level activity record with its own dates and location, plus a list of scheduled
        /// sessions.
        /// </summary>
        public string activity { get; set; }
        public string activity_display_name { get; set; }
        public string dates { get; set; }
        public string location { get; set; }
        /// <summary>
        /// Each session repeats a dates field of its own, so the header's dates and the sessions'
        /// dates are not kept in sync by these classes.
        /// </summary>
        public List<twentys_two_data_details> twenty_two_data_detail { get; set; }
    }

    public class twentys_two_data_details
    {
        public string dates { get; set; }
        public string times { get; set; }
        public string detail { get; set; }
        /// <summary>
        /// Lecturer is free text per session; nothing here links it to any other record.
        /// </summary>
        public string lecturer { get; set; }
    }

    /* for asset_build_three */
    public class control_cost_construction
    {
        /// <summary>
        /// Nullable int, so a topic can exist without a type; the same member name also appears on
        /// expense and on investment_budget_summary_detail.
        /// </summary>
        public int? topic_type { get; set; }
        public string topic { get; set; }
        /// <summary>
        /// Rows under a topic; the list starts null until assigned.
        /// </summary>
        public List<control_cost_construction_detail> data { get; set; }
    }

    public class control_cost_construction_detail
    {
        /// <summary>
        /// The five members here match control_cost_construction_wages_detail by name and type, yet
        /// the two are distinct classes, so values must be copied member by member to move between
        /// them.
        /// </summary>
        public decimal? quantity_day { get; set; }
        public decimal? quantity_person { get; set; }
        public decimal? amount { get; set; }
        public decimal? quantity_work { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class control_cost_construction_wages
    {
        /// <summary>
        /// Wage block total, kept next to per-row totals; nothing here sums the rows into it.
        /// </summary>
        public decimal? total_amount { get; set; }
        public List<control_cost_construction_wages_detail> data { get; set; }
    }

    public class control_cost_construction_wages_detail
    {
        public decimal? quantity_day { get; set; }
        public decimal? quantity_person { get; set; }
        public decimal? amount { get; set; }
        public decimal? quantity_work { get; set; }
        public decimal? total_amount { get; set; }
    }
    /* for asset_build_three */

    /* KPI */
    public class detail_kpi
    {
        public string budget_year { get; set; }
        public string plan_year { get; set; }
        /// <summary>
        /// KPI tree: year, then strategic-issue groups, then indicator rows, then per-agency
        /// values.
        /// </summary>
        public List<detail_kpi_data> header_data { get; set; }
        /// <summary>
        /// A flat list of agency names at the top level, separate from the per-row agency values
        /// below.
        /// </summary>
        public List<agency_data> agencys { get; set; }
    }

    public class detail_kpi_data
    {
        /// <summary>
        /// Each strategic-issue group carries its own year_range, while the budget and plan years
        /// live on the parent.
        /// </summary>
        public string year_range { get; set; }
        public string strategic_issues { get; set; }
        public List<detail_kpi_datas> data { get; set; }
    }

    public class detail_kpi_datas
    {
        public string name { get; set; }

        public string unit { get; set; }

        /// <summary>
        /// The target is numeric, while the per-agency results on agency.value are strings, so
        /// comparing the two needs a parse.
        /// </summary>
        public decimal? target { get; set; }

        public string director { get; set; }

        public string responsible_person { get; set; }

        public string compiler_reporter { get; set; }
        /// <summary>
        /// Per-row values keyed by agency_name text; pairing them with the top-level agency list
        /// works only through matching strings, and nothing here enforces that every agency
        /// appears.
        /// </summary>
        public List<agency> agencys { get; set; }
    }

    public class agency
    {
        public string agency_name { get; set; }
        /// <summary>
        /// Stored as text, so a blank or non-numeric entry is accepted here.
        /// </summary>
        public string value { get; set; }
    }

    public class agency_data
    {
        public string agency_name { get; set; }
    }

    /// <summary>
    /// Finance variant of the KPI report: year_range sits on the root here, not on each group as in
    /// detail_kpi_data.
    /// </summary>
    public class detail_kpi_finance
    {
        public string year_range { get; set; }
        public string budget_year { get; set; }
        public string plan_year { get; set; }
        public List<kpi_data> header_data { get; set; }
        public List<agency_data> agencys { get; set; }
    }
    public class kpi_data
    {
        public string strategic_issues { get; set; }
        public List<kpi_finance_detail> data { get; set; }
    }

    public class kpi_finance_detail
    {
        public string name { get; set; }
        public string unit { get; set; }
        public string director { get; set; }
        public string responsible_person { get; set; }
        public string compiler_reporter { get; set; }
        /// <summary>
        /// plan_value stands in the role that target plays in detail_kpi_datas; the two row types
        /// are otherwise alike but not interchangeable.
        /// </summary>
        public decimal? plan_value { get; set; }
        public List<dataagency> agencys { get; set; }
    }

    /// <summary>
    /// Same two members as agency, but a separate class, so the two lists cannot be assigned to
    /// each other.
    /// </summary>
    public class dataagency
    {
        public string agency_name { get; set; }
        public string value { get; set; }
    }
    /* KPI */

    /* for asset_durable_articles_three */
    public class durable_articles_three
    {
        public string budget_year { get; set; }
        public string agency_faculty { get; set; }
        public string major { get; set; }
        public string area { get; set; }
        public string responsible_person { get; set; }
        public string phone_no { get; set; }
        public string product { get; set; }
        /// <summary>
        /// Line items for the requested articles; total_amount below sits alongside them and is not
        /// derived from them here.
        /// </summary>
        public List<durable_articles_three_detail> data { get; set; }
        public decimal? total_amount { get; set; }

        public string durable_type { get; set; }
        public string building_name { get; set; }
        public string room_name { get; set; }
        public string durable_from { get; set; }
        public string strategic_issues { get; set; }
        public string target { get; set; }
        public string strategy { get; set; }
        public string necessity_reason { get; set; }
        /// <summary>
        /// Wraps each objective line in an object rather than a plain string list, so entries can
        /// gain fields without changing the list type.
        /// </summary>
        public List<objective_seven> objective { get; set; }
        public string already_exist { get; set; }
        public string workable { get; set; }
        public string broken { get; set; }
        /// <summary>
        /// All the quantity fields in this group are strings, so counts are not checked as numbers
        /// at this level.
        /// </summary>
        public string quantity_student { get; set; }
        public string quantity_major { get; set; }
        public string quantity_faculty { get; set; }
        public string quantity_knowledge { get; set; }
        public string teaching { get; set; }
        public string training_seminar { get; set; }
        public string test { get; set; }
        public string other_work { get; set; }
        public string quantity_user_teaching { get; set; }
        public string quantity_user_training { get; set; }
        public string description_included { get; set; }
        public List<descript_more> descript_more { get; set; }
        /// <summary>
        /// Specification tree three levels deep: a named group, then sub-items, then attribute
        /// lines.
        /// </summary>
        public List<specification_datas> specification_data { get; set; }
        public string specification { get; set; }
        public string quantity_specification { get; set; }
        /// <summary>
        /// Price and amount for the specification are strings here, while line items above hold
        /// unit_price and amount as decimals.
        /// </summary>
        public string unit_price_specification { get; set; }
        public string amount_specification { get; set; }
        /// <summary>
        /// Each plan row has twelve monthly text cells in the same layout as seventeenths_data.
        /// </summary>
        public List<budget_spending_plans> budget_spending_plan { get; set; }
        public string procurement_process { get; set; }
        public string incurring_debt { get; set; }
        public string quarter { get; set; }
        public string disbursement_durable { get; set; }
        /// <summary>
        /// Five yearly text fields, matching year1 to year5 on objective_managements rows by name;
        /// nothing links them beyond the shared names.
        /// </summary>
        public string year1 { get; set; }
        public string year2 { get; set; }
        public string year3 { get; set; }
        public string year4 { get; set; }
        public string year5 { get; set; }
        public List<objective_managements> objective_management { get; set; }
        public string other_clarifications { get; set; }
        /// <summary>
        /// Each quotation holds a company name, a file location as text, and a nullable price
        /// limit.
        /// </summary>
        public List<quotations> quotation { get; set; }
        public string cases { get; set; }
        public List<investment_budget_analysis> invest_detail { get; set; }
    }

    public class durable_articles_three_detail
    {
        public string list { get; set; }
        /// <summary>
        /// Quantity is text while unit_price and amount are decimals; these classes do not multiply
        /// them.
        /// </summary>
        public string quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? amount { get; set; }
    }

    public class objective_seven
    {
        public string detail { get; set; }
    }

    public class descript_more
    {
        public string descript { get; set; }
        public string image_description { get; set; }
        public string remark { get; set; }
    }

    public class specification_datas
    {
        public string list { get; set; }
        public List<specification_data_details> data_detail { get; set; }
    }

    public class specification_data_details
    {
        public string list { get; set; }
        /// <summary>
        /// Second specification level; its own list property holds the leaf attributes.
        /// </summary>
        public List<specification_data_details2> data_detail2 { get; set; }
    }

    public class specification_data_details2
    {
        public string attribute { get; set; }
    }

    public class budget_spending_plans
    {
        public string list { get; set; }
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

    public class objective_managements
    {
        public string expected_results { get; set; }
        public string unit { get; set; }
        public string year1 { get; set; }
        public string year2 { get; set; }
        public string year3 { get; set; }
        public string year4 { get; set; }
        public string year5 { get; set; }
    }

    public class quotations
    {
        public string company { get; set; }
        public string url_file { get; set; }
        public decimal? limit_price { get; set; }
    }

    public class investment_budget_analysis
    {
        public string list { get; set; }
        public string answer { get; set; }
        public string remark { get; set; }
    }
    /* for asset_durable_articles_three */

    /* for five_three */
    public class estimate_income_expenses
    {
        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string faculty { get; set; }
        public string branch_name { get; set; }
        /// <summary>
        /// Header for an income and expense estimate; rows hang off data_1 and sub-rows off each
        /// row's data_2.
        /// </summary>
        public List<estimate_income_expenses_detail> data_1 { get; set; }
    }

    public class estimate_income_expenses_detail
    {
        public string list { get; set; }
        /// <summary>
        /// Eight numbered amount columns plus a total, repeated with the same names on the sub-row
        /// type so both levels render as one grid.
        /// </summary>
        public decimal? amount_1 { get; set; }
        public decimal? amount_2 { get; set; }
        public decimal? amount_3 { get; set; }
        public decimal? amount_4 { get; set; }
        public decimal? amount_5 { get; set; }
        public decimal? amount_6 { get; set; }
        public decimal? amount_7 { get; set; }
        public decimal? amount_8 { get; set; }
        public decimal? total_amount { get; set; }
        public List<estimate_income_expenses_detail2> data_2 { get; set; }
    }

    public class estimate_income_expenses_detail2
    {
        /// <summary>
        /// Nullable int row number and a type text let sub-rows carry ordering and a category;
        /// neither is checked for uniqueness.
        /// </summary>
        public int? row { get; set; }
        public string type { get; set; }
        public string list { get; set; }
        public decimal? amount_1 { get; set; }
        public decimal? amount_2 { get; set; }
        public decimal? amount_3 { get; set; }
        public decimal? amount_4 { get; set; }
        public decimal? amount_5 { get; set; }
        public decimal? amount_6 { get; set; }
        public decimal? amount_7 { get; set; }
        public decimal? amount_8 { get; set; }
        public decimal? total_amount { get; set; }
    }
    /* for five_three */

    /* for six_del_three */
    public class expenditure_budget_proposal
    {
        public string budget_year { get; set; }
        public decimal? total_budget { get; set; }
        /// <summary>
        /// Proposal tree four levels deep: project, type, list, detail, with a total_budget kept at
        /// every level.
        /// </summary>
        public List<proposal_initial_project> projects { get; set; }
    }

    public class proposal_initial_project
    {
        /// <summary>
        /// Row number as text, so labels that are not plain integers fit.
        /// </summary>
        public string rowno { get; set; }
        public string project_name_th { get; set; }
        public decimal? total_budget { get; set; }
        public List<proposal_initial_type> types { get; set; }
    }

    public class proposal_initial_type
    {
        public string type_name { get; set; }
        public decimal? total_budget { get; set; }
        public List<proposal_initial_list> lists { get; set; }
    }

    public class proposal_initial_list
    {
        public string list_name { get; set; }
        /// <summary>
        /// Each quantity comes as a count and unit pair, such as target_group_count with
        /// target_group_unit; the detail level repeats the same pairs.
        /// </summary>
        public decimal? target_group_count { get; set; }
        public string target_group_unit { get; set; }
        public decimal? time_count { get; set; }
        public string time_unit { get; set; }
        public decimal? budget_count { get; set; }
        public string budget_unit { get; set; }
        public decimal? quantity { get; set; }
        public string quantity_unit { get; set; }
        /// <summary>
        /// Each level's total_budget is stored, not summed from its children, so a change to a
        /// detail does not update its parents automatically.
        /// </summary>
        public decimal? total_budget { get; set; }
        public List<proposal_initial_detail> details { get; set; }
    }

    public class proposal_initial_detail
    {
        public string detail_name { get; set; }
        public decimal? target_group_count { get; set; }
        public string target_group_unit { get; set; }
        public decimal? time_count { get; set; }
        public string time_unit { get; set; }
        public decimal? budget_count { get; set; }
        public string budget_unit { get; set; }
        public decimal? quantity { get; set; }
        public string quantity_unit { get; set; }
        public decimal? total_budget { get; set; }
    }
    /* for six_del_three */


    /* for six_three */
    public class expense
    {
        public int? topic_type { get; set; }
        public string topic { get; set; }
        /// <summary>
        /// Two text fields and four numbered quantities, with detail rows that repeat the
        /// quantities without the text fields.
        /// </summary>
        public string text_1 { get; set; }
        public string text_2 { get; set; }
        public decimal? quantity_1 { get; set; }
        public decimal? quantity_2 { get; set; }
        public decimal? quantity_3 { get; set; }
        public decimal? quantity_4 { get; set; }
        public decimal? total_amount { get; set; }
        public List<expense_detail> data { get; set; }
    }

    public class expense_detail
    {
        public string topic { get; set; }
        public decimal? quantity_1 { get; set; }
        public decimal? quantity_2 { get; set; }
        public decimal? quantity_3 { get; set; }
        public decimal? quantity_4 { get; set; }
        public decimal? total_amount { get; set; }
    }
    /* for six_three */

    /* for six_two */
    public class external_research
    {
        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string agency_name_th { get; set; }
        public decimal? budget_amount { get; set; }
        /// <summary>
        /// Five numbered budget columns on the header, mirrored on each detail row by the same
        /// names.
        /// </summary>
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public List<external_research_details> data { get; set; }
        public decimal? project_amount { get; set; }
        public decimal? institutional_subsidy_fee { get; set; }
        /// <summary>
        /// Eight numbered totals on the header, a different count from the five budget columns, so
        /// they do not pair off one to one.
        /// </summary>
        public decimal? total_1 { get; set; }
        public decimal? total_2 { get; set; }
        public decimal? total_3 { get; set; }
        public decimal? total_4 { get; set; }
        public decimal? total_5 { get; set; }
        public decimal? total_6 { get; set; }
        public decimal? total_7 { get; set; }
        public decimal? total_8 { get; set; }
        public string save_data_name { get; set; }
        public string position { get; set; }
        /// <summary>
        /// A nullable DateTime sits next to separate day, month and year strings; nothing here
        /// derives either form from the other.
        /// </summary>
        public DateTime? data_date { get; set; }
        public string data_day { get; set; }
        public string data_month { get; set; }
        public string data_year { get; set; }
        public string phone_no { get; set; }
    }

    public class external_research_details
    {
        public string agency_name_th { get; set; }
        public string project_name_th { get; set; }
        public string contract_period { get; set; }
        public decimal? budget_received { get; set; }
        public decimal? expenses { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? total_budget { get; set; }
    }
    /* for six_two */

    /* for six_one */
    public class house_for_rent
    {
        public string budget_year { get; set; }
        public string plan { get; set; }
        public string product { get; set; }
        public string salary_date { get; set; }
        public List<house_for_rent_detail> data { get; set; }
    }

    public class house_for_rent_detail
    {
        /// <summary>
        /// Row number as text rather than int.
        /// </summary>
        public string no { get; set; }
        public string display_name_th { get; set; }
        public string level { get; set; }
        public decimal? salary_rate { get; set; }
        /// <summary>
        /// Monthly and yearly amounts are separate stored values; the yearly figure is not computed
        /// from the monthly one here.
        /// </summary>
        public decimal? per_month { get; set; }
        public decimal? per_year { get; set; }
        public decimal? actual_disbursement { get; set; }
    }
    /* for six_one */

    /* for one_two */
    public class investment_budget_summary
    {
        public string budget_year { get; set; }
        public List<investment_budget_summary_detail> data { get; set; }
    }

    public class investment_budget_summary_detail
    {
        public int? topic_type { get; set; }
        /// <summary>
        /// Row label as text, kept beside the nullable int topic_type shared with the cost and
        /// expense models.
        /// </summary>
        public string row_no { get; set; }
        public string topic { get; set; }
        /// <summary>
        /// Request and offer figures each come as an item count and an amount, all nullable
        /// decimals.
        /// </summary>
        public decimal? request_count_item { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? offer_count_item { get; set; }
        public decimal? offer_amount { get; set; }
    }
    /* for one_two */

    /* for peformance */
    public class kpi
    {
        public string academic_year { get; set; }
        /// <summary>
        /// Performance tree: academic year, then two header captions, then indicator-type groups,
        /// then numbered rows.
        /// </summary>
        public List<kpi_data_detail> header_data { get; set; }
    }

    public class kpi_data_detail
    {
        public string header_1 { get; set; }
        public string header_2 { get; set; }
        public List<kpi_data_details> data { get; set; }
    }

    public class kpi_data_details
    {
        public string indicator_type_name_th { get; set; }
        public List<kpi_data_details2> data_detail { get; set; }
    }

    public class kpi_data_details2
    {
        /// <summary>
        /// Nullable int row number, so rows can be unnumbered.
        /// </summary>
        public int? row { get; set; }
        public string name { get; set; }
        public string unit { get; set; }
        public decimal? value { get; set; }
        public string responsible_person { get; set; }
        public string responsible_work { get; set; }
        public string collector { get; set; }
    }

    public class kpi_financial
    {
        public string year_range { get; set; }
        public string budget_year { get; set; }
        /// <summary>
        /// Six plan-year labels that pair with plan_value1 to plan_value6 on each row only by their
        /// numeric suffix.
        /// </summary>
        public string plan_year1 { get; set; }
        public string plan_year2 { get; set; }
        public string plan_year3 { get; set; }
        public string plan_year4 { get; set; }
        public string plan_year5 { get; set; }
        public string plan_year6 { get; set; }

        public List<kpi_financial_strategy_detail> header_data { get; set; }

        /// <summary>
        /// Nested classes, so code outside kpi_financial must qualify them, for example
        /// kpi_financial.kpi_financial_strategy_detail.
        /// </summary>
        public class kpi_financial_strategy_detail
        {
            public string strategic_issues { get; set; }
            public List<detail_kpi_financial_strategy> data { get; set; }
        }

        public class detail_kpi_financial_strategy
        {
            public string dimension { get; set; }
            public string objective { get; set; }
            public string kpi { get; set; }
            public string unit { get; set; }
            /// <summary>
            /// Six nullable plan values; a null leaves that year's cell empty rather than zero.
            /// </summary>
            public decimal? plan_value1 { get; set; }
            public decimal? plan_value2 { get; set; }
            public decimal? plan_value3 { get; set; }
            public decimal? plan_value4 { get; set; }
            public decimal? plan_value5 { get; set; }
            public decimal? plan_value6 { get; set; }
            public string director { get; set; }
            public string responsible_person { get; set; }
            public string compiler_reporter { get; set; }
            public string strategy { get; set; }
        }
    }

    public class kpi_not_achieves
    {
        public string year_range { get; set; }

        public string budget_year { get; set; }

        /// <summary>
        /// Adds a month field that the other KPI roots lack.
        /// </summary>
        public string budget_month { get; set; }

        public string plan_year { get; set; }

        public List<kpi_not_achieve_data> header_data { get; set; }
    }

    public class kpi_not_achieve_data
    {
        public string strategic_issues { get; set; }

        public List<detail_kpi_not_achieve_data> data { get; set; }
    }

    public class detail_kpi_not_achieve_data
    {
        public string name { get; set; }

        /// <summary>
        /// Value and result are both nullable decimals; these classes do not compare them, so
        /// whatever decides that a row's result falls short lives in code that uses them.
        /// </summary>
        public decimal? value { get; set; }

        public decimal? result { get; set; }

        /// <summary>
        /// Free-text note attached to each row.
        /// </summary>
        public string note { get; set; }
    }

    public class kpi_performance_expenditure_budget
    {
        public string budget_year { get; set; }
        public string start_and_end_date_report { get; set; }

        public List<kpi_performance_expenditure_budget_detail> data_1 { get; set; }  

        /// <summary>
        /// Counts held as nullable decimals rather than ints.
        /// </summary>
        public decimal? count_kpi_achieve { get; set; }
        public decimal? count_kpi_pending { get; set; }
        /// <summary>
        /// Two stored percentages beside the counts; nothing here computes them from
        /// count_kpi_achieve and count_kpi_pending.
        /// </summary>
        public decimal? percentage_1 { get; set; }
        public decimal? percentage_2 { get; set; }
    }
    /* for peformance */ 
}
