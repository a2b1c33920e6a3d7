/*
 * Holds one setting, report_path, as a plain string property.
 */
namespace braberio.Models
{
    public class Setting
    {
        public string report_path { get; set; }
    }
}
