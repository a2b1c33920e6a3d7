/*
 * Models a national budget record for an agency and academic year. It holds five log-report Guid
 * references, four area figures and a budget, plus a list of detail rows with the same figures.
 * Both the parent and each row carry a [Key] Guid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models.Personnel
{
    public class national_budget
    {
        [Key]
        public Guid? national_budget_uid { get; set; }
        public string academic_year_name_th { get; set; }
        public string agency_name_th { get; set; }
        public Guid? log_report_uid_government { get; set; }
        public Guid? log_report_uid_university { get; set; }
        public Guid? log_report_uid_government_employee { get; set; }
        public Guid? log_report_uid_permanent { get; set; }
        public Guid? log_report_uid_temporary { get; set; }
        public decimal? science { get; set; }
        public decimal? society { get; set; }
        public decimal? academic_service { get; set; }
        public decimal? nourish { get; set; }
        public decimal? budget { get; set; }
        public DateTime? version { get; set; }
        public List<t_national_budget_detail> national_budget_details { get; set; }
    }

    public class t_national_budget_detail
    {
        [Key]
        public Guid? national_budget_detail_uid { get; set; }
        /// <summary>
        /// Has the same name and type as the parent's key. A row is tied to its national_budget by
        /// holding that parent's Guid value.
        /// </summary>
        public Guid? national_budget_uid { get; set; }
        public string topic { get; set; }
        public decimal? science { get; set; }
        public decimal? society { get; set; }
        public decimal? academic_service { get; set; }
        public decimal? nourish { get; set; }
        public decimal? budget { get; set; }
        /// <summary>
        /// Nullable row number kept beside topic_type, and null when not set.
        /// </summary>
        public int? row { get; set; }
        
        public int? topic_type { get; set; }

    }
}
