using System.Xml.Serialization;

namespace RaldaZa.QD2013.QDCommon
{
    // The lower-case names the cable price page (材料汇总扩展.ClHzFrm) reads, joined to the
    // material's own members; the cable-only ones written from the page.
    public partial class XXJMaterialData
    {
        [XmlIgnore] public string number { get => BH; set => BH = value; }
        [XmlIgnore] public string matName { get => MC; set => MC = value; }
        [XmlIgnore] public string spec { get => GG; set => GG = value; }
        [XmlIgnore] public double quantity { get => SL; set => SL = value; }
        /// <summary>说明</summary>
        [XmlIgnore] public string explain { get => BZ; set => BZ = value; }

        /// <summary>参数、网络、芯数、铜、材质、备用（电缆的规格项）</summary>
        public string parameter { get; set; }
        public string network { get; set; }
        public string core { get; set; }
        public string bronze { get; set; }
        public string material { get; set; }
        public string spare { get; set; }
    }
}
