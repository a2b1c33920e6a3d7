/*
 * Describes one personnel table as a request body: a header with thirty-three nullable number
 * columns, value_1 to value_33, and a list of detail rows, each carrying a text topic, a nullable
 * topic_type and its own nullable value_N numbers. Every number is double?, so a column left out
 * of the posted JSON binds to null rather than 0. The types have no methods and only carry values.
 */
using System.Collections.Generic;

namespace braberio.Models.Personnel
{
    /// <summary>
    /// Header of the personnel tables 1 to 12. The value_N totals are computed from the detail
    /// rows by each report action (Sum over double?), overwriting what the client sent.
    /// </summary>
    public class personnel_report
    {
        /// <summary>
        /// Sum over double? passes over nulls: detail values of 2, null and 3 give 5 for a column,
        /// and an empty detail list gives 0, not null.
        /// </summary>
        public double? value_1 { get; set; }
        public double? value_2 { get; set; }
        public double? value_3 { get; set; }
        public double? value_4 { get; set; }
        public double? value_5 { get; set; }
        public double? value_6 { get; set; }
        public double? value_7 { get; set; }
        public double? value_8 { get; set; }
        public double? value_9 { get; set; }
        public double? value_10 { get; set; }
        public double? value_11 { get; set; }
        public double? value_12 { get; set; }
        public double? value_13 { get; set; }
        public double? value_14 { get; set; }
        public double? value_15 { get; set; }
        public double? value_16 { get; set; }
        public double? value_17 { get; set; }
        public double? value_18 { get; set; }
        public double? value_19 { get; set; }
        public double? value_20 { get; set; }
        public double? value_21 { get; set; }
        public double? value_22 { get; set; }
        public double? value_23 { get; set; }
        public double? value_24 { get; set; }
        public double? value_25 { get; set; }
        public double? value_26 { get; set; }
        public double? value_27 { get; set; }
        public double? value_28 { get; set; }
        public double? value_29 { get; set; }
        public double? value_30 { get; set; }
        public double? value_31 { get; set; }
        public double? value_32 { get; set; }
        public double? value_33 { get; set; }
        /// <summary>
        /// A body without this field leaves the list null, not empty; the rows keep the order in
        /// which they were posted.
        /// </summary>
        public List<t_personnel_report_detail> personnel_report_detail { get; set; }
    }

    /// <summary>
    /// One row of a personnel table; topic_type says which rows count toward the totals.
    /// </summary>
    public class t_personnel_report_detail
    {
        public string topic { get; set; }
        /// <summary>
        /// Being int?, a topic_type left out of a row binds to null, and a comparison of null with
        /// any type number is false, so such a row matches no type.
        /// </summary>
        public int? topic_type { get; set; }
        public double? value_1 { get; set; }
        public double? value_2 { get; set; }
        public double? value_3 { get; set; }
        public double? value_4 { get; set; }
        public double? value_5 { get; set; }
        public double? value_6 { get; set; }
        public double? value_7 { get; set; }
        public double? value_8 { get; set; }
        public double? value_9 { get; set; }
        public double? value_10 { get; set; }
        public double? value_11 { get; set; }
        public double? value_12 { get; set; }
        public double? value_13 { get; set; }
        public double? value_14 { get; set; }
        public double? value_15 { get; set; }
        public double? value_16 { get; set; }
        public double? value_17 { get; set; }
        public double? value_18 { get; set; }
        public double? value_19 { get; set; }
        public double? value_20 { get; set; }
        public double? value_21 { get; set; }
        public double? value_22 { get; set; }
        public double? value_23 { get; set; }
        public double? value_24 { get; set; }
        public double? value_25 { get; set; }
        public double? value_26 { get; set; }
        public double? value_27 { get; set; }
        public double? value_28 { get; set; }
        public double? value_29 { get; set; }
        public double? value_31 { get; set; }
        public double? value_32 { get; set; }
    }
}
