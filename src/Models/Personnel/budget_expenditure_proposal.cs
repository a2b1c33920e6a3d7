using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Personnel
{
    /// <summary>
    /// The key is a nullable Guid, so a new, unsaved proposal may have no id yet.
    /// </summary>
    public class budget_expenditure_proposal
    {
        [Key]
        public Guid? budget_expenditure_proposal_uid { get; set; }
        public string academic_year_name_th { get; set; }
        public string agency_category_name { get; set; }
        public string agency_name_th { get; set; }
        public string agency_type { get; set; }
        public int? type { get; set; }
        /// <summary>
        /// Nullable timestamp that tells saved versions of the same proposal apart.
        /// </summary>
        public DateTime? version { get; set; }
        /// <summary>
        /// Its detail type is not declared in this file.
        /// </summary>
        public List<t_budget_expenditure_proposal_detail> budget_expenditure_proposal_details { get; set; }
    }
    public class t_budget_expenditure_proposal_detail
    {
    }
}
