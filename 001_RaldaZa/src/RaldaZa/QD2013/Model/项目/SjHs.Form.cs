using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model.项目
{
    // 设计换算窗口所用的名称与选项
    public partial class SjHs
    {
        /// <summary>编号（同 Bm）</summary>
        public string Bh { get => Bm; set => Bm = value; }

        /// <summary>换算编号（同 HsBm）</summary>
        public string Hsbh { get => HsBm; set => HsBm = value; }

        /// <summary>所在定额的含量列表（同 HlItems）</summary>
        [XmlIgnore]
        public HLList HLItems { get => HlItems; set => HlItems = value; }

        /// <summary>换算的含量项（同 CurHlItem）</summary>
        [XmlIgnore]
        public HLItem HLItem { get => CurHlItem; set => CurHlItem = value; }

        /// <summary>换成的材料</summary>
        public string Hscl { get; set; }

        /// <summary>最近一次勾选的列</summary>
        [XmlIgnore]
        public string FieldName { get; set; }

        public bool? IsSbsjSz { get; set; }

        public bool? IsSbsjXz { get; set; }

        public bool? IsSbybsjXz { get; set; }

        public bool? IsSbybsjSz { get; set; }

        public bool? IsGhybsjXz { get; set; }

        /// <summary>商品砂浆（混凝土）名称</summary>
        public string Szmzs { get; set; }

        /// <summary>材料二级类别名称</summary>
        public string Cl2Lbmc { get; set; }

        public string Szmzspjjg { get; set; }

        public string Francodegyfwyz { get; set; }
    }
}
