/*
 * A request summary shaped as a three-level tree: the root holds data_1 rows, each of which holds
 * data_2 rows, each of which holds data_3 rows. Every level, root included, carries its own plans
 * list of budget_plan name and value pairs. rowno and list label each row; is_bold appears on the
 * second and third levels, and color only on the second.
 */
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class request_summary
    {
        public string budget_year { get; set; }
        public string short_budget_year { get; set; }
        public List<budget_plan> plans { get; set; }

        public List<request_summary_detail> data_1 { get; set; }
    }

    public class request_summary_detail
    {
        public string rowno { get; set; }
        public string list { get; set; }
        public List<budget_plan> plans { get; set; }

        public List<request_summary_detail2> data_2 { get; set; }
    }

    public class request_summary_detail2
    {
        public string rowno { get; set; }
        public string list { get; set; }
        public List<budget_plan> plans { get; set; }

        public bool? is_bold { get; set; }
        public string color { get; set; }

        public List<request_summary_detail3> data_3 { get; set; }
    }

    public class request_summary_detail3
    {
        public string rowno { get; set; }
        public string list { get; set; }
        public List<budget_plan> plans { get; set; }

        public bool? is_bold { get; set; }
    }

    /// <summary>
    /// One named amount; value is nullable, so a plan can be listed with no figure.
    /// </summary>
    public class budget_plan
    {
        public string budget_plan_name { get; set; }
        public decimal? value { get; set; }
    }
}
