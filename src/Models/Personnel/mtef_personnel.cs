/*
 * Holds an MTEF personnel table as a parent and a list of detail rows. The parent has agency text,
 * text for two act years and seven plan years, and a version. The detail rows hold decimal amounts
 * under the same column names. [Key] on the nullable Guid marks the parent's key, and the rows
 * declare none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Personnel
{
    public class mtef_personnel
    {
        [Key]
        public Guid? mtef_personnel_uid { get; set; }
        public string agency_name_th { get; set; }
        /// <summary>
        /// These nine fields are strings on the parent, while the rows store decimals under the
        /// same names. So on the parent they hold text rather than amounts.
        /// </summary>
        public string act_year1 { get; set; }
        public string act_year2 { get; set; }
        public string plans_year1 { get; set; }
        public string plans_year2 { get; set; }
        public string plans_year3 { get; set; }
        public string plans_year4 { get; set; }
        public string plans_year5 { get; set; }
        public string plans_year6 { get; set; }
        public string plans_year7 { get; set; }
        public DateTime? version { get; set; }
        /// <summary>
        /// Null until assigned, so check it before iterating.
        /// </summary>
        public List<t_mtef_personnel_detail> mtef_personnel_details { get; set; }
    }
    /// <summary>
    /// One row of the MTEF table: the amounts of the two act years, the seven plan years and
    /// their total, under a topic_type from 1 to 5.
    /// </summary>
    public class t_mtef_personnel_detail
    {
        public int? topic_type { get; set; }
        public string topic { get; set; }
        public decimal? act_year1 { get; set; }
        public decimal? act_year2 { get; set; }
        public decimal? plans_year1 { get; set; }
        public decimal? plans_year2 { get; set; }
        public decimal? plans_year3 { get; set; }
        public decimal? plans_year4 { get; set; }
        public decimal? plans_year5 { get; set; }
        public decimal? plans_year6 { get; set; }
        public decimal? plans_year7 { get; set; }
        public decimal? total { get; set; }
    }
}
