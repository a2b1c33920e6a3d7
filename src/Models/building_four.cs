using System.Collections.Generic;

namespace braberio.Models
{
    /// <summary>
    /// Building form (ง.4). It shares its row types with ro_five; the action sums the year, budget
    /// and expense figures into the totals below.
    /// </summary>
    public class building_four
    {
        public List<building_types> building_type { get; set; }
        public decimal? sum_year1 { get; set; }
        public decimal? sum_year2 { get; set; }
        public decimal? sum_year3 { get; set; }
        public decimal? sum_year4 { get; set; }
        public decimal? sum_year5 { get; set; }
        public decimal? sum_year6 { get; set; }
        public List<budget_limits> budget_limit { get; set; } // งบประมาณภายในวงเงิน
        public decimal? amount { get; set; }
        public decimal? outside_amount { get; set; }
        public decimal? total_amount { get; set; }
        public List<readiness_actions> basic_information { get; set; } // ข้อมูลเบื้องต้นของสิ่งก่อสร้าง
        public List<boq_prices> boq { get; set; } // รูปแบบรายการ / รายการปริมาณงานและราคา
        public List<building_four_details> expense_category { get; set; }
        public decimal? total_expense { get; set; }
        public decimal? total_expense_vat { get; set; }
        public decimal? total_allexpense_vat { get; set; }
    }
}
