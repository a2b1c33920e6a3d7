/*
 * Lists service fees under a header of budget year, date range and unit labels. Each row has a
 * service_fee_type, a list text, and figures for area, count_person, wage_month and wage_year.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models.RoThree
{
    public class service_fee_ro_three
    {
        public String budget_year { get; set; }
        public String date_range { get; set; }
        public String product { get; set; }
        public String agency_name_th { get; set; }
        public String sector { get; set; }
        public List<service_fee_ro_three_data_datail> data { get; set; }
    }

    public class service_fee_ro_three_data_datail
    {
        public String service_fee_type { get; set; }
        public String list { get; set; }
        /// <summary>
        /// area is a Decimal? here, unlike the String area in other RoThree models.
        /// </summary>
        public Decimal? area { get; set; }
        public Decimal? count_person { get; set; }
        public Decimal? wage_month { get; set; }
        public Decimal? wage_year { get; set; }
    }
}
