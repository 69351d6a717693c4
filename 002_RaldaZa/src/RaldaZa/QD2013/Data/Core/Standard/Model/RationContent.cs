/*
 * Defines a serializable data row that extends BaseModel with one plain property per column and no
 * logic of its own.
 */
using System;

namespace RaldaZa.QD2013.Data.Core.Standard.Model
{
    [Serializable]
    public class RationContent : BaseModel
    {
        /// <summary>
        /// ID is the only non-nullable number here; every other numeric property is nullable, so an
        /// unset value reads as null rather than zero.
        /// </summary>
        public int ID { get; set; }

        public int? RatID { get; set; }

        public string DEID { get; set; }

        public string MatBH { get; set; }

        public int? Idx { get; set; }

        public string ZC { get; set; }

        public decimal? HL { get; set; }

        public string ClMc { get; set; }

        public string ClGg { get; set; }

        public string ClDw { get; set; }

        public decimal? SQDJ { get; set; }

        public decimal? SHDJ { get; set; }
        public string ClLb { get; set; }

        public RationContent()
        {
        }
    }
}
