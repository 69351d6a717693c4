using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工程目录节点：单项、单位、分项工程的基类，持有工程描述、各类项目列表和费用表
    /// </summary>
    [Serializable]
    public partial class GcCatalog : Gcms
    {
        private XmList _xmItems;
        private XmList _csItems;
        private XmList _lxItems;
        private FyTableList _fyTables;
        private TempleteInfo _info;
        private GcPropList _propItems;
        private FlTable _flTable;
        private CatalogCalcInfo _calcInfo;

        public string Code { get; set; }

        public string Bm { get; set; }

        public string Memo { get; set; }

        public double Hj { get; set; }

        public long RelationalId { get; set; }

        public bool DisableCalc { get; set; }

        //炉窑砌筑系数
        public double LkLcXs { get; set; }

        public string Guid { get; set; }

        public bool ShDel { get; set; }

        [XmlIgnore]
        public bool IsTemporaryCatalog { get; set; }

        [XmlIgnore]
        public bool IsMatched { get; set; }

        //目录树中折叠
        public bool Collapse { get; set; }

        public TempleteInfo Info { get => Owned(ref _info); set => _info = value; }

        [XmlIgnore]
        public Gcms Gcms => this;

        public GcPropList PropItems { get => OwnedList(ref _propItems); set => _propItems = value; }

        [XmlIgnore]
        public GcPropList Props => PropItems;

        public FlTable FlTable { get => Owned(ref _flTable); set => _flTable = value; }

        [XmlIgnore, NonSerialized]
        public GcCatalog RelationalCatalog;

        public XmList XmItems { get => ListOf(ref _xmItems, XmListType.Fbfx); set => _xmItems = value; }

        public XmList CsItems { get => ListOf(ref _csItems, XmListType.Cs); set => _csItems = value; }

        public XmList LxItems { get => ListOf(ref _lxItems, XmListType.Lx); set => _lxItems = value; }

        [XmlIgnore]
        public List<XmList> XmLists
        {
            get { return new[] { XmItems, CsItems, LxItems }.Where(l => l != null).ToList(); }
        }

        public FyTableList FyTables { get => OwnedList(ref _fyTables); set => _fyTables = value; }

        public CatalogCalcInfo CalcInfo { get => _calcInfo ?? (_calcInfo = new CatalogCalcInfo()); set => _calcInfo = value; }

        [XmlIgnore]
        public double FBXMHJ { get => CalcInfo.FBXMHJ; set => CalcInfo.FBXMHJ = value; }

        [XmlIgnore]
        public double CSXMHJ { get => CalcInfo.CSXMHJ; set => CalcInfo.CSXMHJ = value; }

        [XmlIgnore]
        public double LXXMHJ { get => CalcInfo.LXXMHJ; set => CalcInfo.LXXMHJ = value; }

        [XmlIgnore]
        public XmList Items => XmItems;

        [XmlIgnore]
        public int Level => Depth();

        [XmlIgnore]
        public GcCatalog Parent => ParentAs<GcCatalog>();

        public bool IsQdjj()
        {
            Document doc = GetDocument();
            return doc != null && doc.GcInfo.JJLX == "清单计价";
        }

        //deep 时下级目录和项目也都待算
        public void SetCalcedFalse(bool deep)
        {
            SetCalcState(false);
            if (deep)
            {
                this.ForEachCatalogs<GcCatalog>(c => c.SetCalced(false, false));
                this.ForEachXmItems(x => x.SetCalced(false, false));
            }
        }

        //新建一个下级目录
        public GcCatalog Add()
        {
            return GetCatalogs()?.NewElement() as GcCatalog;
        }

        public GcCatalog Add(GcCatalog catalog)
        {
            GetCatalogs().Add(catalog);
            return catalog;
        }

        //本级及上级的工程属性，近者在前
        public List<GcProp> ReversalProps(bool isSelf)
        {
            var r = new List<GcProp>();
            for (GcCatalog c = isSelf ? this : Parent; c != null; c = c.Parent)
                r.AddRange(c.PropItems);
            return r;
        }

        [XmlIgnore, NonSerialized]
        private Dictionary<string, 目录.ZdhzTotalInfo> _zdhzTotalInfo;

        //各章综合单价汇总，按章的键
        [XmlIgnore]
        public Dictionary<string, 目录.ZdhzTotalInfo> ZdhzTotalInfo => _zdhzTotalInfo ?? (_zdhzTotalInfo = new Dictionary<string, 目录.ZdhzTotalInfo>());

        [XmlIgnore, NonSerialized]
        private PrjCalc.CalcInfoStack _fyCalcInfoStack;

        //费用表计算所用的值
        [XmlIgnore]
        public PrjCalc.CalcInfoStack FyCalcInfoStack => _fyCalcInfoStack ?? (_fyCalcInfoStack = new PrjCalc.CalcInfoStack());

        [XmlIgnore]
        public bool NeedCalcFyFee { get; set; }

        [XmlIgnore]
        public IEnumerable<GcCatalog> Children => GetCatalogs()?.OfType<GcCatalog>() ?? Enumerable.Empty<GcCatalog>();

        //withParents：含上级目录的
        public List<GcProp> GetProps(bool withParents)
        {
            return withParents ? ReversalProps(true) : PropItems.ToList();
        }

        public FlTable GetFlTable()
        {
            return FlTable;
        }

        public FyList GetFyItems(FyTableType type)
        {
            return FyTables.Get(type)?.FyItems;
        }

        //费用汇总：本级该类费用表各项 = 各下级目录同类表中同编号（无编号按名称）项之和；clear 时先清零
        public void FyHz(FyTableType type, bool clear)
        {
            FyTable own = FyTables.Get(type);
            IElementList children = GetCatalogs();
            if (own == null || children == null)
                return;
            var tables = children.OfType<GcCatalog>().Select(c => c.FyTables.Get(type)).Where(t => t != null).ToList();
            own.FyItems.ForEachFyItems(f =>
            {
                if (clear)
                    f.HJ = f.JE = 0d;
                foreach (FyTable t in tables)
                {
                    FyItem m = string.IsNullOrEmpty(f.FyId) && string.IsNullOrEmpty(f.BH) ? t.FyItems.FindFyItemByMc(f.MC) : t.FyItems.FindFyItem(string.IsNullOrEmpty(f.FyId) ? f.BH : f.FyId);
                    if (m != null)
                    {
                        f.HJ += m.HJ;
                        f.JE += m.JE;
                    }
                }
            });
        }

        //分项工程的主材、设备清单
        public ZpsClList GetZpsClList(ZcListType type)
        {
            Fxgc fx = this as Fxgc;
            return fx == null ? null : type == ZcListType.Sb ? fx.ZpsSbItems : fx.ZpsZcItems;
        }

        public IEnumerable<T> OfClass<T>(bool isSelf) where T : GcCatalog
        {
            var r = new List<T>();
            ForEachElements<T>(r.Add, isSelf, true, false);
            return r;
        }

        //各级下级目录
        public void ForChildGcCatalog(Action<GcCatalog> action)
        {
            foreach (GcCatalog c in Children.ToList())
                c.ForEachCatalogs(action);
        }

        public virtual IGcCatalogList GetCatalogs()
        {
            return null;
        }

        public override IElementList GetChildElementList()
        {
            return GetCatalogs();
        }

        public bool HasCatalogs()
        {
            IElementList list = GetCatalogs();
            return list != null && list.Count > 0;
        }

        //本级未设时取上级的
        public string ReversalRation(bool isSelf)
        {
            GcCatalog c = ReversalParent<GcCatalog>(isSelf, p => !string.IsNullOrEmpty(p.Info.Ration));
            return c == null ? string.Empty : c.Info.Ration;
        }

        public string GetRealRation()
        {
            return ReversalRation(true);
        }

        public string ReversalMbid()
        {
            GcCatalog c = ReversalParent<GcCatalog>(true, p => !string.IsNullOrEmpty(p.Info.MBID));
            return c == null ? string.Empty : c.Info.MBID;
        }

        //按费用编号取本目录费用表中的合计
        public override double GetFyJe(string bh)
        {
            foreach (FyTable t in FyTables)
            {
                FyItem fy = t.FyItems.FindFyItem(f => f.BH == bh);
                if (fy != null)
                    return fy.HJ;
            }
            return 0d;
        }

        private XmList ListOf(ref XmList list, XmListType type)
        {
            if (OwnedList(ref list) != null)
                list.XmListType = type;
            return list;
        }

        public XmList GetXmList(XmListType type)
        {
            switch (type)
            {
                case XmListType.Fbfx:
                    return XmItems;
                case XmListType.Cs:
                    return CsItems;
                case XmListType.Lx:
                    return LxItems;
            }
            return null;
        }

        public IEnumerable<XmList> GetXmLists(XmListType type)
        {
            return XmLists.Where(l => (l.XmListType & type) != 0);
        }

        public FyTable GetFyTable()
        {
            return FyTables.FirstOrDefault();
        }

        public override double GetJe()
        {
            return JE;
        }
    }

    /// <summary>
    /// 目录的各项目列表合计（分部分项、措施、零星及送审的）
    /// </summary>
    [Serializable]
    public class CatalogCalcInfo
    {
        public double FBXMHJ { get; set; }

        public double CSXMHJ { get; set; }

        public double LXXMHJ { get; set; }

        public double SQFBFXHJ { get; set; }

        public double SQCSXMHJ { get; set; }
    }
}
