/*
 * Holds a register-credits revenue estimate with a header carrying total_income, a list of rows
 * per topic, and a header-level list of major names. Each row also has its own majors list, where
 * each entry pairs a major_name with credits. major_name is the only field the two kinds of major
 * share, and nothing here links the two lists.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class revenue_estimate_register_credits
    {
        public String budget_year { get; set; }
        public String area { get; set; }
        public String faculty { get; set; }
        public String semester { get; set; }
        public String year { get; set; }
        public String budget_project_name_th { get; set; }
        public Decimal? total_income { get; set; }
        public List<revenue_estimate_register_credit> data { get; set; }
        public List<major_data> majors { get; set; }
    }

    public class revenue_estimate_register_credit
    {
        /// <summary>
        /// An int? with no meaning fixed by this class; null when unset.
        /// </summary>
        public int? topic_type { get; set; }
        public String education_level { get; set; }
        public String year_class { get; set; }
        public String code { get; set; }
        public String topic_code { get; set; }
        public String topic { get; set; }
        public Decimal? total_credits { get; set; }
        public Decimal? lecture_credits { get; set; }
        public Decimal? practical_credits { get; set; }
        public Decimal? total_lecture_credits { get; set; }
        public Decimal? total_practical_credits { get; set; }
        public Decimal? total_register_amount { get; set; }
        public List<major> majors { get; set; }
    }

    public class major_data
    {
        public String major_name { get; set; }
    }

    /// <summary>
    /// Differs from major_data only by having the credits value.
    /// </summary>
    public class major
    {
        public String major_name { get; set; }
        public Decimal? credits { get; set; }
    }

    
}
