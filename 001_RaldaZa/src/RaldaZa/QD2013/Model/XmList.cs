using System;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 项目列表（分部分项、措施...），也用作项目的子项列表
    /// </summary>
    [Serializable]
    public partial class XmList : ElementList<XmItem>
    {
        public XmListType XmListType { get; set; }

        public string Guid { get; set; }

        [XmlIgnore]
        public bool Calced { get; set; }

        [XmlIgnore]
        public XmList XiangmuList => this;

        public XmElementType XmType { get; set; }

        public T FindSelfOrParentType<T>(bool isSelf = true) where T : Element
        {
            var owner = OwnerAs<Element>();
            return owner == null ? null : owner.FindSelfOrParentType<T>(true);
        }

        public override XmItem NewItem()
        {
            XmItem item = base.NewItem();
            item.SrXh = this.Max(x => x.SrXh) + 1;
            item.SetCalcState(false);
            return item;
        }

        public void InsertItem(int index, XmItem item)
        {
            Insert(Math.Max(0, Math.Min(index, Count)), item);
        }

        public void InsertItem(XmItem item, int index)
        {
            InsertItem(index, item);
        }

        //按输入顺序：新建的项依次编号，未编号的在前，同号的保持原序
        public void SortByInput()
        {
            var old = this.ToList();
            Sort((a, b) => a.SrXh != b.SrXh ? a.SrXh.CompareTo(b.SrXh) : old.IndexOf(a).CompareTo(old.IndexOf(b)));
        }

        public void SortByBh()
        {
            Sort((a, b) => string.CompareOrdinal(a.BH, b.BH));
        }

        //第 i 期各项上报、审定合价之和
        public double GetSbHj(int i)
        {
            return this.Sum(x => x.YG?.Periods == null ? 0d : x.YG.Periods.GetSbHj(i));
        }

        public double GetSdHj(int i)
        {
            return this.Sum(x => x.YG?.Periods == null ? 0d : x.YG.Periods.GetSdHj(i));
        }

        public object GetRootNode()
        {
            return OwnerAs<Element>()?.GetRootNode();
        }

        //送审、控制价合价之和
        public double SumSqJe()
        {
            return this.Sum(x => x.SQ == null ? 0d : x.SQ.HJ);
        }

        public double SumKzjJe()
        {
            return this.Sum(x => x.KZJ == null ? 0d : x.KZJ.HJ);
        }

        public double SumJe()
        {
            return this.Sum(x => x.JE);
        }

        [XmlIgnore]
        public double Hj => this.Sum(x => x.HJ);
    }
}
