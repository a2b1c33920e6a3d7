/*
 * Defines a tree of plain data classes with no keys, attributes or methods. manage_plan_budget
 * holds a budget year, overall figures and two lists, and each output_project_list groups seven
 * further lists of line-item classes. budget_spending_plan nests one more level of sub-plans.
 * Every line-item class repeats the same numeric layout of three total_ values and twelve
 * quarter_Q_C values, with Q from 1 to 4 and C from 1 to 3. The classes share no base type or
 * interface, and none derives any figure from another, so whoever builds the tree must fill totals
 * and quarters consistently.
 */
using System.Collections.Generic;

/// <summary>
/// Root of the tree. The total_all and quarter_all fields repeat the per-item layout at the top
/// level, and both lists are null until assigned.
/// </summary>
public class manage_plan_budget
{
    /// <summary>
    /// The budget year is a string, so ordinal sorting is by character: "999" orders after "1000".
    /// </summary>
    public string budget_year { get; set; }
    public decimal? total_all_1 { get; set; }
    public decimal? total_all_2 { get; set; }
    public decimal? total_all_3 { get; set; }
    /// <summary>
    /// In the quarter fields the first digit runs 1 to 4 and the second 1 to 3, the same range as
    /// the total_all_ suffixes. Nothing makes the four quarter_all_Q_1 values add up to
    /// total_all_1: quarters of 10, 20, 30 and 40 leave total_all_1 as assigned, not 100.
    /// </summary>
    public decimal? quarter_all_1_1 { get; set; }
    public decimal? quarter_all_1_2 { get; set; }
    public decimal? quarter_all_1_3 { get; set; }
    public decimal? quarter_all_2_1 { get; set; }
    public decimal? quarter_all_2_2 { get; set; }
    public decimal? quarter_all_2_3 { get; set; }
    public decimal? quarter_all_3_1 { get; set; }
    public decimal? quarter_all_3_2 { get; set; }
    public decimal? quarter_all_3_3 { get; set; }
    public decimal? quarter_all_4_1 { get; set; }
    public decimal? quarter_all_4_2 { get; set; }
    public decimal? quarter_all_4_3 { get; set; }

    /// <summary>
    /// Nullable lists with no initializer, so iterate them only after a null check.
    /// </summary>
    public List<overall_indicators_detail> OverallIndicatorsDetails { get; set; }
    public List<output_project_list> OutputProjectLists { get; set; }
}

/// <summary>
/// A line item carrying a name, an int? type and a unit name alongside the standard three totals
/// and twelve quarter values.
/// </summary>
public class overall_indicators_detail
{
    public string indicators_name { get; set; }
    /// <summary>
    /// No allowed values are defined for type, and null is possible.
    /// </summary>
    public int? type { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
}

/// <summary>
/// Grouping node only. It has no scalar fields, just seven lists, each null until assigned, so one
/// instance bundles strategies, allocations, outputs, indicators, plans, activities and spending
/// plans for one branch of the tree.
/// </summary>
public class output_project_list
{
    public List<strategy_detail> StrategyDetails { get; set; }
    public List<allocation_strategy_detail> AllocationStrategyDetails { get; set; }
    public List<output_project_detail> OutputProjectDetails { get; set; }
    public List<indicators_list> Indicators_list { get; set; }
    public List<indicator_plan> IndicatorPlans { get; set; }
    public List<budget_activitie> BudgetActivities { get; set; }
    public List<budget_spending_plan> BudgetSpendingPlans { get; set; }
}

/// <summary>
/// order is an int? with no initializer. Sorting with the default comparer for Nullable&lt;int&gt;,
/// as LINQ OrderBy does, places null entries before any numbered ones.
/// </summary>
public class strategy_detail
{
    public string strategy_name { get; set; }
    public int? type { get; set; }
    public int? order { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
}

/// <summary>
/// Matches strategy_detail field for field except for the name property. The two share no base
/// type, so a layout change to one must be repeated on the other by hand.
/// </summary>
public class allocation_strategy_detail
{
    public string allocation_strategy_name { get; set; }
    public int? type { get; set; }
    public int? order { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
}

/// <summary>
/// From here down the classes differ only in their name property and, for budget_spending_plan, one
/// nested list. Each has a budget unit name, three totals and twelve quarter values.
/// </summary>
public class output_project_detail
{
    public string output_project_name { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
}

public class indicators_list
{
    public string indicators_list_name { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
}

public class indicator_plan
{
    public string indicator_plan_name { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
}

public class budget_activitie
{
    public string budget_activitie_name { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
}

/// <summary>
/// The only line item with children. SubBudgetSpending holds rows with the same numeric layout, but
/// the parent's totals are not computed from them.
/// </summary>
public class budget_spending_plan
{
    public string budget_spending_plan_name { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
    /// <summary>
    /// No initializer, so a plan built without sub-rows has null here rather than an empty list.
    /// </summary>
    public List<sub_budget_spending_plan> SubBudgetSpending { get; set; }
}

/// <summary>
/// Leaf of the tree. It has no list of its own, so spending plans nest only two levels deep.
/// </summary>
public class sub_budget_spending_plan
{
    public string sub_budget_spending_plan_name { get; set; }
    public string budget_unit_name { get; set; }
    public decimal? total_1 { get; set; }
    public decimal? total_2 { get; set; }
    public decimal? total_3 { get; set; }
    public decimal? quarter_1_1 { get; set; }
    public decimal? quarter_1_2 { get; set; }
    public decimal? quarter_1_3 { get; set; }
    public decimal? quarter_2_1 { get; set; }
    public decimal? quarter_2_2 { get; set; }
    public decimal? quarter_2_3 { get; set; }
    public decimal? quarter_3_1 { get; set; }
    public decimal? quarter_3_2 { get; set; }
    public decimal? quarter_3_3 { get; set; }
    public decimal? quarter_4_1 { get; set; }
    public decimal? quarter_4_2 { get; set; }
    public decimal? quarter_4_3 { get; set; }
}
