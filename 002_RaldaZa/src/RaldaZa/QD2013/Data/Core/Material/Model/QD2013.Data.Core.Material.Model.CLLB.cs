using System;

namespace RaldaZa.QD2013.Data.Core.Material.Model
{
    /// <summary>
    /// CLLB modle
    /// </summary>
    [Serializable]
    public class CLLB
    {
        /// <summary>
        /// 编号
        /// </summary>

        public int ID { get; set; }


        /// <summary>
        /// 类别名称
        /// </summary>
        public string LBMC { get; set; }


        /// <summary>
        /// CLLB1
        /// </summary>
        public string CLLB1 { get; set; }


        /// <summary>
        /// 类别编码
        /// </summary>
        public string LBBM { get; set; }


        /// <summary>
        /// 父类ID
        /// </summary>
        public Nullable<int> ParentID { get; set; }


        /// <summary>
        /// 排序
        /// </summary>
        public Nullable<int> Sort { get; set; }


    }
}
