namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 材料
    /// </summary>
    [System.Serializable()]
    public class Material
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int? Sort { get; set; }

        /// <summary>
        /// 材料编号
        /// </summary>
        public string CLBH { get; set; }

        /// <summary>
        /// 材料名称
        /// </summary>
        public string CLMC { get; set; }

        /// <summary>
        /// 材料单位
        /// </summary>
        public string CLDW { get; set; }

        /// <summary>
        /// 型号规格
        /// </summary>
        public string CLGG { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public double CLDJ { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string CLLB { get; set; }
    }
}
