using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // What the provisional-price material page reads and writes on a provisional material.
    public partial class ZGCL
    {
        /// <summary>关联的汇总材料数量之和</summary>
        public double Djexp { get; set; }

        /// <summary>有汇总材料关联到本材料</summary>
        public bool FoldFlag { get; set; }

        /// <summary>关联材料的名称、说明、单位</summary>
        public string GlClmc { get; set; }
        public string GlDesc { get; set; }
        public string GlDw { get; set; }

        /// <summary>关联材料的编码（限定关联列表）</summary>
        public string RD1 { get; set; }

        /// <summary>价格已改过</summary>
        [XmlIgnore]
        public bool IsChanged { get; set; }
    }
}
