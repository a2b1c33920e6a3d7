/*
 * Holds a campus head-count report for one academic year and semester: five admit_year labels,
 * then a list of header rows. Each header row carries a filter string, a header_name and its own
 * list of detail rows. Header and detail rows share one layout of seven numbered groups, each with
 * male, female, total and room as nullable decimals, so both levels can be read with the same
 * column mapping. Nothing here adds male and female into total, or adds detail rows into their
 * header.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class student_totalcampus
    {
        public string academic_year_name_th { get; set; }
        public string academic_semester_name_th { get; set; }
        /// <summary>
        /// header_data and each header's data list start null, so code that walks both levels must
        /// check each list before looping.
        /// </summary>
        public List<student_total_campus_data> header_data { get; set; }
        public string admit_year1 { get; set; }
        public string admit_year2 { get; set; }
        public string admit_year3 { get; set; }
        public string admit_year4 { get; set; }
        public string admit_year5 { get; set; }
    }

    public class student_total_campus_data
    {
        /// <summary>
        /// filter is free text with no set of allowed values in this code.
        /// </summary>
        public string filter { get; set; }
        public string header_name { get; set; }
        public decimal? male1 { get; set; }
        public decimal? female1 { get; set; }
        /// <summary>
        /// total1 is stored, not derived. Male1 of 12 and female1 of 15 give a total1 of 27 only if
        /// it is set that way, and room1 is likewise independent.
        /// </summary>
        public decimal? total1 { get; set; }
        public decimal? room1 { get; set; }

        public decimal? male2 { get; set; }
        public decimal? female2 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? room2 { get; set; }

        public decimal? male3 { get; set; }
        public decimal? female3 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? room3 { get; set; }

        public decimal? male4 { get; set; }
        public decimal? female4 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? room4 { get; set; }

        public decimal? male5 { get; set; }
        public decimal? female5 { get; set; }
        public decimal? total5 { get; set; }
        public decimal? room5 { get; set; }

        public decimal? male6 { get; set; }
        public decimal? female6 { get; set; }
        public decimal? total6 { get; set; }
        public decimal? room6 { get; set; }

        public decimal? male7 { get; set; }
        public decimal? female7 { get; set; }
        public decimal? total7 { get; set; }
        public decimal? room7 { get; set; }
        /// <summary>
        /// Nested rows under this header. The header row's own numbers are separate stored values,
        /// not a sum of this list.
        /// </summary>
        public List<detail> data { get; set; }
    }

    public class detail
    {
        public string name { get; set; }
        public decimal? male1 { get; set; }
        public decimal? female1 { get; set; }
        public decimal? total1 { get; set; }
        public decimal? room1 { get; set; }

        public decimal? male2 { get; set; }
        public decimal? female2 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? room2 { get; set; }

        public decimal? male3 { get; set; }
        public decimal? female3 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? room3 { get; set; }

        public decimal? male4 { get; set; }
        public decimal? female4 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? room4 { get; set; }

        public decimal? male5 { get; set; }
        public decimal? female5 { get; set; }
        public decimal? total5 { get; set; }
        public decimal? room5 { get; set; }

        public decimal? male6 { get; set; }
        public decimal? female6 { get; set; }
        public decimal? total6 { get; set; }
        public decimal? room6 { get; set; }

        public decimal? male7 { get; set; }
        public decimal? female7 { get; set; }
        public decimal? total7 { get; set; }
        public decimal? room7 { get; set; }
    }
}
