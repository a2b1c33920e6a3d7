using System.Collections.Generic;

namespace braberio.Models
{
    /// <summary>
    /// Expenditure summary v2: the year as text, the flat detail rows and their total.
    /// </summary>
    public class budget_expenditure_report_from_revenue_v2
    {
        public string academic_year_name_th { get; set; }
        public string academic_year_1 { get; set; }
        public string academic_year_2 { get; set; }
        public decimal? total { get; set; }
        public List<budget_expenditure_report_from_revenue_v2_detail> details { get; set; }
    }
}
