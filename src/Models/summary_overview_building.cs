/*
 * Four-level data tree for a building-construction summary, built like the five-year equipment
 * tree: header_data groups hold faculty entries, which hold item groups, which hold leaf rows.
 * Each level carries a color code, a budget and price_1 to price_5, matched to the root's
 * budget_year_1 to budget_year_5 by suffix only. Leaf rows add text fields such as lesser,
 * between, over, problem and renovated, plus boq, image and description.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models
{
    public class summary_building_construction
    {
        public string academic_year_name_th { get; set; }
        public string academic_year { get; set; }
        public string budget_year_1 { get; set; }
        public string budget_year_2 { get; set; }
        public string budget_year_3 { get; set; }
        public string budget_year_4 { get; set; }
        public string budget_year_5 { get; set; }
        public List<summary_building_constructions> header_data { get; set; }
    }

    public class summary_building_constructions
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? budget { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        /// <summary>
        /// Group budgets and prices are stored rather than derived, so a parent row can disagree
        /// with the sum of its data children.
        /// </summary>
        public List<summary_building_construction_detail1> data { get; set; }
    }

    public class summary_building_construction_detail1
    {
        public int? color { get; set; }
        public string faculty_name { get; set; }
        public decimal? budget { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public List<summary_building_construction_detail2> data { get; set; }
    }

    public class summary_building_construction_detail2
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? budget { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public List<summary_building_construction_detail3> data { get; set; }
    }

    public class summary_building_construction_detail3
    {
        public int? color { get; set; }
        public string list { get; set; }
        /// <summary>
        /// Apart from budget and the prices, total is the only numeric field, and it appears only
        /// on leaf rows.
        /// </summary>
        public decimal? total { get; set; }
        /// <summary>
        /// lesser, between and over are strings, not numbers or flags, so any check on them
        /// compares text.
        /// </summary>
        public string lesser { get; set; }
        public string between { get; set; }
        public string over { get; set; }
        public string problem { get; set; }
        public string type_1 { get; set; }
        public string type_2 { get; set; }
        public string renovated { get; set; }
        public decimal? budget { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        /// <summary>
        /// boq and image are plain strings, and this code does not read or load whatever they refer
        /// to.
        /// </summary>
        public string boq { get; set; }
        public string image { get; set; }
        public string description { get; set; }
    }
}
