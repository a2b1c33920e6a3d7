/*
 * Pairs a budget year with rows of car number, amounts and a month held as both int? and string;
 * nothing here keeps the two month fields in step.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class budget_progress_insurances
    {
        public string budget_year { get; set; }
        public List<budget_progress_insurances_detail> data { get; set; }
    }

    public class budget_progress_insurances_detail
    {
        public string car_number { get; set; }
        public decimal? amount { get; set; }
        public decimal? car_act { get; set; }
        public int? month { get; set; }
        public string month_th { get; set; }
        public decimal? total_amount { get; set; }
    }
}
