namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 清单属性
    /// </summary>
    [System.Serializable()]
    public class ListingProperties
    {
        /// <summary>
        /// 清单内码
        /// </summary>
        public string ListingID { get; set; }

        /// <summary>
        /// 属性内码
        /// </summary>
        public string PropertiesID { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int? Idx { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Notes { get; set; }
    }
}
