namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 材料组成
    /// </summary>
    [System.Serializable()]
    public class MaterialChild
    {
        /// <summary>
        /// 材料内码
        /// </summary>
        public int CLID { get; set; }

        /// <summary>
        /// 父级材料编号
        /// </summary>
        public string PCLBH { get; set; }

        /// <summary>
        /// 子级材料编号
        /// </summary>
        public string CLBH { get; set; }

        /// <summary>
        /// 含量
        /// </summary>
        public double HL { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int? Sort { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string CLMC { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string CLGG { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string CLDW { get; set; }

        /// <summary>
        /// 类别
        /// </summary>
        public string CLLB { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public double CLDJ { get; set; }

        /// <summary>
        /// 父材料ID
        /// </summary>
        public int ParentID { get; set; }
    }
}
