/*
 * Shapes a budget expenditure proposal as one parent record with a list of detail rows. The parent
 * holds agency and year texts, a type code and a version timestamp, and the rows carry paired rate
 * and amount columns. Every number is nullable, so a cell left unset reads as null rather than
 * zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Personnel
{
    public class budget_expenditure_proposal
    {
        /// <summary>
        /// [Key] marks this nullable Guid as the record's key. It is the only key in this model,
        /// because the detail rows declare none.
        /// </summary>
        [Key]
        public Guid? budget_expenditure_proposal_uid { get; set; }
        public string academic_year_name_th { get; set; }
        public string agency_category_name { get; set; }
        public string agency_name_th { get; set; }
        public string agency_type { get; set; }
        public int? type { get; set; }
        /// <summary>
        /// Nullable DateTime that nothing in the class fills, so it stays null until a caller sets
        /// it.
        /// </summary>
        public DateTime? version { get; set; }
        /// <summary>
        /// An auto-property with no initializer, so it is null until assigned. Code that walks the
        /// rows must check for null before looping.
        /// </summary>
        public List<t_budget_expenditure_proposal_detail> budget_expenditure_proposal_details { get; set; }
    }
    /// <summary>
    /// One row of the proposal table under a topic_type from 1 to 9. Each member ending in _1 is
    /// a rate and in _2 an amount; increase_decrease_from_year_2 and _4 are percentages.
    /// </summary>
    public class t_budget_expenditure_proposal_detail
    {
        public int? topic_type { get; set; }
        public string topic { get; set; }
        public decimal? act_year1_1 { get; set; }
        public decimal? act_year1_2 { get; set; }
        public decimal? disbursement_results_1 { get; set; }
        public decimal? disbursement_results_2 { get; set; }
        public decimal? budget_act_year2_1 { get; set; }
        public decimal? budget_act_year2_2 { get; set; }
        public decimal? adjust_the_base_year2_1 { get; set; }
        public decimal? adjust_the_base_year2_2 { get; set; }
        public decimal? request_1 { get; set; }
        public decimal? request_2 { get; set; }
        public decimal? offer_account1_1 { get; set; }
        public decimal? offer_account1_2 { get; set; }
        public decimal? offer_increase_decrease_1 { get; set; }
        public decimal? offer_increase_decrease_2 { get; set; }
        public decimal? offer_new_rate_1 { get; set; }
        public decimal? offer_new_rate_2 { get; set; }
        public decimal? offer_total_1 { get; set; }
        public decimal? offer_total_2 { get; set; }
        public decimal? increase_decrease_from_year_1 { get; set; }
        public decimal? increase_decrease_from_year_2 { get; set; }
        public decimal? increase_decrease_from_year_3 { get; set; }
        public decimal? increase_decrease_from_year_4 { get; set; }
        public decimal? mtef_1 { get; set; }
        public decimal? mtef_2 { get; set; }
        public decimal? mtef_3 { get; set; }
        /// <summary>
        /// Free text kept beside the numeric columns of a row, and null when not given.
        /// </summary>
        public string remark { get; set; }
    }
}
