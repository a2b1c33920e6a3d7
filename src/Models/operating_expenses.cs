/*
 * Shapes an operating expense sheet: header text fields, a nullable overall total, and expenditure
 * rows each with a numbered label, amount, clarifying text and bold flag. total_amount is stored,
 * not summed from the rows.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class operating_expenses
    {
        public string budget_year { get; set; }
        public string plan { get; set; }
        public string text { get; set; } 
        public string faculty_name_th { get; set; }
        public string budget_location_name_th { get; set; }
        public string request_year { get; set; }
        public decimal? total_amount { get; set; }
        public List<operating_expenses_detail> data { get; set; }

    }

    public class operating_expenses_detail
    {
        public string no { get; set; }
        public string expenditure_budget { get; set; }
        public decimal? amount { get; set; }
        public string clarification_summary { get; set; }
        /// <summary>
        /// Nullable, so a row can carry true, false or no value at all.
        /// </summary>
        public bool? is_bold { get; set; }
    }
}
