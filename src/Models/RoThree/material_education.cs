/*
 * Holds material figures for education as a tree with a header and three levels of rows beneath
 * it. The header has text labels, and its data_1 holds rows keyed by education_level. Each of
 * those rows holds rows keyed by curriculum, and each of those holds rows keyed by major. Every
 * level repeats the same seventeen nullable Decimal columns, so a total can sit beside its
 * breakdown at each depth. The classes only carry data and do not compute or check any total.
 * There are no constructors or initializers, so each list and each number stays null until a
 * caller sets it.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    /// <summary>
    /// Root of the tree. The six String labels are plain text, so semester and year values are
    /// neither parsed nor validated here.
    /// </summary>
    public class material_education
    {
        public String product { get; set; }
        public String agency_name_th { get; set; }
        public String sector { get; set; }
        public String semester_year_1 { get; set; }
        public String semester_year_2 { get; set; }
        public String material_semester_year_1 { get; set; }
        public String material_semester_year_2 { get; set; }
        /// <summary>
        /// Year-one block: five level columns, then total_semester_year_level_1,
        /// rate_semester_year_level_1 and material_amount_1. The year-two block below follows the
        /// same pattern, so changing one block usually means changing the other and all three
        /// detail classes as well.
        /// </summary>
        public Decimal? semester_year_1_level_1 { get; set; }
        public Decimal? semester_year_1_level_2 { get; set; }
        public Decimal? semester_year_1_level_3 { get; set; }
        public Decimal? semester_year_1_level_4 { get; set; }
        public Decimal? semester_year_1_level_5 { get; set; }
        public Decimal? total_semester_year_level_1 { get; set; }
        public Decimal? rate_semester_year_level_1 { get; set; }
        public Decimal? material_amount_1 { get; set; }
        public Decimal? semester_year_2_level_1 { get; set; }
        public Decimal? semester_year_2_level_2 { get; set; }
        public Decimal? semester_year_2_level_3 { get; set; }
        public Decimal? semester_year_2_level_4 { get; set; }
        public Decimal? semester_year_2_level_5 { get; set; }
        public Decimal? total_semester_year_level_2 { get; set; }
        public Decimal? rate_semester_year_level_2 { get; set; }
        public Decimal? material_amount_2 { get; set; }
        /// <summary>
        /// Stored like every other column. No getter here derives it from the two year blocks, so
        /// it holds whatever the filling code set, or null when unset.
        /// </summary>
        public Decimal? total_material { get; set; }
        /// <summary>
        /// Null unless set, so code walking the tree must handle a null list as well as an empty
        /// one.
        /// </summary>
        public List<material_education_detail1> data_1 { get; set; }
    }

    /// <summary>
    /// Second level: the same numeric columns as the root, labelled by education_level, with its
    /// curriculum rows in data_2.
    /// </summary>
    public class material_education_detail1
    {
        public String education_level { get; set; }
        public Decimal? semester_year_1_level_1 { get; set; }
        public Decimal? semester_year_1_level_2 { get; set; }
        public Decimal? semester_year_1_level_3 { get; set; }
        public Decimal? semester_year_1_level_4 { get; set; }
        public Decimal? semester_year_1_level_5 { get; set; }
        public Decimal? total_semester_year_level_1 { get; set; }
        public Decimal? rate_semester_year_level_1 { get; set; }
        public Decimal? material_amount_1 { get; set; }
        public Decimal? semester_year_2_level_1 { get; set; }
        public Decimal? semester_year_2_level_2 { get; set; }
        public Decimal? semester_year_2_level_3 { get; set; }
        public Decimal? semester_year_2_level_4 { get; set; }
        public Decimal? semester_year_2_level_5 { get; set; }
        public Decimal? total_semester_year_level_2 { get; set; }
        public Decimal? rate_semester_year_level_2 { get; set; }
        public Decimal? material_amount_2 { get; set; }
        public Decimal? total_material { get; set; }
        public List<material_education_detail2> data_2 { get; set; }
    }

    /// <summary>
    /// Third level, labelled by curriculum, with its major rows in data_3.
    /// </summary>
    public class material_education_detail2
    {
        public String curriculum { get; set; }
        public Decimal? semester_year_1_level_1 { get; set; }
        public Decimal? semester_year_1_level_2 { get; set; }
        public Decimal? semester_year_1_level_3 { get; set; }
        public Decimal? semester_year_1_level_4 { get; set; }
        public Decimal? semester_year_1_level_5 { get; set; }
        public Decimal? total_semester_year_level_1 { get; set; }
        public Decimal? rate_semester_year_level_1 { get; set; }
        public Decimal? material_amount_1 { get; set; }
        public Decimal? semester_year_2_level_1 { get; set; }
        public Decimal? semester_year_2_level_2 { get; set; }
        public Decimal? semester_year_2_level_3 { get; set; }
        public Decimal? semester_year_2_level_4 { get; set; }
        public Decimal? semester_year_2_level_5 { get; set; }
        public Decimal? total_semester_year_level_2 { get; set; }
        public Decimal? rate_semester_year_level_2 { get; set; }
        public Decimal? material_amount_2 { get; set; }
        public Decimal? total_material { get; set; }
        public List<material_education_detail3> data_3 { get; set; }
    }

    /// <summary>
    /// Leaf level labelled by major. It has no child list, so the tree stops here.
    /// </summary>
    public class material_education_detail3
    {
        public String major { get; set; }
        public Decimal? semester_year_1_level_1 { get; set; }
        public Decimal? semester_year_1_level_2 { get; set; }
        public Decimal? semester_year_1_level_3 { get; set; }
        public Decimal? semester_year_1_level_4 { get; set; }
        public Decimal? semester_year_1_level_5 { get; set; }
        public Decimal? total_semester_year_level_1 { get; set; }
        public Decimal? rate_semester_year_level_1 { get; set; }
        public Decimal? material_amount_1 { get; set; }
        public Decimal? semester_year_2_level_1 { get; set; }
        public Decimal? semester_year_2_level_2 { get; set; }
        public Decimal? semester_year_2_level_3 { get; set; }
        public Decimal? semester_year_2_level_4 { get; set; }
        public Decimal? semester_year_2_level_5 { get; set; }
        public Decimal? total_semester_year_level_2 { get; set; }
        public Decimal? rate_semester_year_level_2 { get; set; }
        public Decimal? material_amount_2 { get; set; }
        public Decimal? total_material { get; set; }
    }
}
