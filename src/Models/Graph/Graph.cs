/*
 * Flat row shapes for chart data: each class pairs a year label held as text with one or more
 * nullable integer counts, and some add faculty, major, agency, position or leave-type names as
 * further labels. No class refers to another and none has behaviour beyond auto-properties, so a
 * chart series is simply a list of one of these rows.
 */
namespace braberio.Models.Graph
{
    public class passer_join_project_graph
    {
        /// <summary>
        /// The year is a string, so if rows are ever ordered by it, text comparison applies: "999"
        /// sorts after "1000".
        /// </summary>
        public string year { get; set; }
        public string agency_name_th { get; set; }
        /// <summary>
        /// Nullable, so a missing count is distinct from 0; C# lifted addition makes 5 + null equal
        /// null, and totals must decide how to treat it.
        /// </summary>
        public int? quantity_trained { get; set; }
    }

    public class train_graph
    {
        public string year { get; set; }
        /// <summary>
        /// Pass and not-pass counts are separate fields; the class never adds them into a total.
        /// </summary>
        public int? quantity_trained_pass { get; set; }
        public int? quantity_trained_notpass { get; set; }
    }

    public class person_study_leave_scholarships_graph
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        public int? quantity_study_leave { get; set; }
        public int? quantity_fund { get; set; }
    }

    public class student_graduation_notification_graph
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        public int? quantity_student_graduation { get; set; }
    }

    public class student_not_graduate_graph
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        public int? quantity_not_graduate { get; set; }
    }

    public class study_results
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        public int? quantity_notify_results { get; set; }
        public int? quantity_not_notify_results { get; set; }
    }

    public class person_request_extend
    {
        public string year { get; set; }
        public int? quantity_person_request_extend { get; set; }
    }

    public class person_return_perform_duties
    {
        public string year { get; set; }
        public int? quantity_person_return { get; set; }
    }

    public class academic_position_leave_graph
    {
        public string year { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string type_increase_academic_knowledge { get; set; }
        public int? quantity_person { get; set; }
    }

    public class summary_academic_position_leave_graph
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        public string type_increase_academic_knowledge { get; set; }
        /// <summary>
        /// The three counts share one row with the faculty, major and leave-type labels, but each
        /// is set on its own and may be null independently.
        /// </summary>
        public int? quantity_person_faculty { get; set; }
        public int? quantity_person_major { get; set; }
        public int? quantity_person_type_leave { get; set; }
    }
}
