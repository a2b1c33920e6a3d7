/*
 * Describes one agency's strategic-plan integration for an academic year. A parent holds four area
 * columns, nine plan columns and a budget, and a list of topic rows repeats those same columns.
 * Neither class declares a [Key], so this shape has no key property of its own.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Personnel
{
    public class integration_strategic_plan
    {
        public string academic_year_name_th { get; set; }
        public string agency_name_th { get; set; }
        public decimal? science { get; set; }
        public decimal? society { get; set; }
        public decimal? academic_service { get; set; }
        public decimal? nourish { get; set; }
        public decimal? plan_1 { get; set; }
        public decimal? plan_2 { get; set; }
        public decimal? plan_3 { get; set; }
        public decimal? plan_4 { get; set; }
        public decimal? plan_5 { get; set; }
        public decimal? plan_6 { get; set; }
        public decimal? plan_7 { get; set; }
        public decimal? plan_8 { get; set; }
        public decimal? plan_9 { get; set; }
        public decimal? budget { get; set; }
        /// <summary>
        /// Null until assigned. Each element repeats the parent's figure columns and adds topic and
        /// topic_type.
        /// </summary>
        public List<integration_strategic_plan_detail> integration_strategic_plan_details { get; set; }
    }

    /// <summary>
    /// A row names its topic and fills the same fourteen nullable figures as the parent: four
    /// areas, nine plans and a budget.
    /// </summary>
    public class integration_strategic_plan_detail
    {
        public string topic { get; set; }
        public decimal? science { get; set; }
        public decimal? society { get; set; }
        public decimal? academic_service { get; set; }
        public decimal? nourish { get; set; }
        public decimal? plan_1 { get; set; }
        public decimal? plan_2 { get; set; }
        public decimal? plan_3 { get; set; }
        public decimal? plan_4 { get; set; }
        public decimal? plan_5 { get; set; }
        public decimal? plan_6 { get; set; }
        public decimal? plan_7 { get; set; }
        public decimal? plan_8 { get; set; }
        public decimal? plan_9 { get; set; }
        public decimal? budget { get; set; }
        /// <summary>
        /// Nullable integer grouping code for the row. This class sets no range on it, so any int
        /// or null is accepted.
        /// </summary>
        public int? topic_type { get; set; }
    }
}
