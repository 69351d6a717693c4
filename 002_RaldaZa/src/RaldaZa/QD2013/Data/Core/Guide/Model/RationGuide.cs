/*
 * Plain entity for one ration guide row, with an integer ID, nullable listing and WC IDs and a
 * range text. RationGuideBll builds lists of it by handing each DataRow to the data-access layer.
 */
namespace RaldaZa.QD2013.Data.Core.Guide.Model
{
    /// <summary>
    /// RationGuide:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class RationGuide
    {
        public RationGuide()
        {
        }
        #region Model
        private int _id;
        /// <summary>
        /// Nullable, so a row with no listing ID or WC ID can still be held.
        /// </summary>
        private int? _listingid;
        private int? _wcid;
        private string _rationrange;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? ListingID
        {
            set { _listingid = value; }
            get { return _listingid; }
        }
        public int? WCID
        {
            set { _wcid = value; }
            get { return _wcid; }
        }
        public string RationRange
        {
            set { _rationrange = value; }
            get { return _rationrange; }
        }
        #endregion Model

    }
}
