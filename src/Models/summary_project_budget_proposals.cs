/*
 * Header for project budget proposals: year strings, a faculty name, and a data_1 list of
 * summary_project_budget_proposals1 rows.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_project_budget_proposals
    {
        public string budget_year { get; set; }
        public string faculty_name_th { get; set; }
        public string allocate_year { get; set; }
        public string request_year { get; set; }
        public List<summary_project_budget_proposals1> data_1 { get; set; }
    }
}
