using System;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 含量：项目下的人工、材料、机械，可有下级含量（配合比等）
    /// </summary>
    [Serializable]
    public partial class HLItem : ClItem
    {
        private HLList _bcpItems;

        public string YBH { get; set; }

        public double HJ { get; set; }

        public string JcSlExp { get; set; }

        public long RelationalId { get; set; }

        public bool ShDel { get; set; }

        public bool TempDel { get; set; }

        public double JcSl { get; set; }

        public double YSSL { get; set; }

        public double XTZZSL { get; set; }

        public string PP { get; set; }

        public string CLINFOBH { get; set; }

        public bool IsJj { get; set; }

        public bool Zycl { get; set; }

        public bool IsShItem { get; set; }

        //半成品（配合比）的组成
        public HLList BcpItems { get => OwnedList(ref _bcpItems); set => _bcpItems = value; }

        [XmlIgnore]
        public HLList HLItems => BcpItems;

        [XmlIgnore]
        public string Code { get => BH; set => BH = value; }

        [XmlIgnore]
        public double Dj { get => DJ; set => DJ = value; }


        [XmlIgnore]
        public string Mc { get => MC; set => MC = value; }

        [XmlIgnore]
        public string Bh { get => BH; set => BH = value; }

        [XmlIgnore]
        public double Sl { get => SL; set => SL = value; }

        [XmlIgnore]
        public XmItem XmItem => ReversalParent<XmItem>(false);

        [XmlIgnore]
        public Element Parent => ParentAsElement();

        [XmlIgnore, NonSerialized]
        public HLItem RelationalHl;

        [XmlIgnore]
        public bool IsTop => ParentAs<HLItem>() == null;

        [XmlIgnore, NonSerialized]
        private int? _itemDepth;

        //计算时可指定；未指定时按上级层数
        [XmlIgnore]
        public int ItemDepth
        {
            set { _itemDepth = value; }
            get
            {
                if (_itemDepth.HasValue)
                    return _itemDepth.Value;
                int i = 0;
                for (HLItem p = ParentAs<HLItem>(); p != null; p = p.ParentAs<HLItem>())
                    i++;
                return i;
            }
        }

        //没给监视器时记入打开着的监视器
        public void UpdateZZSLAndReCalc(double zzsl, IGenAndSetMementoMonitor monitor, bool recalc)
        {
            IMemento m = GenerateMemento(MementoKind.ChangedPropValue, nameof(ZZSL), nameof(SHDJ));
            if (monitor != null) monitor.Add(m); else MementoMonitorVistor.Notify(() => m);
            ZZSL = zzsl;
            ReCalcShDjByZZSL();
            if (recalc)
                SetCalcState(false);
        }

        public void ForEachElements(Action<HLItem> action, bool isSelf, bool deep, bool childFirst)
        {
            ForEachElements<HLItem>(action, isSelf, deep, childFirst);
        }

        public override string GetYBh()
        {
            return string.IsNullOrEmpty(YBH) ? BH : YBH;
        }

        public XmItem GetTopXm()
        {
            XmItem xm = XmItem;
            while (xm != null && xm.ParentXm != null)
                xm = xm.ParentXm;
            return xm;
        }

        public override IElementList GetChildElementList()
        {
            return BcpItems;
        }

        public override double GetJe()
        {
            return HJ;
        }
    }

    [Serializable]
    public partial class HLList : ElementList<HLItem>
    {
    }
}
