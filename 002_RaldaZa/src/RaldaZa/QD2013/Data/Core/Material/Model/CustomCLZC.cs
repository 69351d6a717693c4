/*
 * Holds one component line of a custom material composition as a serializable record; ParentID and
 * Sort default to 0 when unset, while HL, prices and CLSL are nullable.
 */
using System;

namespace RaldaZa.QD2013.Data.Core.Material.Model
{
    /// <summary>
    /// 自定义材料组成.cs
    /// </summary>
    [Serializable]
    public class CustomCLZC : BaseModel
    {
        public int ID { get; set; }

        public int ParentID { get; set; }

        public decimal? HL { get; set; }

        public int Sort { get; set; }

        public string CLBH { get; set; }

        public string CLMC { get; set; }

        public string CLGG { get; set; }

        public string CLDW { get; set; }

        public decimal? CLDJ { get; set; }

        /// <summary>
        /// CLHJ is stored as given, not computed from CLDJ and CLSL here.
        /// </summary>
        public decimal? CLHJ { get; set; }

        public string CLLB { get; set; }

        public string PP { get; set; }

        public decimal? CLSL { get; set; }
    }
}
