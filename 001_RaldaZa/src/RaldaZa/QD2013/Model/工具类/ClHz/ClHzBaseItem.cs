using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 材料汇总项与主要材料表项的共同部分
    /// </summary>
    [Serializable]
    public class ClHzBaseItem : ClItem
    {
        public ClHzBaseItem() { }
        public ClHzBaseItem(object owner) : base(owner) { }

        public string ClCd { get; set; }
        public string ClCj { get; set; }
        public double JZ { get; set; }
        public bool IsZycl { get; set; }
        public bool IsGl { get; set; }

        [XmlIgnore] public string Code { get => BH; set => BH = value; }
        [XmlIgnore] public string bh { get => BH; set => BH = value; }
        [XmlIgnore] public string dw { get => DW; set => DW = value; }
        [XmlIgnore] public double Sl { get => SL; set => SL = value; }
        [XmlIgnore] public double 单价 { get => DJ; set => DJ = value; }
    }
}
