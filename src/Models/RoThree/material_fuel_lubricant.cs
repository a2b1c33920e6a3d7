/*
 * Carries fuel and lubricant figures on three levels: a header with a total_amount, groups keyed
 * by type with their own total_amount, and rows with registration_number, distance, average_rate
 * and total_amount. The totals at each level are stored values and are not summed here.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class material_fuel_lubricant
    {
        public String product { get; set; }
        public String agency_name_th { get; set; }
        public String sector { get; set; }
        public Decimal? total_amount { get; set; }
        public List<material_fuel_lubricant_detail> data { get; set; }
    }

    public class material_fuel_lubricant_detail
    {
        public String type { get; set; }
        public Decimal? total_amount { get; set; }
        public List<material_fuel_lubricant_data_detail> data_detail { get; set; }
    }

    public class material_fuel_lubricant_data_detail
    {
        /// <summary>
        /// rowno is text, so any numbering comes from the filling code.
        /// </summary>
        public String rowno { get; set; }
        public String type { get; set; }
        public String registration_number { get; set; }
        public Decimal? distance { get; set; }
        public Decimal? average_rate { get; set; }
        public Decimal? total_amount { get; set; }
    }
}
