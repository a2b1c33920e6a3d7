/*
 * Shapes a personnel expense budget in three levels. The parent holds rate-frame, act and
 * advance-money figures with their percentages. Its detail rows hold paired rate and budget
 * columns for act, request, offer and three years, and each detail row has its own list of
 * section-2 rows. Rates are nullable ints and budgets are nullable decimals throughout. The parent
 * and first-level rows carry [Key] Guids, while the section-2 rows carry none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Personnel
{
    public class personnel_expense_budget
    {
        [Key]
        public Guid? personnel_expense_budget_uid { get; set; }
        public string academic_year_name_th { get; set; }
        public string ministry_name_th { get; set; }
        public string agency_name_th { get; set; }
        public decimal? rate_frame_total { get; set; }
        public decimal? rate_frame_owner { get; set; }
        public decimal? rate_frame_free { get; set; }
        public decimal? rate_frame_not_free { get; set; }
        public decimal? budget_proposal_summary { get; set; }
        public decimal? budget_summary { get; set; }
        public decimal? salary_calculation { get; set; }
        public decimal? salary_calculation_budget { get; set; }
        public decimal? act_1 { get; set; }
        public decimal? act_1_disbursement_year { get; set; }
        /// <summary>
        /// Kept as its own field. The class does not compute it from act_1 or
        /// act_1_disbursement_year, so it holds only the value that was assigned.
        /// </summary>
        public decimal? act_1_disbursement_year_percentage { get; set; }
        public decimal? act_1_remaining { get; set; }
        public decimal? act_1_remaining_percentage { get; set; }
        public decimal? money_to_advance { get; set; }
        public decimal? money_to_advance_percentage { get; set; }
        public decimal? act_2 { get; set; }
        public decimal? act_2_actually_aid { get; set; }
        public decimal? act_2_actually_aid_percentage { get; set; }
        public decimal? act_2_remaining { get; set; }
        public decimal? act_2_remaining_percentage { get; set; }
        public decimal? average_per_month_1 { get; set; }
        public decimal? average_per_month_2 { get; set; }
        public decimal? other_additional { get; set; }
        public string remark { get; set; }
        public DateTime? version { get; set; }
        public List<t_personnel_expense_budget_detail> personnel_expense_budget_details { get; set; }
    }

    public class t_personnel_expense_budget_detail
    {
        [Key]
        public Guid? personnel_expense_budget_detail_uid { get; set; }
        /// <summary>
        /// Holds the parent's Guid under the parent's key name, which links each row to its
        /// personnel_expense_budget by value.
        /// </summary>
        public Guid? personnel_expense_budget_uid { get; set; }
        public string topic { get; set; }
        /// <summary>
        /// Rates are nullable ints, so they take whole numbers only, while the matching budget
        /// columns are decimals.
        /// </summary>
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
        public int? row { get; set; }
        /// <summary>
        /// [NotMapped] leaves is_bold out of database mapping. It is not stored or loaded with the
        /// row and has to be set in memory.
        /// </summary>
        [NotMapped]
        public bool? is_bold { get; set; }
        public int? topic_type { get; set; }
        /// <summary>
        /// Null until assigned. These section-2 rows hang under a single first-level row, not under
        /// the parent.
        /// </summary>
        public List<t_personnel_expense_budget_detail_2> personnel_expense_budget_details_2 { get; set; }
    }
    /// <summary>
    /// A section-2 row: is_header draws the section title and column headers above it, and
    /// topic_type picks a total row (1), a type row (2) or a list row (3).
    /// </summary>
    public class t_personnel_expense_budget_detail_2
    {
        public bool? is_header { get; set; }
        public int? topic_type { get; set; }
        public string type { get; set; }
        public string list { get; set; }
        /// <summary>
        /// Uses the same rate and budget pairs as the first-level rows but has no act pair, so
        /// section-2 rows start at request.
        /// </summary>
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
}
