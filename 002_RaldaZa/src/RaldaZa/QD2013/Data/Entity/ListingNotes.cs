namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 清单说明
    /// </summary>
    [System.Serializable()]
    public class ListingNotes
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 清单内容
        /// </summary>
        public string Nr { get; set; }
    }
}
