using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // 设计换算窗口所用的名称
    public partial class XmItem
    {
        /// <summary>子项目（同 XmItems）</summary>
        [XmlIgnore]
        public XmList Children => XmItems;

        /// <summary>类别（同 LB）</summary>
        [XmlIgnore]
        public string Category => LB;

        [XmlIgnore]
        public bool? IsSbsjXz { get; set; }

        [XmlIgnore]
        public bool? IsSbybsjXz { get; set; }
    }

    public partial class HLItem
    {
        /// <summary>换算前的编号（同 YSjhsHlItemBH）</summary>
        [XmlIgnore]
        public string Hsbh { get => YSjhsHlItemBH; set => YSjhsHlItemBH = value; }

        /// <summary>换成的材料（同 SjhsClName）</summary>
        [XmlIgnore]
        public string Hscl { get => SjhsClName; set => SjhsClName = value; }
    }

    public partial class Document
    {
        /// <summary>工程的属性（同 PropItems）</summary>
        public GcPropList QdViewContent => PropItems;
    }

    public partial class GcPropList
    {
        public object GetProp(string name) => GetValue(name);
    }
}
