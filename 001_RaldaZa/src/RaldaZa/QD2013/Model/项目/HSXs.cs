/*
 * Model types for Hs and SjHs records. HsXsItem pairs a Bl string with a decimal Xs. SjHs holds
 * codes, a name, several three-state flags and a material-replacement list, and exposes three
 * read-only strings taken from the currently selected HLItem. SjHsList is the element list of SjHs
 * records, with an empty root element name. CurHlItem and HlItems are excluded from XML
 * serialization, so the derived strings depend on a caller setting CurHlItem after loading. Until
 * then they return empty strings.
 */
using System;
using System.Xml.Serialization;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
namespace RaldaZa.QD2013.Model.项目
{
    [Serializable]
    public class HsXsItem : Element
    {
        #region member

        string _Bl;
        /// <summary>
        /// Held as a decimal, unlike the string Xs in FbszjfItem, so arithmetic on it avoids binary
        /// floating-point rounding.
        /// </summary>
        decimal _Xs;

        #endregion

        #region 构造

        public HsXsItem() { }
        public HsXsItem(object owner) : base(owner) { }

        #endregion

        #region 属性

        public string Bl
        {
            get { return _Bl; }
            set { _Bl = value; }
        }

        public decimal Xs
        {
            get { return _Xs; }
            set { _Xs = value; }
        }

        #endregion
    }

    [Serializable]
    public partial class SjHs : Element
    {
        #region member

        string _Sd;
        string _YBm;
        string _Mc;
        string _Sjsysj;
        string _HsBm;
        /// <summary>
        /// Each nullable flag has three states: null when not set, and true or false once chosen.
        /// </summary>
        bool? _IsXbsjQz;
        bool? _IsXbsjFqz;
        bool? _IsSbybsj;
        bool? _IsXbsjSz;
        HLList _HlItems;
        bool? _IsXbsj;
        string _Xbsj;
        bool? _IsSbsj;
        bool? _IsGhybsj;

        #endregion

        #region 构造

        public SjHs() { }
        public SjHs(object owner) : base(owner) { }

        #endregion

        #region 属性

        /// <summary>
        /// The public name is Bm while the backing field is _Sd. XML output uses the property name
        /// Bm.
        /// </summary>
        public string Bm { get { return _Sd; } set { _Sd = value; } }
        public string YBm { get { return _YBm; } set { _YBm = value; } }
        public string Mc { get { return _Mc; } set { _Mc = value; } }
        public string Sjsysj { get { return _Sjsysj; } set { _Sjsysj = value; } }
        public string HsBm { get { return _HsBm; } set { _HsBm = value; } }
        public bool? IsXbsjQz { get { return _IsXbsjQz; } set { _IsXbsjQz = value; } }
        public bool? IsXbsjFqz { get { return _IsXbsjFqz; } set { _IsXbsjFqz = value; } }
        public bool? IsSbybsj { get { return _IsSbybsj; } set { _IsSbybsj = value; } }
        public bool? IsXbsjSz { get { return _IsXbsjSz; } set { _IsXbsjSz = value; } }

        /// <summary>
        /// 换料列表
        /// </summary>
        [XmlIgnore]
        public HLList HlItems { get { return _HlItems; } set { _HlItems = value; } }

        public bool? IsXbsj { get { return _IsXbsj; } set { _IsXbsj = value; } }
        public string Xbsj { get { return _Xbsj; } set { _Xbsj = value; } }
        public bool? IsSbsj { get { return _IsSbsj; } set { _IsSbsj = value; } }
        public bool? IsGhybsj { get { return _IsGhybsj; } set { _IsGhybsj = value; } }

        public string SjHsIdents
        {
            get
            {
                // Returns an empty string rather than null when no item is selected, so callers
                // can compare or concatenate without a null check. The two properties below follow
                // the same rule.
                if (CurHlItem != null)
                    return CurHlItem.SjHsIdents;
                return "";
            } 
        }

        HLItem _CurHlItem;

        [XmlIgnore]
        public HLItem CurHlItem
        {
            get { return _CurHlItem; }
            set { _CurHlItem = value; }
        }

        public string SjhsNameTag
        {
            get
            {
                if (CurHlItem != null)
                    return CurHlItem.SjhsNameTag;
                return "";
            }
        }

        public string SjhsClName
        {
            get
            {
                if (CurHlItem != null)
                    return CurHlItem.SjhsClName;
                return "";
            }
        } 

        #endregion
    }



    [Serializable]
    public class SjHsList : ElementList<SjHs>
    {
        #region 构造

        public SjHsList()
        {
            this.XmlRootElementName = "";
            this.SetOwner(this);
        }
        public SjHsList(QObject owner)
        {
            this.XmlRootElementName = "";
            this.SetOwner(owner);
        }

        #endregion
    }
}
