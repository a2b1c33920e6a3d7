/*
 * Groups project rows under budget plans for one budget year: budget_projects holds plans, and
 * each plan holds its project rows.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class budget_projects
    {
        public string budget_year { get; set; }
        public List<budget_projects_detail> data { get; set; }
    }

    public class budget_projects_detail
    {
        public string budget_plan { get; set; }
        public List<budget_projects_data_detail> detail { get; set; }
    }

    public class budget_projects_data_detail
    {
        public int? topic_type { get; set; }
        public string row_no { get; set; }
        public string project { get; set; }
        public string project_style { get; set; }
        public decimal? budget_amount { get; set; }
        /// <summary>
        /// Dates are plain strings, so nothing here parses them or checks that start comes before
        /// end, and sorting them sorts by characters.
        /// </summary>
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string responsible_agency { get; set; }
        public string responsible_person { get; set; }
    }
}
