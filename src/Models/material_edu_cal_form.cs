/*
 * Models an education material cost form: a header with year, faculty and area, a list of
 * curriculum entries, and a grand total. Each curriculum entry nests its own line items, which
 * split figures into two columns of amount, rate and subtotal plus a combined total. Every money
 * field is a nullable decimal and no total is calculated inside these classes, so any sum must be
 * filled in by the code that builds the form.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class material_edu_cal_form
    {
        public string budget_year { get; set; }
        public string faculty_name_th { get; set; }
        public string area { get; set; }
        public List<material_edu_cal_form_detail> data { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class material_edu_cal_form_detail
    {
        public string faculty_name_th { get; set; }
        public string area { get; set; }
        public string curriculum_name_th { get; set; }
        /// <summary>
        /// Semester and year labels are strings, not numbers, so they hold whatever text the caller
        /// supplies.
        /// </summary>
        public string semester_1 { get; set; }
        public string semester_2 { get; set; }
        public string year_1 { get; set; }
        public string year_2 { get; set; }
        public decimal? amount { get; set; }
        public List<material_edu_cal_form_detail2> data_detail { get; set; }
    }
    public class material_edu_cal_form_detail2
    {
        /// <summary>
        /// Nullable integer tag for the row; no class here interprets its values.
        /// </summary>
        public int? topic_type { get; set; }
        public string no { get; set; }
        public string topic { get; set; }
        public decimal? amount_1 { get; set; }
        public decimal? rate_1 { get; set; }
        public decimal? total_amount_1 { get; set; }
        public decimal? amount_2 { get; set; }
        public decimal? rate_2 { get; set; }
        public decimal? total_amount_2 { get; set; }
        public decimal? total_all_amount { get; set; }
    }
}
