using System;

namespace RaldaZa.QD2013.Data.Core.Material.Model
{
    /// <summary>
    /// CLZC modle
    /// </summary>
    [Serializable]
    public class CLZC : BaseModel
    {
        /// <summary>
        /// 编号
        /// </summary>

        public int CLID { get; set; }


        /// <summary>
        /// 材料父级ID
        /// </summary>
        public int ParentID { get; set; }


        /// <summary>
        /// 含量
        /// </summary>
        public Nullable<decimal> HL { get; set; }


        /// <summary>
        /// 加与含量
        /// </summary>
        public Nullable<decimal> JYHL { get; set; }


        /// <summary>
        /// 序号
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 材料编号
        /// </summary>
        public string CLBH { get; set; }

        /// <summary>
        /// 材料名称
        /// </summary>
        public string CLMC { get; set; }
    }
}
