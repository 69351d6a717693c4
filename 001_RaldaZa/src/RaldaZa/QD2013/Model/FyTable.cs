using System;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 费用表：按取费模板生成的费用项
    /// </summary>
    [Serializable]
    public partial class FyTable : Element
    {
        private FyList _fyItems;

        public string Code { get; set; }

        //费用表编号：表的编码（取自模板的编号），计算器按它认表
        [XmlIgnore]
        public string FyId { get => Code; set => Code = value; }

        public string MBID { get; set; }

        public string MBMC { get; set; }

        public string Remark { get; set; }

        public FyTableType FyType { get; set; }

        public double JE { get; set; }

        //送审金额
        public double SQJE { get; set; }

        public string Condition { get; set; }

        public bool Inline { get; set; }

        public string ZMbId { get; set; }

        public FyList FyItems { get => OwnedList(ref _fyItems); set => _fyItems = value; }

        [XmlIgnore]
        public FyList Items => FyItems;

        [XmlIgnore]
        public string Mc { get => Name; set => Name = value; }

        [XmlIgnore]
        public double Je { get => JE; set => JE = value; }

        [XmlIgnore]
        public double Total => FyItems.SumHj();

        //按变量名找费用项

        [XmlIgnore]
        public FyTableType Type => FyType;

        public FyItem FindZjxByBl(string bl)
        {
            return FyItems.FindFyItem(f => f.BL == bl);
        }

        public void Clear()
        {
            FyItems.Clear();
        }

        public bool IsEmpty()
        {
            return FyItems.Count == 0;
        }

        [XmlIgnore]
        public XmItem XmItem => ReversalParent<XmItem>(false);

        public override IElementList GetChildElementList()
        {
            return FyItems;
        }

        public FyItem Add()
        {
            return FyItems.NewItem();
        }

        public FyList GetFyItems()
        {
            return FyItems;
        }

        public System.Collections.Generic.IEnumerator<FyItem> GetEnumerator()
        {
            return FyItems.GetEnumerator();
        }

        public override double GetJe()
        {
            return JE;
        }

        //费用项按费率变量名重取费率表中的费率
        public void ResetFl(FlTable flTable, IQfParam param, bool upward)
        {
            FyItems.ForEachFyItems(f =>
            {
                FlItem fl = string.IsNullOrEmpty(f.BL) || flTable == null ? null : flTable.GetFlItem(f.BL);
                if (fl != null)
                    f.FL = fl.Fl;
            });
            SetCalced(false, upward);
        }

        public void ResetFl(IQfParam param)
        {
            ResetFl(ReversalParent<GcCatalog>(false)?.FlTable, param, false);
        }

        public void ResetFl(bool upward)
        {
            ResetFl(ReversalParent<GcCatalog>(false)?.FlTable, null, upward);
        }
    }

    //取费参数
    public interface IQfParam
    {
    }
}
