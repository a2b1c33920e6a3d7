/*
 * Data shape for a building overview report: a budget year and a data list of detail rows. Each
 * row carries ordering fields (row_order, row_no, topic_type), location, quantity, price, and
 * request and offer amounts. It also carries building facts such as usable_area and
 * construction_period, along with readiness and equipment flags, laid out like the equipment
 * demand-status row.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models
{
    public class summary_overview_building
    {
        public string budget_year { get; set; }
        public List<summary_overview_building_detail> data { get; set; }
    }

    public class summary_overview_building_detail
    {
        public string row_order { get; set; }
        public string row_no { get; set; }
        public int? topic_type { get; set; }
        public string topic { get; set; }
        public string province { get; set; }
        public decimal? quantity { get; set; }
        public string unit { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? offer_amount { get; set; }
        public string remark { get; set; }
        public string assembly_details { get; set; }
        public decimal? usable_area { get; set; }
        public decimal? construction_period { get; set; }
        public decimal? quantity_period_work { get; set; }
        /// <summary>
        /// Each of the four readiness_action flags and the three appearance_equipment flags has a
        /// nullable bool form and a matching string form below without the underscore. Nothing
        /// keeps the two forms in step.
        /// </summary>
        public bool? readiness_action_1 { get; set; }
        public bool? readiness_action_2 { get; set; }
        public bool? readiness_action_3 { get; set; }
        public bool? readiness_action_4 { get; set; }
        public bool? appearance_equipment_1 { get; set; }
        public bool? appearance_equipment_2 { get; set; }
        public bool? appearance_equipment_3 { get; set; }
        public string education_type { get; set; }
        public string budget_location_name_th { get; set; }
        public string faculty_name_th { get; set; }
        public string readiness_action1 { get; set; }
        public string readiness_action2 { get; set; }
        public string readiness_action3 { get; set; }
        public string readiness_action4 { get; set; }
        public string appearance_equipment1 { get; set; }
        public string appearance_equipment2 { get; set; }
        public string appearance_equipment3 { get; set; }
    }
}
