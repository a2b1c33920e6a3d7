/*
 * Declares the data shapes for personnel salary reports and personnel budget requests; every class
 * holds only auto-properties, with no constructors, methods or computed values. Five salary
 * reports (permanent, temporary, university, government employee and civil servant) each form a
 * three-level tree: a root holds a List of category rows, and each category row holds a List of
 * person rows. The statement and budget classes are headers that hold one to three row lists. No
 * list has an initializer, so each stays null until assigned. Every amount is nullable, so a
 * missing value is null rather than zero, and no state is shared between instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models.Personnel
{
    /// <summary>
    /// Top of the permanent-salary tree: root, then t_personnel_salary_permanent, then
    /// t_personnel_salary_permanent_deltail. Each level carries the same amount columns, written
    /// as sent.
    /// </summary>
    public class personnel_salary_permanent_root
    {
        /// <summary>
        /// Kept as text, and nothing here checks its form. Code that sorts or compares years must
        /// parse it first, because text ordering and number ordering differ once lengths differ:
        /// "1000" sorts before "999" as text.
        /// </summary>
        public string year { get; set; }
        /// <summary>
        /// Amounts are int?, so C# lifted arithmetic applies. With salary 15000 and
        /// estimate_promote_1 null, salary + estimate_promote_1 is null, not 15000. Any sum over
        /// these columns needs ?? 0 on each term where a missing value should count as zero.
        /// </summary>
        public int? salary { get; set; }
        public int? estimate_promote_1 { get; set; }
        public int? estimate_promote_2 { get; set; }
        public int? estimate_promote_3 { get; set; }
        public int? estimate_promote_4 { get; set; }
        public int? salary_next_year_12 { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? retirement_salary_per_year { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? full_salary { get; set; }
        public int? special_compensation_1 { get; set; }
        public int? special_compensation_2 { get; set; }
        public int? special_compensation_3 { get; set; }
        /// <summary>
        /// Free-text label for the extra item whose amount sits in other_price. The two are
        /// separate fields, so a label can exist with a null amount, and an amount can exist
        /// without a label.
        /// </summary>
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total { get; set; }
        public int? total_wages_and_fittings { get; set; }
        /// <summary>
        /// Has no initializer, so a root built without this list holds null here rather than an
        /// empty list. Anything walking from root to category to person must test for null at both
        /// list levels.
        /// </summary>
        public List<t_personnel_salary_permanent> personnel_salary_permanent { get; set; }
    }

    /// <summary>
    /// Middle level of the permanent tree, one row per agency_category_name.
    /// </summary>
    public class t_personnel_salary_permanent
    {
        /// <summary>
        /// Carries no key, and nothing here makes the name unique, so two rows in the same list can
        /// share a name. Merging or looking up rows by this value is left to the code that fills
        /// the list.
        /// </summary>
        public string agency_category_name { get; set; }
        public int? salary { get; set; }
        public int? estimate_promote_1 { get; set; }
        public int? estimate_promote_2 { get; set; }
        public int? estimate_promote_3 { get; set; }
        public int? estimate_promote_4 { get; set; }
        public int? salary_next_year_12 { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? retirement_salary_per_year { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? full_salary { get; set; }
        public int? special_compensation_1 { get; set; }
        public int? special_compensation_2 { get; set; }
        public int? special_compensation_3 { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total { get; set; }
        public int? total_wages_and_fittings { get; set; }
        /// <summary>
        /// A bool? has three states: null, false and true. A test such as is_footer == true treats
        /// null like false, while is_footer.Value throws InvalidOperationException on null. The
        /// form of test chosen decides how unset rows behave.
        /// </summary>
        public bool? is_footer { get; set; }
        /// <summary>
        /// Person rows of this category; like the list on the root, it is null until assigned.
        /// </summary>
        public List<t_personnel_salary_permanent_deltail> personnel_salary_deltails { get; set; }
    }

    /// <summary>
    /// Person-level row of the permanent tree, reached through personnel_salary_deltails. Unlike
    /// the root and category levels, it has a key, name and place columns, and the extra
    /// total_wages_and_fittings_12 column.
    /// </summary>
    public class t_personnel_salary_permanent_deltail
    {
        /// <summary>
        /// KeyAttribute from DataAnnotations marks the property that identifies the row. Because
        /// the key is a Guid?, it can be null on a row that has not yet been given an id, so code
        /// that stores or matches rows should assign it first.
        /// </summary>
        [Key]
        public Guid? personnel_salary_permanent_detail_uid { get; set; }
        /// <summary>
        /// A second Guid with no attribute. The category class above carries no Guid at all, so any
        /// link this value makes is kept by the code that fills it, not by these classes.
        /// </summary>
        public Guid? personnel_salary_permanent_uid { get; set; }
        public string manpower { get; set; }
        /// <summary>
        /// full_name sits beside first_name_th and last_name_th with nothing joining them. It may
        /// therefore be empty or differ from the two parts, so read the fields the consumer
        /// expects.
        /// </summary>
        public string full_name { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string position { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public int? salary { get; set; }
        public int? estimate_promote_1 { get; set; }
        public int? estimate_promote_2 { get; set; }
        public int? estimate_promote_3 { get; set; }
        public int? estimate_promote_4 { get; set; }
        public int? salary_next_year_12 { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? retirement_salary_per_year { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? full_salary { get; set; }
        public int? special_compensation_1 { get; set; }
        public int? special_compensation_2 { get; set; }
        public int? special_compensation_3 { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total { get; set; }
        public int? total_wages_and_fittings { get; set; }
        /// <summary>
        /// Present only at this level of the permanent tree. Like every amount here, it is a stored
        /// value and is not computed from total_wages_and_fittings.
        /// </summary>
        public int? total_wages_and_fittings_12 { get; set; }
    }

    /// <summary>
    /// Root of the temporary-staff salary tree: root, then t_personnel_salary_temporary, then
    /// t_personnel_salary_temporary_deltail. Unlike the permanent root, it has its own Guid key and
    /// a log_report_uid.
    /// </summary>
    public class personnel_salary_temporary_root
    {
        [Key]
        public Guid? personnel_salary_temporary_root_uid { get; set; }
        /// <summary>
        /// Plain Guid? with no attribute. These classes do not say what it refers to, only that a
        /// root can carry it.
        /// </summary>
        public Guid? log_report_uid { get; set; }
        public string year { get; set; }
        public int? salary { get; set; }
        /// <summary>
        /// Most amounts in this tree come as pairs such as salary and salary_12, and both members
        /// are stored. No property derives one from the other, so a pair stays consistent only if
        /// the code that fills it keeps it so.
        /// </summary>
        public int? salary_12 { get; set; }
        public int? salary2 { get; set; }
        public int? salary2_12 { get; set; }
        public int? house_rent { get; set; }
        public int? house_rent_12 { get; set; }
        public int? fund_contribution { get; set; }
        public int? fund_contribution_12 { get; set; }
        public int? contribution { get; set; }
        public int? contribution_12 { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        /// <summary>
        /// total2 and total_wage are stored values, not sums of the columns above, so changing a
        /// column does not change them.
        /// </summary>
        public int? total2 { get; set; }
        public int? total_wage { get; set; }
        /// <summary>
        /// Category rows, null until assigned.
        /// </summary>
        public List<t_personnel_salary_temporary> personnel_salary_temporary { get; set; }
    }

    /// <summary>
    /// Category level of the temporary tree. It is keyed by its own Guid and refers up to the root
    /// through personnel_salary_temporary_root_uid.
    /// </summary>
    public class t_personnel_salary_temporary
    {
        [Key]
        public Guid? personnel_salary_temporary_uid { get; set; }
        /// <summary>
        /// Has the same name and type as the root's key, so a category row can be matched to its
        /// root when rows are handled flat. The list on the root is the in-memory link.
        /// </summary>
        public Guid? personnel_salary_temporary_root_uid { get; set; }
        public string agency_category_name { get; set; }
        public int? salary { get; set; }
        public int? salary_12 { get; set; }
        public int? salary2 { get; set; }
        public int? salary2_12 { get; set; }
        public int? house_rent { get; set; }
        public int? house_rent_12 { get; set; }
        public int? fund_contribution { get; set; }
        public int? fund_contribution_12 { get; set; }
        public int? contribution { get; set; }
        public int? contribution_12 { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total2 { get; set; }
        public int? total_wage { get; set; }
        /// <summary>
        /// Person rows of this category, null until assigned. Each person row's
        /// personnel_salary_temporary_uid repeats this row's key by name.
        /// </summary>
        public List<t_personnel_salary_temporary_deltail> personnel_salary_temporary_deltail { get; set; }
    }

    /// <summary>
    /// Person-level row of the temporary tree: names, position and place, then the same paired
    /// amounts as the levels above.
    /// </summary>
    public class t_personnel_salary_temporary_deltail
    {
        [Key]
        public Guid? personnel_salary_temporary_deltail_uid { get; set; }
        /// <summary>
        /// Has the same name and type as the category key, so it can tie this person row to its
        /// category when rows are handled outside the nested lists.
        /// </summary>
        public Guid? personnel_salary_temporary_uid { get; set; }
        /// <summary>
        /// Unlike the permanent person row, this row has no full_name or manpower. Code shared
        /// between the two trees cannot read those columns from this one.
        /// </summary>
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string position { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public int? salary { get; set; }
        public int? salary_12 { get; set; }
        public int? salary2 { get; set; }
        public int? salary2_12 { get; set; }
        public int? house_rent { get; set; }
        public int? house_rent_12 { get; set; }
        public int? fund_contribution { get; set; }
        public int? fund_contribution_12 { get; set; }
        public int? contribution { get; set; }
        public int? contribution_12 { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total2 { get; set; }
        public int? total_wage { get; set; }
    }

    /// <summary>
    /// Root of the university salary tree: root, then t_personnel_salary_university, then
    /// t_personnel_salary_university_deltail. Beside its own key and log_report_uid, the root
    /// repeats nearly every person column, including text ones such as position_name and
    /// birth_date.
    /// </summary>
    public class personnel_salary_university_root
    {
        [Key]
        public Guid? personnel_salary_university_root_uid { get; set; }
        public Guid? log_report_uid { get; set; }
        public string year { get; set; }
        public int? salary { get; set; }
        /// <summary>
        /// is_academic_line and is_support_line are separate bool? fields. Nothing stops both from
        /// being true, both false or both null, so code that assigns a row to one line must decide
        /// the order of its checks.
        /// </summary>
        public bool? is_academic_line { get; set; }
        public bool? is_support_line { get; set; }
        public string management_position_name { get; set; }
        public string position_name { get; set; }
        /// <summary>
        /// Stored as one string; the number and the date are not split out. The civil-servant
        /// person row, by contrast, has assign_no and a typed assign_effective_date.
        /// </summary>
        public string assign_no_plus_assign_effective_date { get; set; }
        public string education_level { get; set; }
        public string education_of_manpower { get; set; }
        public int? salary2 { get; set; }
        /// <summary>
        /// wages1 to wages5, total_wages, welfare_benefit1 to welfare_benefit5 and the totals after
        /// them are all stored values. No property adds them up, so changing a part leaves its
        /// total as it was until the code that fills the row updates it.
        /// </summary>
        public int? wages1 { get; set; }
        public int? wages2 { get; set; }
        public int? wages3 { get; set; }
        public int? wages4 { get; set; }
        public int? wages5 { get; set; }
        public int? total_wages { get; set; }
        public int? promote { get; set; }
        public int? total_salary { get; set; }
        public int? welfare_benefit1 { get; set; }
        public int? welfare_benefit2 { get; set; }
        public int? welfare_benefit3 { get; set; }
        public int? welfare_benefit4 { get; set; }
        public int? welfare_benefit5 { get; set; }
        public int? total_welfare_benefit { get; set; }
        public int? total_salary_welfare_benefit { get; set; }
        /// <summary>
        /// Birth date held as text, not DateTime?. Any date arithmetic needs a parse, and nothing
        /// here fixes the format.
        /// </summary>
        public string birth_date { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        /// <summary>
        /// position_money and monthly_remuneration come as four pairs: the first unnumbered, then
        /// _2, _3 and _4. total sits between the second and third pairs, and total2 comes after the
        /// fourth.
        /// </summary>
        public int? position_money { get; set; }
        public int? monthly_remuneration { get; set; }
        public int? position_money_2 { get; set; }
        public int? monthly_remuneration_2 { get; set; }
        public int? compensation { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total { get; set; }
        public int? position_money_3 { get; set; }
        public int? monthly_remuneration_3 { get; set; }
        public int? position_money_4 { get; set; }
        public int? monthly_remuneration_4 { get; set; }
        public int? total2 { get; set; }
        public int? total_wage { get; set; }
        /// <summary>
        /// Category rows, null until assigned.
        /// </summary>
        public List<t_personnel_salary_university> personnel_salary_university { get; set; }
    }

    /// <summary>
    /// Category level of the university tree. Besides agency_category_name, it carries person
    /// columns such as first_name_th and manpower.
    /// </summary>
    public class t_personnel_salary_university
    {
        [Key]
        public Guid? personnel_salary_university_uid { get; set; }
        /// <summary>
        /// Matches the root's key by name and type, which ties a category row to its root outside
        /// the nested list.
        /// </summary>
        public Guid? personnel_salary_university_root_uid { get; set; }
        public string agency_category_name { get; set; }
        public string manpower { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public string position { get; set; }
        public int? salary { get; set; }
        public bool? is_academic_line { get; set; }
        public bool? is_support_line { get; set; }
        public string management_position_name { get; set; }
        public string position_name { get; set; }
        public string assign_no_plus_assign_effective_date { get; set; }
        public string education_level { get; set; }
        public string education_of_manpower { get; set; }
        public int? salary2 { get; set; }
        public int? wages1 { get; set; }
        public int? wages2 { get; set; }
        public int? wages3 { get; set; }
        public int? wages4 { get; set; }
        public int? wages5 { get; set; }
        public int? total_wages { get; set; }
        public int? promote { get; set; }
        public int? total_salary { get; set; }
        public int? welfare_benefit1 { get; set; }
        public int? welfare_benefit2 { get; set; }
        public int? welfare_benefit3 { get; set; }
        public int? welfare_benefit4 { get; set; }
        public int? welfare_benefit5 { get; set; }
        public int? total_welfare_benefit { get; set; }
        public int? total_salary_welfare_benefit { get; set; }
        public string birth_date { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? position_money { get; set; }
        public int? monthly_remuneration { get; set; }
        public int? position_money_2 { get; set; }
        public int? monthly_remuneration_2 { get; set; }
        public int? compensation { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total { get; set; }
        public int? position_money_3 { get; set; }
        public int? monthly_remuneration_3 { get; set; }
        public int? position_money_4 { get; set; }
        public int? monthly_remuneration_4 { get; set; }
        public int? total2 { get; set; }
        public int? total_wage { get; set; }
        /// <summary>
        /// Person rows of this category, null until assigned. Each person row repeats this row's
        /// key in personnel_salary_university_uid.
        /// </summary>
        public List<t_personnel_salary_university_deltail> personnel_salary_university_deltail { get; set; }
    }

    /// <summary>
    /// Person-level row of the university tree, with the same amount columns as the levels above.
    /// </summary>
    public class t_personnel_salary_university_deltail
    {
        [Key]
        public Guid? personnel_salary_university_deltail_uid { get; set; }
        public Guid? personnel_salary_university_uid { get; set; }
        public string manpower { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public string position { get; set; }
        /// <summary>
        /// position_level appears only at this level of the university tree.
        /// </summary>
        public string position_level { get; set; }
        public int? salary { get; set; }
        public bool? is_academic_line { get; set; }
        public bool? is_support_line { get; set; }
        public string management_position_name { get; set; }
        public string position_name { get; set; }
        public string assign_no_plus_assign_effective_date { get; set; }
        public string education_level { get; set; }
        public string education_of_manpower { get; set; }
        public int? salary2 { get; set; }
        public int? wages1 { get; set; }
        public int? wages2 { get; set; }
        public int? wages3 { get; set; }
        public int? wages4 { get; set; }
        public int? wages5 { get; set; }
        public int? total_wages { get; set; }
        public int? promote { get; set; }
        public int? total_salary { get; set; }
        public int? welfare_benefit1 { get; set; }
        public int? welfare_benefit2 { get; set; }
        public int? welfare_benefit3 { get; set; }
        public int? welfare_benefit4 { get; set; }
        public int? welfare_benefit5 { get; set; }
        public int? total_welfare_benefit { get; set; }
        public int? total_salary_welfare_benefit { get; set; }
        public string birth_date { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? position_money { get; set; }
        public int? monthly_remuneration { get; set; }
        public int? position_money_2 { get; set; }
        public int? monthly_remuneration_2 { get; set; }
        public int? compensation { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total { get; set; }
        public int? position_money_3 { get; set; }
        public int? monthly_remuneration_3 { get; set; }
        public int? position_money_4 { get; set; }
        public int? monthly_remuneration_4 { get; set; }
        public int? total2 { get; set; }
        public int? total_wage { get; set; }
    }

    /// <summary>
    /// Top of the government-employee salary tree: root, then
    /// t_personnel_salary_government_employee, then t_personnel_salary_government_employee_deltail.
    /// Its totals are written as sent.
    /// </summary>
    public class personnel_salary_government_employee_root
    {
        /// <summary>
        /// Year held as text, as on the other roots; this root has no key.
        /// </summary>
        public string year { get; set; }
        /// <summary>
        /// The root and category columns carry a total_ prefix where the person row uses bare
        /// names: total_salary maps to salary, total_estimate_salary to estimate_salary,
        /// total_promote to promote, and total_another2 to another2. total, total2 and the
        /// including_salary_and_fittings pair keep the same name at all three levels, so mapping
        /// between levels by name works only for those.
        /// </summary>
        public int? total_salary { get; set; }
        public int? total_estimate_salary { get; set; }
        public int? total_promote { get; set; }
        public int? total { get; set; }
        public int? total_salary_12 { get; set; }
        public int? total_social_security { get; set; }
        public int? total_social_security_12 { get; set; }
        public int? total_social_compensation { get; set; }
        public int? total_social_compensation_12 { get; set; }
        public int? total_another2 { get; set; }
        public int? total_quantity_money { get; set; }
        public int? total2 { get; set; }
        public int? including_salary_and_fittings { get; set; }
        public int? including_salary_and_fittings_12 { get; set; }
        /// <summary>
        /// Category rows, null until assigned.
        /// </summary>
        public List<t_personnel_salary_government_employee> personnel_salary_government_employee { get; set; }
    }

    /// <summary>
    /// Middle level of the government-employee tree, one row per agency_category_name.
    /// </summary>
    public class t_personnel_salary_government_employee
    {
        public string agency_category_name { get; set; }
        public int? total_salary { get; set; }
        public int? total_estimate_salary { get; set; }
        public int? total_promote { get; set; }
        public int? total { get; set; }
        public int? total_salary_12 { get; set; }
        public int? total_social_security { get; set; }
        public int? total_social_security_12 { get; set; }
        public int? total_social_compensation { get; set; }
        public int? total_social_compensation_12 { get; set; }
        public int? total_another2 { get; set; }
        public int? total_quantity_money { get; set; }
        public int? total2 { get; set; }
        public int? including_salary_and_fittings { get; set; }
        public int? including_salary_and_fittings_12 { get; set; }
        /// <summary>
        /// A three-state flag as in the permanent tree: null, false and true are distinct.
        /// </summary>
        public bool? is_footer { get; set; }
        /// <summary>
        /// Person rows, null until assigned.
        /// </summary>
        public List<t_personnel_salary_government_employee_deltail> personnel_salary_government_employee_deltail { get; set; }
    }

    /// <summary>
    /// Person-level row of the government-employee tree; first_name_th "รวม" marks a subtotal.
    /// </summary>
    public class t_personnel_salary_government_employee_deltail
    {
        /// <summary>
        /// Person rows here have no key, so two rows with equal values can be told apart only by
        /// their position in the list.
        /// </summary>
        public string manpower { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string position { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public int? salary { get; set; }
        public int? estimate_salary { get; set; }
        public int? promote { get; set; }
        public int? total { get; set; }
        public int? salary_12 { get; set; }
        public int? social_security { get; set; }
        public int? social_security_12 { get; set; }
        public int? social_compensation { get; set; }
        public int? social_compensation_12 { get; set; }
        public int? another2 { get; set; }
        public int? quantity_money { get; set; }
        public int? total2 { get; set; }
        public int? including_salary_and_fittings { get; set; }
        public int? including_salary_and_fittings_12 { get; set; }
    }

    /// <summary>
    /// Top of the civil-servant salary tree: root, then t_personnel_salary_government, then
    /// t_personnel_salary_government_deltail. Each level carries the same amount columns, written
    /// as sent.
    /// </summary>
    public class personnel_salary_government_root
    {
        /// <summary>
        /// Year held as text; this root has no key either.
        /// </summary>
        public string year { get; set; }
        public int? salary { get; set; }
        /// <summary>
        /// estimated_salary_3_percent_1 to _4 and _sum are five stored fields. With parts of 300,
        /// 300, 310 and 320, _sum reads 1230 only if the sender wrote 1230, since nothing here adds
        /// the parts.
        /// </summary>
        public int? estimated_salary_3_percent_1 { get; set; }
        public int? estimated_salary_3_percent_2 { get; set; }
        public int? estimated_salary_3_percent_3 { get; set; }
        public int? estimated_salary_3_percent_4 { get; set; }
        public int? estimated_salary_3_percent_sum { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? salary_minus_retirement_year { get; set; }
        /// <summary>
        /// The _12 fields beside position_money, compensation_monthly and their numbered copies are
        /// separate stored values, not multiples computed here.
        /// </summary>
        public int? position_money { get; set; }
        public int? position_money_12 { get; set; }
        public int? compensation_monthly { get; set; }
        public int? compensation_monthly_12 { get; set; }
        public int? position_money_2 { get; set; }
        public int? position_money_2_12 { get; set; }
        public int? compensation_monthly_2 { get; set; }
        public int? compensation_monthly_2_12 { get; set; }
        public int? total { get; set; }
        public int? position_money_3 { get; set; }
        public int? position_money_3_12 { get; set; }
        public int? compensation_monthly_3 { get; set; }
        public int? compensation_monthly_3_12 { get; set; }
        public int? position_money_4 { get; set; }
        public int? position_money_4_12 { get; set; }
        public int? compensation_monthly_4 { get; set; }
        public int? compensation_monthly_4_12 { get; set; }
        /// <summary>
        /// house_rent has no _12 partner, unlike the amounts around it.
        /// </summary>
        public int? house_rent { get; set; }
        public int? compensation_paid { get; set; }
        public int? compensation_paid_12 { get; set; }
        public int? special_compensation_with_full_salary { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? compensation_1 { get; set; }
        public int? compensation_2 { get; set; }
        public int? compensation_3 { get; set; }
        public int? compensation_4 { get; set; }
        public int? compensation_5 { get; set; }
        public int? compensation_6 { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total_2 { get; set; }
        public int? total_including_salary_and_fittings { get; set; }
        public int? total_including_salary_and_fittings_12 { get; set; }
        /// <summary>
        /// Category rows, null until assigned.
        /// </summary>
        public List<t_personnel_salary_government> personnel_salary_government { get; set; }
    }

    /// <summary>
    /// Middle level of the civil-servant tree, one row per agency_category_name.
    /// </summary>
    public class t_personnel_salary_government
    {
        public string agency_category_name { get; set; }
        public int? salary { get; set; }
        public int? estimated_salary_3_percent_1 { get; set; }
        public int? estimated_salary_3_percent_2 { get; set; }
        public int? estimated_salary_3_percent_3 { get; set; }
        public int? estimated_salary_3_percent_4 { get; set; }
        public int? estimated_salary_3_percent_sum { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? salary_minus_retirement_year { get; set; }
        public int? position_money { get; set; }
        public int? position_money_12 { get; set; }
        public int? compensation_monthly { get; set; }
        public int? compensation_monthly_12 { get; set; }
        public int? position_money_2 { get; set; }
        public int? position_money_2_12 { get; set; }
        public int? compensation_monthly_2 { get; set; }
        public int? compensation_monthly_2_12 { get; set; }
        public int? total { get; set; }
        public int? position_money_3 { get; set; }
        public int? position_money_3_12 { get; set; }
        public int? compensation_monthly_3 { get; set; }
        public int? compensation_monthly_3_12 { get; set; }
        public int? position_money_4 { get; set; }
        public int? position_money_4_12 { get; set; }
        public int? compensation_monthly_4 { get; set; }
        public int? compensation_monthly_4_12 { get; set; }
        public int? house_rent { get; set; }
        public int? compensation_paid { get; set; }
        public int? compensation_paid_12 { get; set; }
        public int? special_compensation_with_full_salary { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? compensation_1 { get; set; }
        public int? compensation_2 { get; set; }
        public int? compensation_3 { get; set; }
        public int? compensation_4 { get; set; }
        public int? compensation_5 { get; set; }
        public int? compensation_6 { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total_2 { get; set; }
        public int? total_including_salary_and_fittings { get; set; }
        public int? total_including_salary_and_fittings_12 { get; set; }
        /// <summary>
        /// A three-state flag: null, false and true are distinct.
        /// </summary>
        public bool? is_footer { get; set; }
        /// <summary>
        /// Shares its property name with the list on t_personnel_salary_permanent but holds
        /// t_personnel_salary_government_deltail rows. Code that looks the list up by name alone
        /// must also check the owning type.
        /// </summary>
        public List<t_personnel_salary_government_deltail> personnel_salary_deltails { get; set; }
    }

    /// <summary>
    /// Person-level row of the civil-servant tree; first_name_th "รวม" marks a subtotal.
    /// </summary>
    public class t_personnel_salary_government_deltail
    {
        /// <summary>
        /// Person row of the civil-servant tree. Of the five trees, only this person row has a
        /// prefix field and an assignment record split into three fields.
        /// </summary>
        public string manpower { get; set; }
        public string prefix { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public string position { get; set; }
        public string position_level { get; set; }
        public bool? is_academic_line { get; set; }
        public bool? is_support_line { get; set; }
        public string management_position_name { get; set; }
        public string position_name { get; set; }
        /// <summary>
        /// assign_no and assign_document_date are text, while assign_effective_date is a DateTime?.
        /// The two dates need different handling: one must be parsed, and the other is already
        /// typed and may be null.
        /// </summary>
        public string assign_no { get; set; }
        public string assign_document_date { get; set; }
        public DateTime? assign_effective_date { get; set; }
        /// <summary>
        /// retire_year is text, not a number, so comparing it with the root's year needs both in
        /// the same form.
        /// </summary>
        public string retire_year { get; set; }
        public int? salary { get; set; }
        public int? estimated_salary_3_percent_1 { get; set; }
        public int? estimated_salary_3_percent_2 { get; set; }
        public int? estimated_salary_3_percent_3 { get; set; }
        public int? estimated_salary_3_percent_4 { get; set; }
        public int? estimated_salary_3_percent_sum { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? salary_minus_retirement_year { get; set; }
        public int? position_money { get; set; }
        public int? position_money_12 { get; set; }
        public int? compensation_monthly { get; set; }
        public int? compensation_monthly_12 { get; set; }
        public int? position_money_2 { get; set; }
        public int? position_money_2_12 { get; set; }
        public int? compensation_monthly_2 { get; set; }
        public int? compensation_monthly_2_12 { get; set; }
        public int? total { get; set; }
        public int? position_money_3 { get; set; }
        public int? position_money_3_12 { get; set; }
        public int? compensation_monthly_3 { get; set; }
        public int? compensation_monthly_3_12 { get; set; }
        public int? position_money_4 { get; set; }
        public int? position_money_4_12 { get; set; }
        public int? compensation_monthly_4 { get; set; }
        public int? compensation_monthly_4_12 { get; set; }
        public int? house_rent { get; set; }
        public int? compensation_paid { get; set; }
        public int? compensation_paid_12 { get; set; }
        public int? special_compensation_with_full_salary { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? compensation_1 { get; set; }
        public int? compensation_2 { get; set; }
        public int? compensation_3 { get; set; }
        public int? compensation_4 { get; set; }
        public int? compensation_5 { get; set; }
        public int? compensation_6 { get; set; }
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total_2 { get; set; }
        public int? total_including_salary_and_fittings { get; set; }
        public int? total_including_salary_and_fittings_12 { get; set; }
    }

    /// <summary>
    /// Header of a personnel statement, keyed by a Guid, with two row lists of nearly the same
    /// shape. Amounts at this level and below are decimal?, not the int? used in the salary trees.
    /// </summary>
    public class personnel_statement
    {
        [Key]
        public Guid? personnel_statement_uid { get; set; }
        public string academic_year_name_th { get; set; }
        public string sector { get; set; }
        public string revenue_estimates_type { get; set; }
        public string parent_agency_name { get; set; }
        public string agency_name_th { get; set; }
        public string agency_category_name { get; set; }
        public decimal? set_revenue_estimates { get; set; }
        public string author_name { get; set; }
        public string position_name { get; set; }
        public string phone { get; set; }
        public decimal? total_payment { get; set; }
        /// <summary>
        /// A DateTime? that nothing here sets, so it stays null unless assigned.
        /// </summary>
        public DateTime? version { get; set; }
        /// <summary>
        /// First row list, null until assigned.
        /// </summary>
        public List<t_personnel_statement_detail> personnel_statement_details { get; set; }
        /// <summary>
        /// Second row list; its rows differ from those of the first list only by the extra row
        /// field.
        /// </summary>
        public List<t_personnel_statement_detail_2> personnel_statement_details_2 { get; set; }
    }

    /// <summary>
    /// Row of the first statement list; personnel_statement_uid repeats the header key by name and
    /// type.
    /// </summary>
    public class t_personnel_statement_detail
    {
        [Key]
        public Guid? personnel_statement_detail_uid { get; set; }
        public Guid? personnel_statement_uid { get; set; }
        public string position_no { get; set; }
        public string full_name { get; set; }
        public string position_level { get; set; }
        public string major { get; set; }
        public string qualification { get; set; }
        /// <summary>
        /// start_date is a typed DateTime?, and start_dates is a separate string. Neither is
        /// derived from the other, so both must be set if a consumer reads both.
        /// </summary>
        public DateTime? start_date { get; set; }
        public string start_dates { get; set; }
        public decimal? salary_rate { get; set; }
        public decimal? increase_cost_of_living { get; set; }
        public decimal? social_security { get; set; }
        public decimal? monthly_remuneration { get; set; }
        /// <summary>
        /// The monthly and yearly totals are both stored values. With total_expenses_per_mount at
        /// 20000.00, this class does not set total_expenses_per_year to 240000.00.
        /// </summary>
        public decimal? total_expenses_per_mount { get; set; }
        public decimal? total_expenses_per_year { get; set; }
        public string department { get; set; }
        /// <summary>
        /// An int? with no ordering applied here. A List keeps insertion order, so any sort by
        /// row_no is done by whoever reads the list.
        /// </summary>
        public int? row_no { get; set; }

        /// <summary>
        /// A bare int? with no enum or range check, so it accepts any value or null.
        /// </summary>
        public int? topic_type { get; set; }
    }

    /// <summary>
    /// Row of the second statement list. Its key property has the same name as the first row type's
    /// key, so the two types cannot be told apart by key name.
    /// </summary>
    public class t_personnel_statement_detail_2
    {
        [Key]
        public Guid? personnel_statement_detail_uid { get; set; }
        public Guid? personnel_statement_uid { get; set; }
        public string position_no { get; set; }
        public string full_name { get; set; }
        public string position_level { get; set; }
        public string major { get; set; }
        public string qualification { get; set; }
        public DateTime? start_date { get; set; }
        public string start_dates { get; set; }
        public decimal? salary_rate { get; set; }
        public decimal? increase_cost_of_living { get; set; }
        public decimal? social_security { get; set; }
        public decimal? monthly_remuneration { get; set; }
        public decimal? total_expenses_per_mount { get; set; }
        public decimal? total_expenses_per_year { get; set; }
        public string department { get; set; }
        /// <summary>
        /// row sits beside row_no with nothing linking the two; only this row type has it.
        /// </summary>
        public int? row { get; set; }
        public int? row_no { get; set; }

        public int? topic_type { get; set; }
    }

    /// <summary>
    /// Budget request header with no key, made up of year labels, prior-act figures with their
    /// percentages, and one row list.
    /// </summary>
    public class set_personnel_budget
    {
        public string academic_year_name_th { get; set; }
        public string personnel_salary_permanent { get; set; }
        public string ministry_name_th { get; set; }
        public string agency_name_th { get; set; }
        public decimal? total_propose_budget1 { get; set; }
        public decimal? budget1 { get; set; }
        public decimal? total_propose_budget2 { get; set; }
        public decimal? budget2 { get; set; }
        /// <summary>
        /// Year fields are text, and nothing here ties them to the amounts that follow.
        /// </summary>
        public string year1 { get; set; }
        public decimal? act_old1 { get; set; }
        public decimal? disbursement_year_act_old1 { get; set; }
        /// <summary>
        /// The _percent fields are stored decimal? values that nothing here works out from the
        /// amounts. With act_old1 at 1000 and disbursement_year_act_old1 at 750, the percent holds
        /// whatever was sent, not 75.
        /// </summary>
        public decimal? disbursement_year_act_old1_percent { get; set; }
        public decimal? remaining_act_old1 { get; set; }
        public decimal? remaining_act_old1_percent { get; set; }
        public string year2 { get; set; }
        public decimal? act_old2 { get; set; }
        /// <summary>
        /// Text month label beside the decimal actually_paid amount.
        /// </summary>
        public string actually_paid_month { get; set; }
        public decimal? actually_paid { get; set; }
        public decimal? actually_paid_percent { get; set; }
        public decimal? remaining_act_old2 { get; set; }
        public decimal? remaining_act_old2_percent { get; set; }
        public decimal? not_include_salary1 { get; set; }
        public decimal? not_include_salary2 { get; set; }
        public DateTime? version { get; set; }
        /// <summary>
        /// Five year labels held as text, with nothing here tying them to the row columns.
        /// </summary>
        public string year_table1 { get; set; }
        public string year_table2 { get; set; }
        public string year_table3 { get; set; }
        public string year_table4 { get; set; }
        public string year_table5 { get; set; }
        /// <summary>
        /// Row list, null until assigned. A List keeps insertion order, so rows are read back in
        /// the order they were added.
        /// </summary>
        public List<t_set_personnel_budget_detail> set_personnel_budget_details { get; set; }
    }

    /// <summary>
    /// Row of set_personnel_budget_details. Rates are int? and budgets decimal?, so a rate here
    /// cannot hold a fraction, unlike the decimal? rates of
    /// t_set_personnel_budget_permanent_detail.
    /// </summary>
    public class t_set_personnel_budget_detail
    {
        /// <summary>
        /// A bool? flag; null and false both fail an is_bold == true test.
        /// </summary>
        public bool? is_bold { get; set; }
        public string topic { get; set; }
        public int? act_rate { get; set; }
        public decimal? act_budget { get; set; }
        public int? request_rate { get; set; }
        public decimal? request_budget { get; set; }
        public int? offer_rate { get; set; }
        public decimal? offer_budget { get; set; }
        public int? year1_rate { get; set; }
        public decimal? year1_budget { get; set; }
        public int? year2_rate { get; set; }
        public decimal? year2_budget { get; set; }
        public int? year3_rate { get; set; }
        public decimal? year3_budget { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Permanent budget request header with its own Guid key and one row list.
    /// </summary>
    public class set_personnel_budget_permanent
    {
        [Key]
        public Guid? set_personnel_budget_permanent_uid { get; set; }
        public string academic_year_name_th { get; set; }
        public string ministry_name_th { get; set; }
        public string agency_name_th { get; set; }
        /// <summary>
        /// The rate and budget for the regular-wage calculation are both decimal? and both stored,
        /// not computed.
        /// </summary>
        public decimal? calculate_regular_wages_rate { get; set; }
        public decimal? calculate_regular_wages_budget { get; set; }
        public decimal? act_old1 { get; set; }
        public decimal? disbursement_year_act_old1 { get; set; }
        public decimal? disbursement_year_act_old1_percent { get; set; }
        public decimal? remaining_act_old1 { get; set; }
        public decimal? remaining_act_old1_percent { get; set; }
        public decimal? act_old2 { get; set; }
        public decimal? actually_paid { get; set; }
        public decimal? actually_paid_percent { get; set; }
        public decimal? remaining_act_old2 { get; set; }
        public decimal? remaining_act_old2_percent { get; set; }
        /// <summary>
        /// average_per_month1 and average_per_month2 are stored values; no property divides an
        /// amount by a month count here.
        /// </summary>
        public decimal? average_per_month1 { get; set; }
        public decimal? average_per_month2 { get; set; }
        public DateTime? version { get; set; }
        /// <summary>
        /// Row list, null until assigned.
        /// </summary>
        public List<t_set_personnel_budget_permanent_detail> set_personnel_budget_permanent_details { get; set; }
    }

    /// <summary>
    /// Row of the permanent budget request. Rates and budgets are decimal?, and the act, the
    /// request, the offer and each of the three MTEF years come as rate-budget pairs.
    /// </summary>
    public class t_set_personnel_budget_permanent_detail
    {
        [Key]
        public Guid? set_personnel_budget_temporary_detail_uid { get; set; }
        public Guid? set_personnel_budget_temporary_uid { get; set; }
        public string topic { get; set; }
        public decimal? act_rate { get; set; }
        public decimal? act_budget { get; set; }
        public decimal? request_rate { get; set; }
        public decimal? request_budget { get; set; }
        public decimal? offer_request_rate { get; set; }
        public decimal? offer_request_budget { get; set; }
        public decimal? mtef_rate_year_1 { get; set; }
        public decimal? mtef_budget_year_1 { get; set; }
        public decimal? mtef_rate_year_2 { get; set; }
        public decimal? mtef_budget_year_2 { get; set; }
        public decimal? mtef_rate_year_3 { get; set; }
        public decimal? mtef_budget_year_3 { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// topic_type and row are bare int?. A List keeps insertion order, so any sort by row is
        /// done by the reader.
        /// </summary>
        public int? topic_type { get; set; }
        public int? row { get; set; }
    }

    /// <summary>
    /// Budget request header for the university table: the staffing frame, the summary figures,
    /// the two prior acts with their percentages and three row lists, one for each section.
    /// </summary>
    public class set_personnel_budget_university
    {
        public string academic_year_name_th { get; set; }
        public string ministry_name_th { get; set; }
        public string agency_name_th { get; set; }
        /// <summary>
        /// Check-box marks, drawn in Wingdings, so each holds the character code of the mark.
        /// </summary>
        public string check_box_1 { get; set; }
        public string check_box_2 { get; set; }
        /// <summary>
        /// The three frame figures are separate decimal? values; nothing checks that the occupied
        /// and no-money parts add up to total_power_rating_frame.
        /// </summary>
        public decimal? total_power_rating_frame { get; set; }
        public decimal? power_rating_frame_occupied_rate { get; set; }
        public decimal? power_rating_frame_no_money { get; set; }
        /// <summary>
        /// Rate and budget pairs summarising the proposal, the salary and the salary calculation,
        /// each stored rather than computed.
        /// </summary>
        public decimal? proposal_summary_rate { get; set; }
        public decimal? proposal_summary_budget { get; set; }
        public decimal? salary_summary_rate { get; set; }
        public decimal? salary_summary_budget { get; set; }
        public decimal? salary_calculation_summary_rate { get; set; }
        public decimal? salary_calculation_summary_budget { get; set; }
        public decimal? act_old1 { get; set; }
        public decimal? disbursement_year_act_old1 { get; set; }
        public decimal? disbursement_year_act_old1_percent { get; set; }
        public decimal? remaining_act_old1 { get; set; }
        public decimal? remaining_act_old1_percent { get; set; }
        public decimal? act_old2 { get; set; }
        public decimal? actually_paid { get; set; }
        public decimal? actually_paid_percent { get; set; }
        public decimal? remaining_act_old2 { get; set; }
        public decimal? remaining_act_old2_percent { get; set; }
        /// <summary>
        /// average_per_month_1 and average_per_month_2 are stored values, not derived from the act
        /// figures.
        /// </summary>
        public decimal? average_per_month_1 { get; set; }
        public decimal? average_per_month_2 { get; set; }
        public decimal? additional_money_paid_with_salary { get; set; }
        /// <summary>
        /// Section 1 rows. Like the other two lists, it is null until assigned and keeps insertion
        /// order.
        /// </summary>
        public List<t_set_personnel_budget_university_detail> set_personnel_budget_university_details { get; set; }
        public List<t_set_personnel_budget_university_detail_2> set_personnel_budget_university_details_2 { get; set; }
        public List<t_set_personnel_budget_university_detail_3> set_personnel_budget_university_details_3 { get; set; }
    }

    /// <summary>
    /// Section 1 row: act, outside money and total, then request and offer each split into
    /// budget, contribution income and total, then three MTEF years.
    /// </summary>
    public class t_set_personnel_budget_university_detail
    {
        /// <summary>
        /// A bare int? with no enum or range check.
        /// </summary>
        public int? topic_type { get; set; }
        public string topic { get; set; }
        public decimal? act_rate { get; set; }
        public decimal? act_budget { get; set; }
        /// <summary>
        /// money_outside has no rate partner, and neither do the two contribution-income amounts.
        /// </summary>
        public decimal? money_outside { get; set; }
        public decimal? total_rate { get; set; }
        public decimal? total_budget { get; set; }
        /// <summary>
        /// The request totals are stored beside their parts. Nothing here adds
        /// request_budget_budget and request_contribution_income_budget into request_total_budget;
        /// the offer columns work the same way.
        /// </summary>
        public decimal? request_budget_rate { get; set; }
        public decimal? request_budget_budget { get; set; }
        public decimal? request_contribution_income_budget { get; set; }
        public decimal? request_total_rate { get; set; }
        public decimal? request_total_budget { get; set; }
        public decimal? offer_budget_rate { get; set; }
        public decimal? offer_budget_budget { get; set; }
        public decimal? offer_contribution_income_budget { get; set; }
        public decimal? offer_total_rate { get; set; }
        public decimal? offer_total_budget { get; set; }
        public decimal? mtef_1_rate { get; set; }
        public decimal? mtef_1_budget { get; set; }
        public decimal? mtef_2_rate { get; set; }
        public decimal? mtef_2_budget { get; set; }
        public decimal? mtef_3_rate { get; set; }
        public decimal? mtef_3_budget { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Section 2 row (extra pay with the salary); is_header draws the section's title and headers.
    /// </summary>
    public class t_set_personnel_budget_university_detail_2
    {
        /// <summary>
        /// Null and false both fail an is_header == true test, so under that check only rows set to
        /// true count as headers.
        /// </summary>
        public bool? is_header { get; set; }
        public int? topic_type { get; set; }
        public string topic { get; set; }
        public decimal? request_rate { get; set; }
        public decimal? request_budget { get; set; }
        public decimal? offer_rate { get; set; }
        public decimal? offer_budget { get; set; }
        public decimal? mtef_rate_1 { get; set; }
        public decimal? mtef_budget_1 { get; set; }
        public decimal? mtef_rate_2 { get; set; }
        public decimal? mtef_budget_2 { get; set; }
        public decimal? mtef_rate_3 { get; set; }
        public decimal? mtef_budget_3 { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Section 3 row (annual spending plans); is_header draws the note and headers. The percent
    /// fields are sent as they are, not worked out from the amounts.
    /// </summary>
    public class t_set_personnel_budget_university_detail_3
    {
        public bool? is_header { get; set; }
        public int? topic_type { get; set; }
        public string topic { get; set; }
        /// <summary>
        /// For each of the two years, the whole plan and the public-sector amount are separate
        /// decimal? fields. Nothing here checks that the public-sector amount is no larger than the
        /// whole.
        /// </summary>
        public decimal? year_1_annual_spending_plan_all { get; set; }
        public decimal? year_1_annual_spending_plan_public_sector { get; set; }
        public decimal? year_1_annual_spending_plan_percent { get; set; }
        public decimal? year_2_annual_spending_plan_all { get; set; }
        public decimal? year_2_annual_spending_plan_public_sector { get; set; }
        public decimal? year_2_annual_spending_plan_percent { get; set; }
        /// <summary>
        /// A single stored value; no property works it out from the two years' figures.
        /// </summary>
        public decimal? compare_proportions { get; set; }
        public string remark { get; set; }
    }
}
