/*
 * Data shape for an equipment demand-status report: a header with the budget year and three
 * request-year strings, and a data list of detail rows. Each detail row mixes ordering fields
 * (row_order, row_no, topic_type), asset counts, prices, request and offer amounts, and per-year
 * flags. The classes have no behavior, and every value is stored exactly as it was set.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models
{
    public class summary_demand_status_equipment
    {
        public string budget_year { get; set; }
        /// <summary>
        /// Header year fields are strings, while detail rows use decimals with the same names. The
        /// shared suffix is the only link between a heading and its column.
        /// </summary>
        public string request_assets_year_1 { get; set; }
        public string request_assets_year_2 { get; set; }
        public string request_assets_year_3 { get; set; }
        public List<summary_demand_status_equipment_detail> data { get; set; }
    }

    public class summary_demand_status_equipment_detail
    {
        public string row_order { get; set; }
        public string row_no { get; set; }
        public  int? topic_type { get; set; }
        public string topic { get; set; }
        public decimal? request_assets_year_1 { get; set; }
        public decimal? request_assets_year_2 { get; set; }
        public decimal? request_assets_year_3 { get; set; }
        public decimal? asset_available_amount { get; set; }
        public decimal? asset_broken_amount { get; set; }
        public decimal? not_available { get; set; }
        public decimal? average_service_life { get; set; }
        public string unit { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? replacement_original { get; set; }
        public decimal? increase_efficiency { get; set; }
        public decimal? building { get; set; }
        public decimal? total_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? offer_amount { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// Each flag has a nullable bool form here and a string form further down (conform1 and the
        /// others). Nothing links the two forms, so setting one leaves the other unchanged.
        /// </summary>
        public bool? conform_1 { get; set; }
        public bool? conform_2 { get; set; }
        public bool? conform_3 { get; set; }
        public bool? standard_price_1 { get; set; }
        public bool? standard_price_2 { get; set; }
        public bool? standard_price_3 { get; set; }
        /// <summary>
        /// Column(TypeName) asks a mapper that reads schema annotations for a decimal(18,4) column:
        /// 18 digits in all, 4 of them after the point. Only the three limit_price properties carry
        /// this attribute.
        /// </summary>
        [Column(TypeName = "decimal(18,4)")]
        public decimal? limit_price_1 { get; set; }
        [Column(TypeName = "decimal(18,4)")]
        public decimal? limit_price_2 { get; set; }
        [Column(TypeName = "decimal(18,4)")]
        public decimal? limit_price_3 { get; set; }
        public bool? unique_feature_1 { get; set; }
        public bool? unique_feature_2 { get; set; }
        public bool? unique_feature_3 { get; set; }
        public string budget_location_name_th { get; set; }
        public string faculty_name_th { get; set; }
        public string conform1 { get; set; }
        public string conform2 { get; set; }
        public string conform3 { get; set; }
        public string standard_price1 { get; set; }
        public string standard_price2 { get; set; }
        public string standard_price3 { get; set; }
        public string unique_feature1 { get; set; }
        public string unique_feature2 { get; set; }
        public string unique_feature3 { get; set; }
    }
}
