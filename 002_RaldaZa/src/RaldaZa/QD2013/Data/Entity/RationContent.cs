/*
 * A serializable data record of plain auto-properties with no behaviour; only ID is a non-nullable
 * number, so callers must handle missing values.
 */
using System;

namespace RaldaZa.QD2013.Data.Entity
{
    [Serializable]
    public class RationContent
    {
        public int ID { get; set; }
        /// <summary>
        /// Nullable, so a row can exist with no RatID set.
        /// </summary>
        public int? RatID { get; set; }
        public string MatBH { get; set; }
        public string ClMc { get; set; }
        public string ClDw { get; set; }
        public string ClGg { get; set; }
        public decimal? ClDj { get; set; }
        public string ClLb { get; set; }
        public int? Idx { get; set; }
        public string ZC { get; set; }
        public decimal? HL { get; set; }
        public decimal? ClHj { get; set; }
    } 
}
