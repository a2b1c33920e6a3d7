/*
 * Groups an equipment statement into nine page lists, each with its own row type, so a page can
 * hold zero, one or several entries. Values are mostly strings, even where they hold quantities,
 * with nullable decimals only for prices, amounts and sums, and no property is computed from
 * another. Pages 7, 8 and 9 repeat the same block of original_equipment, target_equipment,
 * work_equipment and sum_original_equipment fields.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models
{
    public class statement_of_equipment
    {
        /// <summary>
        /// Every page list defaults to null, so code that reads a page it did not fill must check
        /// for null first.
        /// </summary>
        public List<data_page_1> page_1 { get; set; }
        public List<data_page_2> page_2 { get; set; }
        public List<data_page_3> page_3 { get; set; }
        public List<data_page_4> page_4 { get; set; }
        public List<data_page_5> page_5 { get; set; }
        public List<data_page_6> page_6 { get; set; }
        public List<data_page_7> page_7 { get; set; }
        public List<data_page_8> page_8 { get; set; }
        public List<data_page_9> page_9 { get; set; }
    }
    public class data_page_1 {
        public string agency_name_th { get; set; }
        public string major_name_th { get; set; }
        public string area { get; set; }
        public string display_name_th { get; set; }
        public string phone_number { get; set; }
        public string product { get; set; }
        /// <summary>
        /// Each page-1 entry has its own nested table of detail rows, so one entry can carry
        /// several priced lines.
        /// </summary>
        public List<data_page_1_detail> page_1_detail { get; set; }
        public string building_assembly_equipment { get; set; }
        public string building_assembly_equipment_name { get; set; }
        public string building { get; set; }
        public string budget_year { get; set; }
        public string educational_equipment { get; set; }
        public string computer_equipment { get; set; }
        public string other_equipment { get; set; }
        public string in_country { get; set; }
        public string out_country { get; set; }
        /// <summary>
        /// strategic1 to strategic6 are six separate string fields rather than a list, so a seventh
        /// needs a new property.
        /// </summary>
        public string strategic1 { get; set; }
        public string strategic2 { get; set; }
        public string strategic3 { get; set; }
        public string strategic4 { get; set; }
        public string strategic5 { get; set; }
        public string strategic6 { get; set; }

        public string consistency_goals { get; set; } // ความสอดคล้องกับ เป้าหมาย
        /// <summary>
        /// sum1 to sum3 are stored values; nothing here adds the amounts in page_1_detail into
        /// them.
        /// </summary>
        public decimal? sum1 { get; set; }
        public decimal? sum2 { get; set; }
        public decimal? sum3 { get; set; }
    }
    public class data_page_1_detail  // หน้าแรก ตารางขวา 
    {
        public string list { get; set; }
        public decimal? quantity { get; set; } // ปริมาณ
        public decimal? unit_price { get; set; } // ราคา/หน่วย
        /// <summary>
        /// amount is not derived from quantity and unit_price: a row with quantity 2 and unit_price
        /// 1500 keeps whatever amount was assigned rather than 3000, and a null in either input
        /// would make a computed product null.
        /// </summary>
        public decimal? amount { get; set; } // จำนวนเงิน
    }
    public class data_page_2 {
        public string consistency_strategy { get; set; } // ความสอดคล้องกับ อ.ว.
        /// <summary>
        /// The counts on this page are strings, so checking exist_quantity against
        /// workable_quantity plus defective_quantity requires parsing each value first.
        /// </summary>
        public string exist_quantity { get; set; } // จำนวนเดิมที่มีอยูข่ทั้งหมด
        public string workable_quantity { get; set; } // ปกติใช้งานได้ จำนวน
        public string defective_quantity { get; set; } // ไม่ปกติชำรุด จำนวน
        public string major_quantity { get; set; } // ใช้ประจำในสาขาวิชา จำนวน
        public string agency_quantity { get; set; } // ใช้ประจำในส่วนงาน จำนวน
        public string knowledge_quantity { get; set; } // ไม่มีใช้ จำนวน
        public string teaching { get; set; } // ใช้ในการเรียน
        public string train { get; set; } // ใช้ในการฝึก
        public string test { get; set; } // ใช้ในการทดสอบ
        public string other_work { get; set; } // อื่นๆ
        public string teaching_quantity { get; set; }
        public string train_quantity { get; set; }
        public string test_quantity { get; set; }
        public string other_work_quantity { get; set; }
        public string teaching_person { get; set; }
        public string train_person { get; set; }
        public string teaching_quantity_person { get; set; } // ปริมาณการใช้งาน
        public string train_quantity_person { get; set; } // สัดส่วนผู้ใช้ต่่อครู
        public string assembly_list { get; set; }
        /// <summary>
        /// From here the page describes one assembly item with a decimal quantity, unit price and
        /// total; total is stored, not multiplied out.
        /// </summary>
        public decimal? specification_quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? total { get; set; } // รวม
        public string specification { get; set; }

    }
    public class data_page_3 {
        /// <summary>
        /// These two numbered groups repeat page 2's assembly fields with the suffixes 1 and 2, so
        /// each page-3 entry holds two items in this form.
        /// </summary>
        public string assembly_list1 { get; set; }
        public decimal? specification_quantity1 { get; set; }
        public decimal? unit_price1 { get; set; }
        public decimal? total1 { get; set; }
        public string specification1 { get; set; }
        public string assembly_list2 { get; set; }
        public decimal? specification_quantity2 { get; set; }
        public decimal? unit_price2 { get; set; }
        public decimal? total2 { get; set; }
        public string specification2 { get; set; }
        /// <summary>
        /// The monthly table uses string columns month_1 to month_12, while july, august and
        /// september below are separate strings not tied to those columns.
        /// </summary>
        public List<data_page_3_detail> page_3_detail { get; set; } // รายละเอียด รายเดือน
        public string july { get; set; }
        public string august { get; set; }
        public string september { get; set; }
        /// <summary>
        /// The quarter fields are all strings: indebtedness, disburse and two detail strings for
        /// each of two quarters.
        /// </summary>
        public string quarter_1_indebtedness { get; set; }
        public string quarter_2_indebtedness { get; set; }
        public string quarter_1_disburse { get; set; }
        public string quarter_1_disburse_detail1 { get; set; }
        public string quarter_1_disburse_detail2 { get; set; }
        public string quarter_2_disburse { get; set; }
        public string quarter_2_disburse_detail1 { get; set; }
        public string quarter_2_disburse_detail2 { get; set; }
    }
    public class data_page_3_detail
    {
        public string list { get; set; }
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
    public class data_page_4  // ความคุ้มค่าในเชิงเศรษฐศาสตร์
    {
        // ลงทุน งบประมาณ
        public string result { get; set; } // ผลผลิต
        public string unit { get; set; } // หน่วย
        // ประมาณการ
        public string result_year1 { get; set; }
        public string result_year2 { get; set; }
        public string result_year3 { get; set; }
        public string result_year4 { get; set; }
        public string result_year5 { get; set; }

    }
    public class data_page_5  // เสนอราคา
    {
        // งบประมาณรายจ่าย
        public string explain { get; set; } // คำอธิบาย
        /// <summary>
        /// Three fixed company and amount pairs follow; the class does no comparison of amount_1,
        /// amount_2 and amount_3, so any choice among them exists only in what the case fields are
        /// set to.
        /// </summary>
        public string company_1 { get; set; } // ข้อมูลของบริษัท / บริษัท
        public decimal? amount_1 { get; set; } // จำนวนเงินของบริษัท /
        public string company_2 { get; set; }
        public decimal? amount_2 { get; set; }
        public string company_3 { get; set; }
        public decimal? amount_3 { get; set; }
        public string case1 { get; set; } // คำอธิบาย / เลือกราคาต่ำสุด
        public string case2 { get; set; }
        public string case3 { get; set; } // ไม่ มี่ 
        public string case4 { get; set; } // ไม่มี่
    }
    public class data_page_6
    {
        public string list { get; set; } // ลท. 
        /// <summary>
        /// amount is a nullable decimal, while every other column of this row is a string.
        /// </summary>
        public decimal? amount { get; set; } // จำนวนรายการ
        public string necessity { get; set; } // ความต้องการ
        public string fully_functional { get; set; } // สภาพปรกติ / ใช้งานได้
        public string partly_available { get; set; } // สภาพปรกติ / ใช้งานได้แบบชำรุด
        public string not_available { get; set; } // สภาพปรกติ /ไม่ใช้งาน
        public string other_available { get; set; } // สภาพปรกติ /อื่นๆ
        public string repairable { get; set; } // สภาพความชำรุด / ซ่อมบำรุงได้ ไม่ต้องซ่อม
        public string repair { get; set; } // สภาพความชำรุด / ซ่อม หรือ เปลี่ยนอุปกรณ์ยังใช้งานได้บางส่วน
        public string not_repair { get; set; } // สภาพความชำรุด /ไม่สามารถซ่อมบำรุงได้
        public string other_repair { get; set; } // สภาพความชำรุด /อื่นๆ
        public string target { get; set; } // ตอบสนอง เป้าหมาย 15 ปี
        public string use_equipment { get; set; }
        public string not_use_equipment { get; set; }
        /// <summary>
        /// Five numbered summary strings are kept on each row rather than in a separate summary
        /// object.
        /// </summary>
        public string summary_equipment1 { get; set; } // สรุปอาคาร
        public string summary_equipment2 { get; set; }
        public string summary_equipment3 { get; set; }
        public string summary_equipment4 { get; set; }
        public string summary_equipment5 { get; set; }
    }
    public class data_page_7
    {

        /// <summary>
        /// The original_equipment, target_equipment, work_equipment and sum_original_equipment
        /// fields below are shared with data_page_8 and data_page_9 by name only; with no common
        /// base class, each copy must be edited separately.
        /// </summary>
        public string output_target1 { get; set; } // เป้าหมายที่ผลิต / เป้าหมายผลลัพท์ 
        public string output_target2 { get; set; } // เป้าหมายที่ผลิต / เป้าหมายผลผลิต

        public string development_target1 { get; set; } // เป้าหมายด้านการพัฒนาผลิตผล / กำลังการผลิต
        public string development_target2 { get; set; } // เป้าหมายด้านการพัฒนาผลิตผล / ระบบสาธารณูปโภค

        public string original_equipment1 { get; set; } // ข้อมูลของเดิม1
        public string original_equipment2 { get; set; } // ข้อมูลของเดิม2
        public string original_equipment3 { get; set; } // ข้อมูลของเดิม3
        public string original_equipment4 { get; set; } // ข้อมูลของเดิม4

        public string target_equipment { get; set; } // เป้าหมาย/ ปีที่ต้องการ
        public string work_equipment { get; set; } // เป็นงานเดิม / และเมื่อได้รับอนุมัติ

        public string sum_original_equipment1 { get; set; } // รวมข้อมูลเดิม / ครุภัณฑ์/อุปกรณ์
        public string sum_original_equipment2 { get; set; } // รวมข้อมูลเดิม / จำนวนของเดิม
        public string sum_original_equipment3 { get; set; } // รวมข้อมูลเดิม / เป้าหมาย/ ปีที่ต้องการ
        public string sum_original_equipment4 { get; set; } // รวมข้อมูลเดิม / หมายเหตุ

        public string performance_data { get; set; } // ผลการเบิกจ่ายข้อมูล / ปริมาณการใช้งาน
        public string quality_requirements { get; set; } // ความต้องการเชิงคุณภาพ


    }
    public class data_page_8
    {


        /// <summary>
        /// The two efficiency strings come before the same shared block that data_page_7 and
        /// data_page_9 carry.
        /// </summary>
        public string efficiency1 { get; set; } // สรุปความสอดคล้อง ตัวชี้วัด ประสิทธิผล 
        public string efficiency2 { get; set; } // สรุปความสอดคล้อง ตัวชี้วัด ประสิทธิภาพ

        public string original_equipment1 { get; set; } // ข้อมูลของเดิม1
        public string original_equipment2 { get; set; } // ข้อมูลของเดิม2
        public string original_equipment3 { get; set; } // ข้อมูลของเดิม3
        public string original_equipment4 { get; set; } // ข้อมูลของเดิม4

        public string target_equipment { get; set; } // เป้าหมาย/ ปีที่ต้องการ
        public string work_equipment { get; set; } // เป็นงานเดิม / และเมื่อได้รับอนุมัติ

        public string sum_original_equipment1 { get; set; } // รวมข้อมูลเดิม / ครุภัณฑ์/อุปกรณ์
        public string sum_original_equipment2 { get; set; } // รวมข้อมูลเดิม / จำนวนของเดิม
        public string sum_original_equipment3 { get; set; } // รวมข้อมูลเดิม / เป้าหมาย/ ปีที่ต้องการ
        public string sum_original_equipment4 { get; set; } // รวมข้อมูลเดิม / หมายเหตุ

        public string product_equipment { get; set; } // ผลผลิต ที่คาดว่าจะได้รับ หลังการเสนอโครงการ
        /// <summary>
        /// support_plan and target_audience come in numbered pairs of plain strings, so a third
        /// entry needs a new property.
        /// </summary>
        public string support_plan1 { get; set; } // ฉบับที่ 1
        public string support_plan2 { get; set; } // ฉบับที่ 2
        public string target_audience1 { get; set; } // กลุ่มเป้าหมาย
        public string target_audience2 { get; set; } // กลุ่มเป้าหมาย

    }
    public class data_page_9
    {
        /// <summary>
        /// This class holds only the shared original and summary block, without the page-specific
        /// fields that pages 7 and 8 add.
        /// </summary>
        public string original_equipment1 { get; set; } // ข้อมูลของเดิม1
        public string original_equipment2 { get; set; } // ข้อมูลของเดิม2
        public string original_equipment3 { get; set; } // ข้อมูลของเดิม3
        public string original_equipment4 { get; set; } // ข้อมูลของเดิม4

        public string target_equipment { get; set; } // เป้าหมาย/ ปีที่ต้องการ
        public string work_equipment { get; set; } // เป็นงานเดิม / และเมื่อได้รับอนุมัติ

        public string sum_original_equipment1 { get; set; } // รวมข้อมูลเดิม / ครุภัณฑ์/อุปกรณ์
        public string sum_original_equipment2 { get; set; } // รวมข้อมูลเดิม / จำนวนของเดิม
        public string sum_original_equipment3 { get; set; } // รวมข้อมูลเดิม / เป้าหมาย/ ปีที่ต้องการ
        public string sum_original_equipment4 { get; set; } // รวมข้อมูลเดิม / หมายเหตุ

    }
}
