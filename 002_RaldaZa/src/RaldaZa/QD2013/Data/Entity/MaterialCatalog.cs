namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 材料目录
    /// </summary>
    [System.Serializable()]
    public class MaterialCatalog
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
        /// 类别名称
        /// </summary>
        public string LBMC { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string CLLB { get; set; }

        /// <summary>
        /// 父类ID
        /// </summary>
        public int? ParentID { get; set; }

        /// <summary>
        /// 类别编码
        /// </summary>
        public string LBBM { get; set; }
    }
}
