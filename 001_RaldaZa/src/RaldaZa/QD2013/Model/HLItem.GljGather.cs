using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // The English names the labour-material-machine summary page (GljGatherFrm) reads and writes,
    // joined to the model's own members of the same meaning; the rest written from the page.
    public partial class HLItem
    {
        private double? amount;

        /// <summary>含量（每单位项目的用量）</summary>
        [XmlIgnore] public double Number { get => SL; set => SL = value; }

        /// <summary>合价</summary>
        [XmlIgnore] public double Specs { get => HJ; set => HJ = value; }

        /// <summary>品牌</summary>
        [XmlIgnore] public string Brand { get => PP; set => PP = value; }

        /// <summary>总用量：含量乘所在项目的数量，汇总时另行写入</summary>
        [XmlIgnore] public double Amount { get => amount ?? SL * (XmItem?.SL ?? 1); set => amount = value; }

        /// <summary>外部价格：价格取自材料库以外</summary>
        [XmlIgnore] public bool OuterPrice { get; set; }

        /// <summary>外部价格的来源</summary>
        [XmlIgnore] public string OuterType { get; set; }

        /// <summary>汇总行所合并的含量（GList&lt;HLItem&gt;）</summary>
        [XmlIgnore] public object 进价 { get; set; }

        /// <summary>汇总行所合并的条数</summary>
        [XmlIgnore] public string LeftCode { get; set; }

        /// <summary>汇总时复制出本条的原含量</summary>
        [XmlIgnore] public HLItem BeforeCloneItem { get; set; }

        /// <summary>汇总列表中的次序</summary>
        [XmlIgnore] public int SortIndex { get; set; }

        /// <summary>由函数计算的含量（排在后面）</summary>
        [XmlIgnore] public bool IsFunCalculate { get; set; }
    }
}
