/*
 * Holds a strategic summary for one budget year as a list of rows. Each row has a text label and
 * four nullable quantity figures.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_strategic
    {
        public string budget_year { get; set; }
        public List<summary_strategic_detail> data { get; set; }
    }
    public class summary_strategic_detail
    {
        public string list { get; set; }
        public decimal? target_quantity { get; set; }
        public decimal? kpi_quantity { get; set; }
        public decimal? achievement_quantity { get; set; }
        public decimal? strategy_quantity { get; set; }
    }
}
