/*
 * Holds extra teaching fees for a semester: header labels, a row per person with position and
 * subject, and twelve monthly amounts plus a total at both row and header level. The header fields
 * month_1 to month_12 and total mirror the row columns by name but are stored values. Nothing here
 * sums the rows into them, so they can disagree unless the filling code keeps them in step.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class teaching_fee_extra_ro_three
    {
        public String budget_year { get; set; }
        public String product { get; set; }
        public String agency_name_th { get; set; }
        public String sector { get; set; }
        public String area { get; set; }
        public String year { get; set; }
        public String semester { get; set; }
        public List<teaching_fee_extra_ro_three_data> data { get; set; }
        public Decimal? month_1 { get; set; }
        public Decimal? month_2 { get; set; }
        public Decimal? month_3 { get; set; }
        public Decimal? month_4 { get; set; }
        public Decimal? month_5 { get; set; }
        public Decimal? month_6 { get; set; }
        public Decimal? month_7 { get; set; }
        public Decimal? month_8 { get; set; }
        public Decimal? month_9 { get; set; }
        public Decimal? month_10 { get; set; }
        public Decimal? month_11 { get; set; }
        public Decimal? month_12 { get; set; }
        public Decimal? total { get; set; }
    }

    public class teaching_fee_extra_ro_three_data
    {
        /// <summary>
        /// row_no is text, so the numbering and its order come from the filling code.
        /// </summary>
        public String row_no { get; set; }
        public String display_name { get; set; }
        public String position { get; set; }
        public String subject { get; set; }
        public Decimal? month_1 { get; set; }
        public Decimal? month_2 { get; set; }
        public Decimal? month_3 { get; set; }
        public Decimal? month_4 { get; set; }
        public Decimal? month_5 { get; set; }
        public Decimal? month_6 { get; set; }
        public Decimal? month_7 { get; set; }
        public Decimal? month_8 { get; set; }
        public Decimal? month_9 { get; set; }
        public Decimal? month_10 { get; set; }
        public Decimal? month_11 { get; set; }
        public Decimal? month_12 { get; set; }
        /// <summary>
        /// Stored, not derived from month_1 to month_12.
        /// </summary>
        public Decimal? total { get; set; }
    }
}
