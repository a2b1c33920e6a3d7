/*
 * Describes one construction-proposal form as a single large object: header strings, nested lists
 * of small row classes for each table section, and nullable decimal amounts. Every value is a
 * plain auto-property, so no total, sum or date span is checked against the rows it summarises.
 * Lists default to null, so each must be created before rows are added and checked before it is
 * read.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class ro_five
    {


        // header
        public string year { get; set; }
        public string agency_faculty { get; set; } // ฝ่าย/รายการ/คณะ
        public string major { get; set; } // สาขาวิชา
        public string area { get; set; } // พื้นที่ใช้สอยเฉพาะกิจ
        public string responsible_person { get; set; } // ผู้รับผิดชอบ
        public string phone_no { get; set; }
        public string email { get; set; }


        public string product { get; set; }
        public string budget_year { get; set; }
        public string year_range { get; set; }

        public List<building_four_details> data { get; set; } // 1.1 ข้อมูลเดิมของครุภัณฑ์ก่อสร้าง

        public string list { get; set; }

        /// <summary>
        /// Each building type nests its own building_style and usage_per_target tables, so one form
        /// can hold several types, each with separate rows.
        /// </summary>
        public List<building_types> building_type { get; set; }

        //year table 

        public string year1 { get; set; }
        public string year2 { get; set; }
        public string year3 { get; set; }
        public string year4 { get; set; }
        public string year5 { get; set; }
        public string year6 { get; set; }

        /// <summary>
        /// readiness_actions, a row with one string, is reused for readiness_action, objective and
        /// basic_information, so changing that class changes all three lists.
        /// </summary>
        public List<readiness_actions> readiness_action { get; set; }

        public string necessity_reason { get; set; } // เหตุผลความจำเป็น

        public List<readiness_actions> objective { get; set; } // วัตถุประสงค์

        public string utility { get; set; } // ประโยชน์ที่ได้รับ

        public string processing_time { get; set; } // ระยะเวลาดำเนินการ
        /// <summary>
        /// start_date, end_date and total_day are strings, so nothing here checks that total_day
        /// matches the span between the two dates.
        /// </summary>
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string total_day { get; set; }

        public List<readiness_actions> basic_information { get; set; } // ข้อมูลเบื้องต้นของสิ่งก่อสร้าง

        /// <summary>
        /// budget_limits rows repeat the amount, outside_amount and total_amount trio for each
        /// budget_year; the three decimals below are a separate copy at form level.
        /// </summary>
        public List<budget_limits> budget_limit { get; set; } // งบประมาณภายในวงเงิน


        public decimal? amount { get; set; }
        public decimal? outside_amount { get; set; }
        /// <summary>
        /// total_amount is stored, not computed: an amount of 800 and an outside_amount of 200
        /// leave it unchanged unless it is set to 1000, and lifted decimal? addition would give
        /// null if either part were null.
        /// </summary>
        public decimal? total_amount { get; set; }

        public List<list_formats> list_format { get; set; } // รูปแบบรายการ 

        public List<boq_prices> boq { get; set; } // รูปแบบรายการ / รายการปริมาณงานและราคา

        public List<spending_plans> spending_plan { get; set; } // แผนการใช้จ่ายงบประมาณ 
        /// <summary>
        /// This is one string beside the spending_plan list, not a field on each row.
        /// </summary>
        public string budget_spending_plan_year { get; set; } // แผนการใช้จ่ายงบประมาณ บันทัดที่ 2

        // ค่าวัสดุก่อสร้าง แลต ค่าแรงงาน
        public List<materials_construction_labors> material_construction_labor { get; set; } // ค่าวัสดุก่อสร้างและค่าแรงงาน
        /// <summary>
        /// This total is stored apart from the rows' total_amount values, and nothing here keeps
        /// the two in step.
        /// </summary>
        public decimal? material_total_amount { get; set; } // รวม
        public decimal? income_budget { get; set; } // ประมาณการรายรับ

        public List<details_division_works> detail_division_work { get; set; } // รายละเอียดการแบ่งเป็นงวดงาน 

        public List<details_division_work_tables> detail_division_work_table { get; set; } // ตาราง


        public string result { get; set; } // ผลที่คาดว่าจะได้รับ

        public string cause_damage { get; set; } // ผลกระทบ

        public string other_clarifications_consideration { get; set; } // คำชี้แจงอื่นๆ เพื่อประกอบการพิจารณา

        public decimal? sum_year1 { get; set; }
        public decimal? sum_year2 { get; set; }
        public decimal? sum_year3 { get; set; }
        public decimal? sum_year4 { get; set; }
        public decimal? sum_year5 { get; set; }
        public decimal? sum_year6 { get; set; }
    }

    /// <summary>
    /// The row classes below have no constructors, so every string, list and nullable number in
    /// them starts as null.
    /// </summary>
    public class building_four_details  //** รายการก่อสร้าง - ก่อสร้างเดิม / รายการ
    {
        public string list { get; set; } // รายการ
        public decimal? amount { get; set; }
    }

    public class building_types   // 1.2 ข้อมูลเดิมของสิ่งก่อสร้าง
    {
        public string type_name { get; set; }
        public string text { get; set; }  // ประเภทสิ่งปลูกสร้าง 
        public List<buildings_styles> building_style { get; set; } // รูปแบบสิ่งก่อสร้าง
        public List<usage_per_targets> usage_per_target { get; set; } // การใช้ประโยชน์/ปี
        public string text_footer { get; set; }  // รวม

        public string remark { get; set; } // หมายเหตุ
    }

    /// <summary>
    /// Every column of this row, including build_year, used_year and quantity_floors, is a string,
    /// so numeric comparisons need parsing first.
    /// </summary>
    public class buildings_styles
    {
        public string list { get; set; }
        public string location { get; set; }
        public string build_year { get; set; }
        public string used_year { get; set; }
        public string quantity_floors { get; set; }
        public string note { get; set; }
    }
    public class usage_per_targets
    {
        public string list { get; set; } // รายการ
        /// <summary>
        /// Unlike in buildings_styles, used_year here is a nullable decimal, so the same name has a
        /// different type in the two row classes.
        /// </summary>
        public decimal? used_year { get; set; }
        public decimal? year1 { get; set; }
        public decimal? year2 { get; set; }
        public decimal? year3 { get; set; }
        public decimal? year4 { get; set; }
        public decimal? year5 { get; set; }

    }

    public class readiness_actions
    {
        public string list { get; set; }

    }

    public class budget_limits
    {
        public string budget_year { get; set; } // ปี
        public decimal? amount { get; set; }  // ได้รับ
        public decimal? outside_amount { get; set; } // นอก
        public decimal? total_amount { get; set; } // รวม

    }
    public class list_formats
    {

        public string pending { get; set; }
        public string done { get; set; }
        public string pending_design_month { get; set; }
        public string done_design_month { get; set; }
        public string approval_month { get; set; }
        public string construction_contract_month { get; set; }
    }

    public class boq_prices // รูปแบบรายการ / รายการปริมาณงานและราคา
    {
        /// <summary>
        /// All fourteen properties are strings, including months, years and step, so any arithmetic
        /// on them needs parsing, and a null or non-numeric value must be handled there.
        /// </summary>
        public string is_data { get; set; }
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string have { get; set; }
        public string pending_boq_month { get; set; }
        public string done_boq_month { get; set; }
        public string approval_month { get; set; }
        public string construction_contract_month { get; set; }
        public string months { get; set; }
        public string years { get; set; }
        public string step { get; set; }
    }
    public class spending_plans //  แผนการใช้จ่ายงบประมาณ 
    {

        public string list { get; set; }
        /// <summary>
        /// The twelve columns month_1 to month_12 hold each row's cells as text, with no numeric
        /// type.
        /// </summary>
        public string month_1 { get; set; }
        public string month_2 { get; set; }
        public string month_3 { get; set; }
        public string month_4 { get; set; }
        public string month_5 { get; set; }
        public string month_6 { get; set; }
        public string month_7 { get; set; }
        public string month_8 { get; set; }
        public string month_9 { get; set; }
        public string month_10 { get; set; }
        public string month_11 { get; set; }
        public string month_12 { get; set; }
    }

    public class materials_construction_labors // ค่าวัสดุก่อสร้างและค่าแรงงาน
    {

        public string operational_activities { get; set; }
        public decimal? amount { get; set; }
        public string unit { get; set; }
        public decimal? material_unit { get; set; }
        public decimal? material_cost { get; set; }
        public decimal? labor_unit { get; set; }
        public decimal? labor_cost { get; set; }
        /// <summary>
        /// total_amount sits beside material_cost and labor_cost but is not derived from them, nor
        /// from amount and the unit fields.
        /// </summary>
        public decimal? total_amount { get; set; }
        public string note { get; set; }

    }

    public class details_division_works  // รายละเอียดการแบ่งเป็นงวดงาน
    {
        public string budget_year { get; set; }
        public decimal? amount { get; set; }
    }

    public class details_division_work_tables  // ตารางรายละเอียดการแบ่งเป็นงวดงาน
    {
        public string installment { get; set; }
        /// <summary>
        /// percentage is a string while amount and cumulative_payment are nullable decimals;
        /// cumulative_payment is stored per row, not added up from earlier rows.
        /// </summary>
        public string percentage { get; set; }
        public string contracted_date { get; set; }
        public string inspection_date { get; set; }
        public decimal? amount { get; set; }
        public decimal? cumulative_payment { get; set; }
    }

}
