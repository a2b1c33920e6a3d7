/*
 * Holds one report record as a flat set of nullable fields plus a list of child detail rows, with
 * no methods of its own, so every value is whatever the caller or data layer assigns. The parent
 * is identified by agency_report_uid, marked [Key], and each agency_report_detail carries a field
 * of the same name and type that ties it back to its parent. Fields are grouped by numeric
 * suffixes into text, bool and decimal families. Repeating tables are spelled out as separate row
 * properties rather than collections, so adding a row means adding properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

/// <summary>
/// A plain property bag with no constructor, validation or computed members, so no field depends on
/// another at runtime and any mix of nulls can be stored.
/// </summary>
public class agency_report
{
    /// <summary>
    /// [Key] from DataAnnotations marks this as the identifying property; it is a nullable Guid
    /// with no initializer, so a newly constructed instance has a null key until one is assigned.
    /// </summary>
    [Key]
    public Guid? agency_report_uid { get; set; }
    /// <summary>
    /// A second Guid, separate from the key; because it is nullable, a report can exist without it,
    /// and nothing here checks what it refers to.
    /// </summary>
    public Guid? change_project_detail_uid { get; set; }
    /// <summary>
    /// Unlike the other uid fields this one is a string, not a Guid, so comparing it with Guid
    /// values needs a conversion or the string form.
    /// </summary>
    public string budget_year_uid { get; set; }
    public string budget_year_name_th { get; set; }
    public string project_name_th { get; set; }
    public string responsible_agency_name_th { get; set; }
    public string responsible_faculty_name_th { get; set; }
    /// <summary>
    /// Dates are stored twice, as nullable DateTime here and as strings in startdate and enddate
    /// below; nothing in this class keeps the two forms in step, so changing one leaves the other
    /// as it was.
    /// </summary>
    public DateTime? start_date { get; set; }
    public DateTime? end_date { get; set; }
    /// <summary>
    /// String form of the dates with no format imposed, so any parsing must handle arbitrary or
    /// empty text.
    /// </summary>
    public string startdate { get; set; }
    public string enddate { get; set; }
    public string location { get; set; }
    /// <summary>
    /// Free-text answers keyed by a numeric suffix; there is no text_8, so the suffix is an
    /// identifier and not an index into a collection.
    /// </summary>
    public string text_6 { get; set; }
    public string text_7 { get; set; }
    public string text_9 { get; set; }
    public string text_10 { get; set; }
    /// <summary>
    /// These three flags share suffixes with the bool_11_N_text, text_11_N and decimal_11_N fields
    /// below. Null means unset and differs from false, so test with == true rather than casting.
    /// </summary>
    public bool? bool_11_1 { get; set; }
    public bool? bool_11_2 { get; set; }
    public bool? bool_11_3 { get; set; }
    public string bool_11_1_text { get; set; }
    public string bool_11_2_text { get; set; }
    public string bool_11_3_text { get; set; }
    /// <summary>
    /// Only the third flag in this group has a separate remark field.
    /// </summary>
    public string bool_11_3_remark { get; set; }
    public string text_11_1 { get; set; }
    public string text_11_2 { get; set; }
    public string text_11_3 { get; set; }
    /// <summary>
    /// Nullable decimals lift arithmetic in C#, so any null operand makes the result null: 5m +
    /// null is null. Coalesce with ?? 0 before summing.
    /// </summary>
    public decimal? decimal_11_1 { get; set; }
    public decimal? decimal_11_2 { get; set; }
    public decimal? decimal_11_3 { get; set; }
    /// <summary>
    /// Twenty-two numbered decimals form the 12_1 group, followed by fourteen in 12_2 and a single
    /// 12_3 value. Each is a separate property, so code that walks them must name each one or use
    /// reflection.
    /// </summary>
    public decimal? decimal_12_1_1 { get; set; }
    public decimal? decimal_12_1_2 { get; set; }
    public decimal? decimal_12_1_3 { get; set; }
    public decimal? decimal_12_1_4 { get; set; }
    public decimal? decimal_12_1_5 { get; set; }
    public decimal? decimal_12_1_6 { get; set; }
    public decimal? decimal_12_1_7 { get; set; }
    public decimal? decimal_12_1_8 { get; set; }
    public decimal? decimal_12_1_9 { get; set; }
    public decimal? decimal_12_1_10 { get; set; }
    public decimal? decimal_12_1_11 { get; set; }
    public decimal? decimal_12_1_12 { get; set; }
    public decimal? decimal_12_1_13 { get; set; }
    public decimal? decimal_12_1_14 { get; set; }
    public decimal? decimal_12_1_15 { get; set; }
    public decimal? decimal_12_1_16 { get; set; }
    public decimal? decimal_12_1_17 { get; set; }
    public decimal? decimal_12_1_18 { get; set; }
    public decimal? decimal_12_1_19 { get; set; }
    public decimal? decimal_12_1_20 { get; set; }
    public decimal? decimal_12_1_21 { get; set; }
    public decimal? decimal_12_1_22 { get; set; }
    public decimal? decimal_12_2_1 { get; set; }
    public decimal? decimal_12_2_2 { get; set; }
    public decimal? decimal_12_2_3 { get; set; }
    public decimal? decimal_12_2_4 { get; set; }
    public decimal? decimal_12_2_5 { get; set; }
    public decimal? decimal_12_2_6 { get; set; }
    public decimal? decimal_12_2_7 { get; set; }
    public decimal? decimal_12_2_8 { get; set; }
    public decimal? decimal_12_2_9 { get; set; }
    public decimal? decimal_12_2_10 { get; set; }
    public decimal? decimal_12_2_11 { get; set; }
    public decimal? decimal_12_2_12 { get; set; }
    public decimal? decimal_12_2_13 { get; set; }
    public decimal? decimal_12_2_14 { get; set; }
    public decimal? decimal_12_3_1 { get; set; }
    /// <summary>
    /// Despite the decimal_ prefix, these fifteen cells (3 rows by 5 columns) are strings, so
    /// numeric use needs parsing, and parsing can fail on non-numeric text.
    /// </summary>
    public string decimal_12_4_row_1_1 { get; set; }
    public string decimal_12_4_row_1_2 { get; set; }
    public string decimal_12_4_row_1_3 { get; set; }
    public string decimal_12_4_row_1_4 { get; set; }
    public string decimal_12_4_row_1_5 { get; set; }
    public string decimal_12_4_row_2_1 { get; set; }
    public string decimal_12_4_row_2_2 { get; set; }
    public string decimal_12_4_row_2_3 { get; set; }
    public string decimal_12_4_row_2_4 { get; set; }
    public string decimal_12_4_row_2_5 { get; set; }
    public string decimal_12_4_row_3_1 { get; set; }
    public string decimal_12_4_row_3_2 { get; set; }
    public string decimal_12_4_row_3_3 { get; set; }
    public string decimal_12_4_row_3_4 { get; set; }
    public string decimal_12_4_row_3_5 { get; set; }
    /// <summary>
    /// A string stored alongside the 12_4 grid; the class holds only whatever text is assigned, not
    /// file content.
    /// </summary>
    public string decimal_12_4_file { get; set; }
    /// <summary>
    /// Seven flags, each paired with a same-numbered text_13_N field, plus one shared
    /// text_13_remark for the whole group.
    /// </summary>
    public bool? bool_13_1 { get; set; }
    public bool? bool_13_2 { get; set; }
    public bool? bool_13_3 { get; set; }
    public bool? bool_13_4 { get; set; }
    public bool? bool_13_5 { get; set; }
    public bool? bool_13_6 { get; set; }
    public bool? bool_13_7 { get; set; }
    public string text_13_1 { get; set; }
    public string text_13_2 { get; set; }
    public string text_13_3 { get; set; }
    public string text_13_4 { get; set; }
    public string text_13_5 { get; set; }
    public string text_13_6 { get; set; }
    public string text_13_7 { get; set; }
    public string text_13_remark { get; set; }
    public string text_14 { get; set; }
    public string text_15 { get; set; }
    public string text_16 { get; set; }
    public string text_17 { get; set; }
    public string text_18 { get; set; }
    public string text_19 { get; set; }
    public string text_20 { get; set; }
    public string text_21 { get; set; }
    /// <summary>
    /// Entry 22 is split into two strings, unlike the single-string neighbours around it.
    /// </summary>
    public string text_22_1 { get; set; }
    public string text_22_2 { get; set; }
    public string text_23 { get; set; }
    public string text_24 { get; set; }
    /// <summary>
    /// Two flags with matching text_25_1 and text_25_2 strings come before the 25 table.
    /// </summary>
    public bool? bool_25_1 { get; set; }
    public bool? bool_25_2 { get; set; }
    public string text_25_1 { get; set; }
    public string text_25_2 { get; set; }
    /// <summary>
    /// Row 1 of the 25 table differs from the rest: it has two label strings, _1_1 and _1_2, while
    /// rows 2 to 42 each have one text_25_row_N. Every row has two decimals, _N_1 and _N_2.
    /// </summary>
    public string text_25_row_1_1 { get; set; }
    public string text_25_row_1_2 { get; set; }
    public decimal? decimal_25_row_1_1 { get; set; }
    public decimal? decimal_25_row_1_2 { get; set; }
    public string text_25_row_2 { get; set; }
    public decimal? decimal_25_row_2_1 { get; set; }
    public decimal? decimal_25_row_2_2 { get; set; }
    public string text_25_row_3 { get; set; }
    public decimal? decimal_25_row_3_1 { get; set; }
    public decimal? decimal_25_row_3_2 { get; set; }
    public string text_25_row_4 { get; set; }
    public decimal? decimal_25_row_4_1 { get; set; }
    public decimal? decimal_25_row_4_2 { get; set; }
    public string text_25_row_5 { get; set; }
    public decimal? decimal_25_row_5_1 { get; set; }
    public decimal? decimal_25_row_5_2 { get; set; }
    public string text_25_row_6 { get; set; }
    public decimal? decimal_25_row_6_1 { get; set; }
    public decimal? decimal_25_row_6_2 { get; set; }
    public string text_25_row_7 { get; set; }
    public decimal? decimal_25_row_7_1 { get; set; }
    public decimal? decimal_25_row_7_2 { get; set; }
    public string text_25_row_8 { get; set; }
    public decimal? decimal_25_row_8_1 { get; set; }
    public decimal? decimal_25_row_8_2 { get; set; }
    public string text_25_row_9 { get; set; }
    public decimal? decimal_25_row_9_1 { get; set; }
    public decimal? decimal_25_row_9_2 { get; set; }
    public string text_25_row_10 { get; set; }
    public decimal? decimal_25_row_10_1 { get; set; }
    public decimal? decimal_25_row_10_2 { get; set; }
    public string text_25_row_11 { get; set; }
    public decimal? decimal_25_row_11_1 { get; set; }
    public decimal? decimal_25_row_11_2 { get; set; }
    public string text_25_row_12 { get; set; }
    public decimal? decimal_25_row_12_1 { get; set; }
    public decimal? decimal_25_row_12_2 { get; set; }
    public string text_25_row_13 { get; set; }
    public decimal? decimal_25_row_13_1 { get; set; }
    public decimal? decimal_25_row_13_2 { get; set; }
    public string text_25_row_14 { get; set; }
    public decimal? decimal_25_row_14_1 { get; set; }
    public decimal? decimal_25_row_14_2 { get; set; }
    public string text_25_row_15 { get; set; }
    public decimal? decimal_25_row_15_1 { get; set; }
    public decimal? decimal_25_row_15_2 { get; set; }
    public string text_25_row_16 { get; set; }
    public decimal? decimal_25_row_16_1 { get; set; }
    public decimal? decimal_25_row_16_2 { get; set; }
    public string text_25_row_17 { get; set; }
    public decimal? decimal_25_row_17_1 { get; set; }
    public decimal? decimal_25_row_17_2 { get; set; }
    public string text_25_row_18 { get; set; }
    public decimal? decimal_25_row_18_1 { get; set; }
    public decimal? decimal_25_row_18_2 { get; set; }
    public string text_25_row_19 { get; set; }
    public decimal? decimal_25_row_19_1 { get; set; }
    public decimal? decimal_25_row_19_2 { get; set; }
    public string text_25_row_20 { get; set; }
    public decimal? decimal_25_row_20_1 { get; set; }
    public decimal? decimal_25_row_20_2 { get; set; }
    public string text_25_row_21 { get; set; }
    public decimal? decimal_25_row_21_1 { get; set; }
    public decimal? decimal_25_row_21_2 { get; set; }
    public string text_25_row_22 { get; set; }
    public decimal? decimal_25_row_22_1 { get; set; }
    public decimal? decimal_25_row_22_2 { get; set; }
    public string text_25_row_23 { get; set; }
    public decimal? decimal_25_row_23_1 { get; set; }
    public decimal? decimal_25_row_23_2 { get; set; }
    public string text_25_row_24 { get; set; }
    public decimal? decimal_25_row_24_1 { get; set; }
    public decimal? decimal_25_row_24_2 { get; set; }
    public string text_25_row_25 { get; set; }
    public decimal? decimal_25_row_25_1 { get; set; }
    public decimal? decimal_25_row_25_2 { get; set; }
    public string text_25_row_26 { get; set; }
    public decimal? decimal_25_row_26_1 { get; set; }
    public decimal? decimal_25_row_26_2 { get; set; }
    public string text_25_row_27 { get; set; }
    public decimal? decimal_25_row_27_1 { get; set; }
    public decimal? decimal_25_row_27_2 { get; set; }
    public string text_25_row_28 { get; set; }
    public decimal? decimal_25_row_28_1 { get; set; }
    public decimal? decimal_25_row_28_2 { get; set; }
    public string text_25_row_29 { get; set; }
    public decimal? decimal_25_row_29_1 { get; set; }
    public decimal? decimal_25_row_29_2 { get; set; }
    public string text_25_row_30 { get; set; }
    public decimal? decimal_25_row_30_1 { get; set; }
    public decimal? decimal_25_row_30_2 { get; set; }
    public string text_25_row_31 { get; set; }
    public decimal? decimal_25_row_31_1 { get; set; }
    public decimal? decimal_25_row_31_2 { get; set; }
    public string text_25_row_32 { get; set; }
    public decimal? decimal_25_row_32_1 { get; set; }
    public decimal? decimal_25_row_32_2 { get; set; }
    public string text_25_row_33 { get; set; }
    public decimal? decimal_25_row_33_1 { get; set; }
    public decimal? decimal_25_row_33_2 { get; set; }
    public string text_25_row_34 { get; set; }
    public decimal? decimal_25_row_34_1 { get; set; }
    public decimal? decimal_25_row_34_2 { get; set; }
    public string text_25_row_35 { get; set; }
    public decimal? decimal_25_row_35_1 { get; set; }
    public decimal? decimal_25_row_35_2 { get; set; }
    public string text_25_row_36 { get; set; }
    public decimal? decimal_25_row_36_1 { get; set; }
    public decimal? decimal_25_row_36_2 { get; set; }
    public string text_25_row_37 { get; set; }
    public decimal? decimal_25_row_37_1 { get; set; }
    public decimal? decimal_25_row_37_2 { get; set; }
    public string text_25_row_38 { get; set; }
    public decimal? decimal_25_row_38_1 { get; set; }
    public decimal? decimal_25_row_38_2 { get; set; }
    public string text_25_row_39 { get; set; }
    public decimal? decimal_25_row_39_1 { get; set; }
    public decimal? decimal_25_row_39_2 { get; set; }
    public string text_25_row_40 { get; set; }
    public decimal? decimal_25_row_40_1 { get; set; }
    public decimal? decimal_25_row_40_2 { get; set; }
    public string text_25_row_41 { get; set; }
    public decimal? decimal_25_row_41_1 { get; set; }
    public decimal? decimal_25_row_41_2 { get; set; }
    public string text_25_row_42 { get; set; }
    public decimal? decimal_25_row_42_1 { get; set; }
    public decimal? decimal_25_row_42_2 { get; set; }
    /// <summary>
    /// The column totals are stored, not derived, and nothing here sums the 42 rows. If row 1 holds
    /// 100 and row 2 holds 50 in column 1 and all other rows are null, decimal_25_total_1 keeps
    /// whatever was last assigned rather than 150.
    /// </summary>
    public decimal? decimal_25_total_1 { get; set; }
    public decimal? decimal_25_total_2 { get; set; }
    public string text_26_1 { get; set; }
    public string text_26_2 { get; set; }
    public string text_26_3 { get; set; }
    /// <summary>
    /// A 3 by 3 grid of strings named row then column, so text_26_4_row_2_3 is row 2, column 3.
    /// </summary>
    public string text_26_4_row_1_1 { get; set; }
    public string text_26_4_row_1_2 { get; set; }
    public string text_26_4_row_1_3 { get; set; }
    public string text_26_4_row_2_1 { get; set; }
    public string text_26_4_row_2_2 { get; set; }
    public string text_26_4_row_2_3 { get; set; }
    public string text_26_4_row_3_1 { get; set; }
    public string text_26_4_row_3_2 { get; set; }
    public string text_26_4_row_3_3 { get; set; }
    /// <summary>
    /// Null, false and true are three distinct states here, so a filter on is_sent == false skips
    /// records where the flag was never set.
    /// </summary>
    public bool? is_sent { get; set; }

    /// <summary>
    /// Child rows of this report. The list has no initializer, so it is null on a new instance and
    /// must be created before Add is called.
    /// </summary>
    public List<agency_report_detail> agency_report_details { get; set; }
}

/// <summary>
/// A child row linked to a report through agency_report_uid, which matches the parent's key name
/// and Guid? type.
/// </summary>
public class agency_report_detail
{
    /// <summary>
    /// Own key, a nullable Guid that is unset on construction, like the parent's key.
    /// </summary>
    [Key]
    public Guid? agency_report_detail_uid { get; set; }
    /// <summary>
    /// Link back to the owning agency_report; because it is nullable a detail can exist unattached,
    /// and nothing here checks that the parent exists.
    /// </summary>
    public Guid? agency_report_uid { get; set; }
    /// <summary>
    /// type and row are unbounded decimals rather than integers, so grouping or ordering by them
    /// compares decimal values; 2.0 and 2 count as equal.
    /// </summary>
    public decimal? type { get; set; }
    public string text_1 { get; set; }
    public string text_2 { get; set; }
    /// <summary>
    /// The URL and name are separate strings with nothing tying them together, so updating one
    /// leaves the other unchanged.
    /// </summary>
    public string file_url { get; set; }
    public string file_name { get; set; }
    public decimal? row { get; set; }
}
