/*
 * Carries one budget-request row as a flat set of properties: free-text plan fields are strings,
 * money and counts are nullable decimals, and six target_N strings sit side by side; nothing here
 * computes or checks a value.
 */
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class request_project_budget5
    {
        public string list { get; set; } //ลำดับ
        public string project_objectives { get; set; } //วัตถุประสงค์เพื่อการพัฒนา
        public string target_group { get; set; } //กลุ่มเป้าหมาย
        public string kpi { get; set; } //ตัวชี้วัดความสำเร็จ (KPI)
        public string target_sdg { get; set; } //เป้าหมายยุทธศาสตร์ชาติ อว. / SDG
        public decimal? compensation { get; set; }
        public decimal? cost { get; set; }
        public decimal? material_cost { get; set; }
        /// <summary>
        /// total_amount is stored beside compensation, cost and material_cost, not derived from
        /// them, and decimal? addition yields null if any part is null: a cost of 100 plus a null
        /// compensation gives null, not 100.
        /// </summary>
        public decimal? total_amount { get; set; }
        public string period { get; set; } //ระยะเวลา ที่จะบรรลุเป้าหมาย

        public decimal? project_amount { get; set; }

        //ความสอดคล้องกับ อว.
        public string target_1 { get; set; }
        public string target_2 { get; set; }
        public string target_3 { get; set; }
        public string target_4 { get; set; }
        public string target_5 { get; set; }
        public string target_6 { get; set; }

        public string unit { get; set; }
        public decimal? unit_amount { get; set; }
        public decimal? allocate_amount { get; set; }
        public decimal? request_amount { get; set; }
        public decimal? online { get; set; }
        public decimal? onsite { get; set; }
        public string budget_source { get; set; }
        public string remark { get; set; }

    }
}
