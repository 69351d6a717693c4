using System.Linq;
using RaldaZa.QD2013.HsUI;
using RaldaZa.QD2013.Model.项目;

namespace RaldaZa.QD2013.Model
{
    // 标准换算界面读写的定额成员
    public partial class XmItem
    {
        private BzHsXs _bzHsXs;

        /// <summary>定额的标准换算系数</summary>
        public BzHsXs BzHsXs { get => Owned(ref _bzHsXs); set => _bzHsXs = value; }

        /// <summary>按系数的名称（Bl）找定额的换算系数；没有时为 null</summary>
        public HsXsItem GetHsXsItem(string bl)
        {
            return BzHsXs.HsXsItems.FirstOrDefault(h => h.Bl == bl);
        }

        /// <summary>有主材可做吨位换算（主材名称属于电解铜或铜绞线吨位换算的一组）</summary>
        public bool HaveTon()
        {
            return HLItems.Any(h => h.Zycl && h.MC != null
                && TonHsUtils.TonHsHelper.Items.Concat(TonHsUtils.SjHsHelper.Items).Any(t => t.IsMatchClMc(h.MC.Trim())));
        }

        /// <summary>吨位换算各组的材料名称表已建好</summary>
        public bool TongHsMaterialNameListInitialized { get; set; }

        /// <summary>换算改名前的原名称</summary>
        public string YMC { get; set; }
    }

    public partial class HLItem
    {
        /// <summary>按哪一材料库的吨位换算；空时用缺省换算系数</summary>
        public string ChgTonOfClk { get; set; }

        /// <summary>铜绞线（吨位取铜绞线的换算表）</summary>
        public bool IsTjx { get; set; }

        /// <summary>勾为主材（同 Zycl）：标准换算取勾选的材料与吨位换算各组配对（HaveTon 也按 Zycl 找组）</summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsChecked { get => Zycl; set => Zycl = value; }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class ClItem
    {
        /// <summary>材料名称已由实际换算改过（有换算后的材料名）</summary>
        public bool IsMcHasSj()
        {
            HLItem hl = this as HLItem;
            return hl != null && !string.IsNullOrEmpty(hl.SjhsClName);
        }
    }
}
