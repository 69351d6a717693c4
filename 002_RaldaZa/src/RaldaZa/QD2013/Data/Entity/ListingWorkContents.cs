namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 清单工程内容
    /// </summary>
    [System.Serializable()]
    public class ListingWorkContents
    {
        /// <summary>
        /// 清单内码
        /// </summary>
        public string ListingID { get; set; }

        /// <summary>
        /// 工作内容内码
        /// </summary>
        public string WorkContentsID { get; set; }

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
