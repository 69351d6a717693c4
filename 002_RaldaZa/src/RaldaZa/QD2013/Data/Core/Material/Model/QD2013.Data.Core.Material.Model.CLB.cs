using System;

namespace RaldaZa.QD2013.Data.Core.Material.Model
{
    /// <summary>
    /// CLB modle
    /// </summary>
    [Serializable]
    public partial class CLB : BaseModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 材料大类
        /// </summary>
        public Nullable<int> CLDLBID { get; set; }

        /// <summary>
        /// 材料类别ID
        /// </summary>
        public Nullable<int> CLLBID { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public Nullable<int> Sort { get; set; }

        /// <summary>
        /// 材料标号
        /// </summary>
        public string CLBH { get; set; }
        /// <summary>
        ///与INFO相关联的材料
        /// </summary>
        public string CLINFOBH { get; set; }

        /// <summary>
        /// Kept as its own string next to CLBH and CLINFOBH. Nothing in this class links the three
        /// or keeps them consistent, and the same goes for SQDJ, SHDJ and ZZSL.
        /// </summary>
        public string SCLBH { get; set; }

        /// <summary>
        /// 材料名称
        /// </summary>
        public string CLMC { get; set; }

        /// <summary>
        /// 材料单位
        /// </summary>
        public string CLDW { get; set; }

        /// <summary>
        /// 材料规格
        /// </summary>
        public string CLGG { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public string PP { get; set; }

        /// <summary>
        /// 税前单价
        /// </summary>
        public Nullable<decimal> SQDJ { get; set; }

        /// <summary>
        /// 税后单价
        /// </summary>
        public Nullable<decimal> SHDJ { get; set; }

        /// <summary>
        /// 增值税率
        /// </summary>
        public Nullable<decimal> ZZSL { get; set; }

        /// <summary>
        /// 材料类别
        /// </summary>
        public string CLLB { get; set; }

        /// <summary>
        /// 拼音码
        /// </summary>
        public string PYM { get; set; }

        /// <summary>
        /// 登记日期
        /// </summary>
        public string RegDate { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public string ModDate { get; set; }

        /// <summary>
        /// 是否被删除
        /// </summary>
        public string IsDel { get; set; }
    }
}
