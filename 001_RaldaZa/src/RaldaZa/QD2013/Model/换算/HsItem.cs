
/*
 * Carries one conversion item: a category string, a content value, a second content string, a
 * linked HLItem, a material name and a flag. None of the fields depend on each other, and the
 * properties only read and write their backing fields with no checks. The constructor sets the
 * element name to "HSitem".
 */
namespace RaldaZa.QD2013.Model.换算
{
    /// <summary>
    /// 换算项
    /// </summary>
	public partial class HsItem : Element
    {
        private string mHSLB;
        /// <summary>
        /// Typed as object, so HSNR can hold any value, and readers must cast it to whatever type
        /// was stored.
        /// </summary>
        private object mHsnr;
        private string mHsnr2;
        /// <summary>
        /// Only a reference; this class never creates an HLItem, so TonHLItem is null until it is
        /// assigned.
        /// </summary>
        private HLItem mHLItem;
        private string mTongHsMaterialName;
        /// <summary>
        /// Backing field for IsDeDj2; it is false until set.
        /// </summary>
        private bool mbIsDeDj2;
        public string HSLB
        {
            get
            {
                return this.mHSLB;
            }
            set
            {
                this.mHSLB = value;
            }
        }
        public object HSNR
        {
            get
            {
                return this.mHsnr;
            }
            set
            {
                this.mHsnr = value;
            }
        }
        public string HSNR2
        {
            get
            {
                return this.mHsnr2;
            }
            set
            {
                this.mHsnr2 = value;
            }
        }
        public HLItem TonHLItem
        {
            get
            {
                return this.mHLItem;
            }
            set
            {
                this.mHLItem = value;
            }
        }
        public string TongHsMaterialName
        {
            get
            {
                return this.mTongHsMaterialName;
            }
            set
            {
                this.mTongHsMaterialName = value;
            }
        }
        public bool IsDeDj2
        {
            get
            {
                return this.mbIsDeDj2;
            }
            set
            {
                this.mbIsDeDj2 = value;
            }
        }
        public HsItem()
        {
            base.ElementName = "HSitem";
        }
    }
}
