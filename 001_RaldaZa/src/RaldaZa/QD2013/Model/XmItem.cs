using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RaldaZa.Framework.Core.Parsers;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 项目：分部、清单、定额等，有子项、含量（工料机）、项目特征和费用表
    /// </summary>
    [Serializable]
    public partial class XmItem : ValuationElement
    {
        private XmList _xmItems;
        private HLList _hlItems;
        private XmTz _xmTz;
        private string _slExp;

        public string BH { get; set; }

        public string MC { get; set; }

        public string DW { get; set; }

        public string GG { get; set; }

        public string LB { get; set; }

        public string YBH { get; set; }

        //工程量表达式：设值时工程量取其计算值（算不出的如“?”不改工程量）；SLBDS 另存
        public string SlExp
        {
            get => _slExp;
            set
            {
                _slExp = value;
                if (CalcUtils.Calculate(value, out double v))
                    SL = v;
            }
        }

        public double SL { get; set; }

        public string SLBDS { get; set; }

        public double DJ { get; set; }

        public double HJ { get; set; }

        public string JSS { get; set; }

        public string GCLB { get; set; }

        public string Remark { get; set; }

        public string Xh { get; set; }

        public string SpecialtyName { get; set; }

        public XmElementType XmType { get; set; }

        public XmHzType XmHzType { get; set; }

        public string CgTag { get; set; }

        public string GrTag { get; set; }

        public string FzXx { get; set; }

        public string CsGs { get; set; }

        public string GZNR { get; set; }

        public string QdRelation { get; set; }

        public bool IsShItem { get; set; }

        public bool Zyxm { get; set; }

        public bool IsLocked { get; set; }

        public bool IsIncludeGcl { get; set; }

        public XmZjfs ZJFS { get; set; }

        public long RelationalId { get; set; }

        public double XmHzXs { get; set; }

        public bool ShDel { get; set; }

        public bool Expanded { get; set; }

        public FyTable FyTable { get; set; }

        public FyTable ZhdjFy { get; set; }

        private XmValueStoreInfo _kzj;

        public XmValueStoreInfo KZJ { get => Owned(ref _kzj); set => _kzj = value; }

        public XmValueStoreInfo SQ { get; set; }

        public string BHBM { get; set; }

        public string QdRelationBz { get; set; }

        public double MaxPrice { get; set; }

        public bool ExportMaxPrice { get; set; }

        public string BsXx { get; set; }

        public string YsXx { get; set; }

        public string CgName { get; set; }

        public string CyName { get; set; }

        public string CyTag { get; set; }

        public string Tj { get; set; } = string.Empty;

        [XmlIgnore]
        public string TemporaryBsXx { get; set; }

        [XmlIgnore]
        public string TemporaryYsXx { get; set; }

        public string BzzjQdFilter { get; set; }

        [XmlIgnore]
        public bool IsNotMakeNewQdBh { get; set; }

        [XmlIgnore]
        public bool DlqfRefreshed { get; set; }

        public bool TempDel { get; set; }

        public XmList XmItems
        {
            get
            {
                if (_xmItems == null && !IsSerializeringOrDeSerializering())
                    _xmItems = new XmList { XmListType = GetXmListType() };
                return OwnedList(ref _xmItems);
            }
            set { _xmItems = value; }
        }

        public HLList HLItems { get => OwnedList(ref _hlItems); set => _hlItems = value; }

        public XmTz XmTz { get => Owned(ref _xmTz); set => _xmTz = value; }

        [XmlIgnore]
        public override string Name { get => MC; set => MC = value; }

        [XmlIgnore]
        public string Mc { get => MC; set => MC = value; }

        [XmlIgnore]
        public string Bh { get => BH; set => BH = value; }

        [XmlIgnore]
        public string Dw { get => DW; set => DW = value; }

        [XmlIgnore]
        public double Sl { get => SL; set => SL = value; }

        [XmlIgnore]
        public double Je { get => JE; set => JE = value; }

        [XmlIgnore]
        public double Hj { get => HJ; set => HJ = value; }

        [XmlIgnore]
        public double Dj { get => DJ; set => DJ = value; }

        [XmlIgnore]
        public string Unit { get => DW; set => DW = value; }

        [XmlIgnore]
        public string Code { get => BH; set => BH = value; }

        [XmlIgnore]
        public double Gcl { get => SL; set => SL = value; }

        [XmlIgnore]
        public double SlValue { get => SL; set => SL = value; }

        [XmlIgnore]
        public double Price { get => DJ; set => DJ = value; }

        [XmlIgnore]
        public XmElementType XmElementType { get => XmType; set => XmType = value; }

        [XmlIgnore]
        public XmTz Xmtz { get => XmTz; set => XmTz = value; }

        //与 HLItems 只差大小写：读文件时按名取成员不分大小写，所以须可写

        [XmlIgnore]
        public XmList Items => XmItems;

        [XmlIgnore]
        public string XmTzText => XmTz.XmTzText;

        [XmlIgnore]
        public bool IsQd => IsQdx();

        [XmlIgnore]
        public bool IsDe => IsDex();

        [XmlIgnore]
        public bool HasChildren => HasChild();

        [XmlIgnore]
        public XmItem Parent => ParentAs<XmItem>();

        [XmlIgnore]
        public XmItem ParentXm => ParentAs<XmItem>();

        [XmlIgnore]
        public XmList XmList => OwnerAs<XmList>();

        [XmlIgnore]
        public Document Document => GetDocument();

        [XmlIgnore]
        public Dwgc Dwgc => ReversalParent<Dwgc>(false);

        [XmlIgnore]
        public int Level
        {
            get
            {
                int i = 0;
                for (XmItem p = ParentXm; p != null; p = p.ParentXm)
                    i++;
                return i;
            }
        }

        [XmlIgnore, NonSerialized]
        public XmItem RelationalItem;

        public override IElementList GetChildElementList()
        {
            return XmItems;
        }

        public XmListType GetXmListType()
        {
            XmList list = XmList;
            if (list != null)
                return list.XmListType;
            XmItem parent = ParentXm;
            return parent == null ? XmListType.Fbfx : parent.GetXmListType();
        }

        public bool IsQdx()
        {
            return XmType == XmElementType.Qdx;
        }

        public bool IsDex()
        {
            return XmType == XmElementType.Dex;
        }

        //清单项：下挂定额子项
        public bool IsQdDeZx()
        {
            return XmType == XmElementType.Qdx;
        }

        public GcCatalog GetCatalog()
        {
            return ReversalParent<GcCatalog>(false);
        }

        //独立取费：项目有自己的综合单价费用表
        public bool IsDlQf()
        {
            return ZhdjFy != null;
        }

        //综合单价费用表：独立取费的自己的表，否则目录的；create 时没有自己的就建一份
        public FyTable GetFyTable(bool create)
        {
            if (ZhdjFy == null && create)
                return SetDlqf(true, null);
            return ZhdjFy ?? ReversalParent<GcCatalog>(false)?.FyTables.Zhdj();
        }

        public FyTable SetDlqf(bool dlqf, FyTable table)
        {
            ZhdjFy = DlqfTable(this, ZhdjFy, dlqf, table);
            return ZhdjFy;
        }

        //dlqf 时取 table（不是 owner 的则复制一份），未给时复制目录的综合单价表；否则去掉 owner 的表
        internal static FyTable DlqfTable(Element owner, FyTable own, bool dlqf, FyTable table)
        {
            if (!dlqf)
                own = null;
            else
            {
                if (table == null && own == null)
                    table = owner.ReversalParent<GcCatalog>(false)?.FyTables.Zhdj();
                if (table != null && table != own)
                    own = table.GetOwner() == owner ? table : (FyTable)table.DeepClone();
                own?.SetOwner(owner);
            }
            owner.SetCalcState(false);
            return own;
        }

        public bool IsFbxj()
        {
            return XmType == XmElementType.Fbxj;
        }

        public bool IsGsxj()
        {
            return XmType == XmElementType.Gsxj;
        }

        public bool IsCatalog()
        {
            return XmType == XmElementType.Catalog;
        }

        public bool IsTopXm()
        {
            return ParentXm == null;
        }

        public bool IsFb()
        {
            return XmType == XmElementType.Fbxj || XmType == XmElementType.Fbfx;
        }

        public string GetYbh()
        {
            return string.IsNullOrEmpty(YBH) ? BH : YBH;
        }

        public XmItem NewItem()
        {
            return XmItems.NewItem();
        }

        public override double GetJe()
        {
            return JE;
        }

        public IMemento Changed()
        {
            return GenerateMemento(MementoKind.ChangedPropValue);
        }
    }
}
