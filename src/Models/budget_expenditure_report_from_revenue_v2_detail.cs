/*
 * Carries one report row as a flat set of nullable slots: a topic type and flag, row numbers,
 * labels, four values, and numbered topic, amount and text columns. The type has no methods,
 * constructor or checks, so each property starts as null and keeps whatever a caller assigns. The
 * numbered slots have no indexer or collection behind them, so code that reads or fills them must
 * name each property, and each new column means a new property.
 */
namespace braberio.Models
{
    /// <summary>
    /// Every property can be null, including the int, bool and decimal ones, so readers must tell a
    /// missing value apart from zero or false.
    /// </summary>
    public class budget_expenditure_report_from_revenue_v2_detail
    {
        public int? topic_type { get; set; }
        /// <summary>
        /// Three states, not two: true, false, or null when never set; a test such as is_other ==
        /// true treats null the same as false.
        /// </summary>
        public bool? is_other { get; set; }
        public int? row { get; set; }
        /// <summary>
        /// row_no1 to row_no10 are separate int? slots, and nothing here ties them to row or to
        /// each other.
        /// </summary>
        public int? row_no1 { get; set; }
        public int? row_no2 { get; set; }
        public int? row_no3 { get; set; }
        public int? row_no4 { get; set; }
        public int? row_no5 { get; set; }
        public int? row_no6 { get; set; }
        public int? row_no7 { get; set; }
        public int? row_no8 { get; set; }
        public int? row_no9 { get; set; }
        public int? row_no10 { get; set; }

        public string topic { get; set; }
        public string qualification { get; set; }
        public string unit { get; set; }

        /// <summary>
        /// Lifted decimal arithmetic carries null through: with value1 = 10 and value2 = null,
        /// value1 + value2 is null, not 10, so a sum needs ?? 0 on each operand.
        /// </summary>
        public decimal? value1 { get; set; }
        public decimal? value2 { get; set; }
        public decimal? value3 { get; set; }
        public decimal? value4 { get; set; }

        public string topic1 { get; set; }
        public string topic2 { get; set; }
        public string topic3 { get; set; }
        public string topic4 { get; set; }
        public string topic5 { get; set; }
        public string topic6 { get; set; }
        public string topic7 { get; set; }
        public string topic8 { get; set; }
        public string topic9 { get; set; }
        public string topic10 { get; set; }
        public string topic11 { get; set; }
        public string topic12 { get; set; }
        public string topic13 { get; set; }
        public string topic14 { get; set; }
        public string topic15 { get; set; }
        public string topic16 { get; set; }
        public string topic17 { get; set; }
        public string topic18 { get; set; }
        /// <summary>
        /// The series have different lengths (topic 18, amount 20, text 26), so amount19 and
        /// amount20 have no topic slot with the same number.
        /// </summary>
        public decimal? amount1 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? amount3 { get; set; }
        public decimal? amount4 { get; set; }
        public decimal? amount5 { get; set; }
        public decimal? amount6 { get; set; }
        public decimal? amount7 { get; set; }
        public decimal? amount8 { get; set; }
        public decimal? amount9 { get; set; }
        public decimal? amount10 { get; set; }
        public decimal? amount11 { get; set; }
        public decimal? amount12 { get; set; }
        public decimal? amount13 { get; set; }
        public decimal? amount14 { get; set; }
        public decimal? amount15 { get; set; }
        public decimal? amount16 { get; set; }
        public decimal? amount17 { get; set; }
        public decimal? amount18 { get; set; }
        public decimal? amount19 { get; set; }
        public decimal? amount20 { get; set; }
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string text6 { get; set; }
        public string text7 { get; set; }
        public string text8 { get; set; }
        public string text9 { get; set; }
        public string text10 { get; set; }
        public string text11 { get; set; }
        public string text12 { get; set; }
        public string text13 { get; set; }
        public string text14 { get; set; }
        public string text15 { get; set; }
        public string text16 { get; set; }
        public string text17 { get; set; }
        public string text18 { get; set; }
        public string text19 { get; set; }
        public string text20 { get; set; }
        public string text21 { get; set; }
        public string text22 { get; set; }
        public string text23 { get; set; }
        public string text24 { get; set; }
        public string text25 { get; set; }
        public string text26 { get; set; }
    }
}
