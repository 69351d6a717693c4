/*
 * Serializable catalog row with auto-properties only; Idx and ParentID are nullable, so a row may
 * lack either value.
 */
using System;

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 专业表
    /// </summary>
    [Serializable]
    public class Catalog
    {
        public int ID { get; set; }

        public int? Idx { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public int? ParentID { get; set; }

        public string Notes { get; set; }
    }
}
