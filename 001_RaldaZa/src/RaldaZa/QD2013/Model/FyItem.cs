using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 费用项：费用表中的一行，可有子费用
    /// </summary>
    [Serializable]
    public partial class FyItem : Element
    {
        private FyList _fyItems;

        public string FyId { get; set; }

        public string BH { get; set; }

        public string MC { get; set; }

        public string DW { get; set; }

        public string JSS { get; set; }

        public string Expression { get; set; }

        public string Flag { get; set; }

        public string FyType { get; set; }

        public string Bz { get; set; }

        public string CExp { get; set; }

        public string XMBM { get; set; }

        public string LX { get; set; }

        public string JSBF { get; set; }

        public string FyLb { get; set; }

        public string Remark { get; set; }

        public double Rate { get; set; }

        public bool IsCustomHj { get; set; }

        public bool IsShItem { get; set; }

        public bool IsInvisible { get; set; }

        //合计行
        public bool IsHjx { get; set; }

        public double FL { get; set; }

        public string BL { get; set; }

        public double JS { get; set; }

        public double DJ { get; set; }

        public double SL { get; set; }

        public double HJ { get; set; }

        public double JE { get; set; }

        public long RelationalId { get; set; }

        public bool ShDel { get; set; }

        public bool Expanded { get; set; }

        private XmValueStoreInfo _kzj;

        public XmValueStoreInfo KZJ { get => Owned(ref _kzj); set => _kzj = value; }

        private XmValueStoreInfo _sq;

        public XmValueStoreInfo SQ { get => Owned(ref _sq); set => _sq = value; }

        public FyList FyItems { get => OwnedList(ref _fyItems); set => _fyItems = value; }

        [XmlIgnore]
        public override string Name { get => MC; set => MC = value; }

        [XmlIgnore]
        public string 名称 { get => MC; set => MC = value; }

        [XmlIgnore]
        public string 编号 { get => BH; set => BH = value; }

        [XmlIgnore]
        public double 金额 { get => JE; set => JE = value; }

        [XmlIgnore]
        public double 费率 { get => FL; set => FL = value; }

        [XmlIgnore]
        public string Mc { get => MC; set => MC = value; }

        [XmlIgnore]
        public string Code { get => BH; set => BH = value; }

        [XmlIgnore]
        public double Je { get => JE; set => JE = value; }

        [XmlIgnore]
        public double Fl { get => FL; set => FL = value; }

        [XmlIgnore]
        public FyList Children => FyItems;

        [XmlIgnore]
        public bool HasChildren => HasChild();

        [XmlIgnore]
        public FyItem Parent => ParentAs<FyItem>();

        [XmlIgnore]
        public FyTable FyTable => ReversalParent<FyTable>(false);

        [XmlIgnore]
        public int Level
        {
            get
            {
                int i = 0;
                for (FyItem p = Parent; p != null; p = p.Parent)
                    i++;
                return i;
            }
        }

        [XmlIgnore, NonSerialized]
        public FyItem RelationalFyItem;

        public bool IsHjFyItem()
        {
            return IsHjx;
        }

        public FyItem ParentAsFyItem()
        {
            return Parent;
        }

        public override IElementList GetChildElementList()
        {
            return FyItems;
        }

        public override double GetJe()
        {
            return HJ;
        }
    }

    [Serializable]
    public partial class FyList : ElementList<FyItem>
    {
        public FyItem FindFyItem(Func<FyItem, bool> match)
        {
            return FindElement(match, true);
        }

        public FyItem FindFyItem(string code)
        {
            return FindFyItem(f => f.IsCode(code));
        }

        public FyItem FindFyItemByMc(string mc)
        {
            return FindFyItem(f => f.MC == mc);
        }

        public void ForEachFyItems(Action<FyItem> action, bool deep = true)
        {
            ForEachElements(action, deep);
        }

        //deep：含各级子费用
        public FyItem FindByName(string name, bool deep)
        {
            return deep ? FindFyItemByMc(name) : this.FirstOrDefault(f => f.MC == name);
        }

        public double SumHj()
        {
            return this.Sum(f => f.HJ);
        }
    }
}
