/*
 * Models an operating budget as a header plus four levels of rows. The header holds text labels
 * such as budget_year and date_range, and data_1 leads through detail, detail2 and detail3 down to
 * detail4 leaves. Each level has the same eight fields: list, two amounts, two quantities, rate,
 * total_amount and remark. A change to that set of fields has to be repeated in all four classes.
 * Only detail2 and detail3 have a rowno, so numbering exists only at those two depths. No list is
 * initialised, so each starts as null.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class operating_budget_ro_three
    {
        /// <summary>
        /// Year and date fields are strings and are kept as given, without parsing.
        /// </summary>
        public String budget_year { get; set; }
        public String date_range { get; set; }
        public String product { get; set; }
        public String agency_name_th { get; set; }
        public String sector { get; set; }
        public String disbursement_result_year { get; set; }
        public String set_year { get; set; }
        public List<operating_budget_ro_three_detail> data_1 { get; set; }
    }

    public class operating_budget_ro_three_detail
    {
        public String list { get; set; }
        public Decimal? amount_1 { get; set; }
        public Decimal? amount_2 { get; set; }
        public Decimal? quantity_1 { get; set; }
        public Decimal? quantity_2 { get; set; }
        public Decimal? rate { get; set; }
        public Decimal? total_amount { get; set; }
        public String remark { get; set; }
        public List<operating_budget_ro_three_detail2> data_2 { get; set; }
    }

    public class operating_budget_ro_three_detail2
    {
        /// <summary>
        /// Nullable, so an unnumbered row holds null rather than 0.
        /// </summary>
        public int? rowno { get; set; }
        public String list { get; set; }
        public Decimal? amount_1 { get; set; }
        public Decimal? amount_2 { get; set; }
        public Decimal? quantity_1 { get; set; }
        public Decimal? quantity_2 { get; set; }
        public Decimal? rate { get; set; }
        public Decimal? total_amount { get; set; }
        public String remark { get; set; }
        public List<operating_budget_ro_three_detail3> data_3 { get; set; }
    }

    public class operating_budget_ro_three_detail3
    {
        public int? rowno { get; set; }
        public String list { get; set; }
        public Decimal? amount_1 { get; set; }
        public Decimal? amount_2 { get; set; }
        public Decimal? quantity_1 { get; set; }
        public Decimal? quantity_2 { get; set; }
        public Decimal? rate { get; set; }
        public Decimal? total_amount { get; set; }
        public String remark { get; set; }
        public List<operating_budget_ro_three_detail4> data_4 { get; set; }
    }

    /// <summary>
    /// Leaf level with no child list.
    /// </summary>
    public class operating_budget_ro_three_detail4
    {
        public String list { get; set; }
        public Decimal? amount_1 { get; set; }
        public Decimal? amount_2 { get; set; }
        public Decimal? quantity_1 { get; set; }
        public Decimal? quantity_2 { get; set; }
        public Decimal? rate { get; set; }
        public Decimal? total_amount { get; set; }
        public String remark { get; set; }
    }
}
