/*
 * Holds one report row of six string columns and five nullable int sums; nothing here links the
 * sums to the columns or computes total.
 */
namespace braberio.Models
{
    public class budget_report
    {
        public string fac { get; set; }
        public string salaya { get; set; }
        public string bophitphimuk { get; set; }
        public string pohchang { get; set; }
        public string klai_kangwon { get; set; }
        public string total { get; set; }
        public int? sum1 { get; set; }
        public int? sum2 { get; set; }
        public int? sum3 { get; set; }
        public int? sum4 { get; set; }
        public int? sum5 { get; set; }
    }
}
