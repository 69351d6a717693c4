/*
 * Holds one entry of a custom material table as a serializable record of settable properties with
 * no logic of its own; the nullable category IDs and Sort may stay unset, unlike ID.
 */
using System;

namespace RaldaZa.QD2013.Data.Core.Material.Model
{
    /// <summary>
    /// 自定义材料表.cs
    /// </summary>
    [Serializable]
    public class CustomCLB : BaseModel
    {
        public int ID { get; set; }

        public int? CLDLBID { get; set; }

        public int? CLLBID { get; set; }

        public int? Sort { get; set; }

        public string CLBH { get; set; }

        /// <summary>
        /// 净料单耗信息编号
        /// </summary>
        public string CLINFOBH { get; set; }

        public string CLMC { get; set; }

        public string CLDW { get; set; }

        public string CLGG { get; set; }

        public string PP { get; set; }

        public decimal? CLDJ { get; set; }

        public string LBMC { get; set; }

        public string CLLB { get; set; }

        public string PYM { get; set; }

        /// <summary>
        /// RegDate and ModDate are plain strings, so no date format is checked here.
        /// </summary>
        public string RegDate { get; set; }

        public string ModDate { get; set; }

        /// <summary>
        /// IsDel is a string rather than a bool, so any text is accepted.
        /// </summary>
        public string IsDel { get; set; }
    }
}
