/*
 * Serializable listing row made only of auto-properties, with no logic or validation.
 */
using System;

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 清单表实体
    /// </summary>
    [Serializable]
    public class Listing
    {
        public int ID { get; set; }

        public int? Idx { get; set; }

        public string BH { get; set; }

        public string MC { get; set; }

        public string DW { get; set; }

        public string JSGZ { get; set; }

        public string PYM { get; set; }

        /// <summary>
        /// CatalogID is a string while Catalog.ID is an int, so matching the two needs a
        /// conversion.
        /// </summary>
        public string CatalogID { get; set; }

        /// <summary>
        /// Nullable like Idx, so a row can leave it unset.
        /// </summary>
        public int? ZYID { get; set; }

        public string DQ { get; set; }

        public string Notes { get; set; }
    }
}
