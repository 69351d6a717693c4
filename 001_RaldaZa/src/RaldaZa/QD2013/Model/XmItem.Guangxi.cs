using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // 广西设置窗口所用的名称
    public partial class XmItem
    {
        /// <summary>单位（同 DW）</summary>
        [XmlIgnore]
        public string UnitName => DW;

        /// <summary>勾选（同 Selected）</summary>
        [XmlIgnore]
        public bool Select { get => Selected; set => Selected = value; }

        /// <summary>含量名称</summary>
        public string HL { get; set; }

        /// <summary>默认含量名称</summary>
        public string DefaultHL { get; set; }

        /// <summary>计算值：GetCalcValue 的结果，由 ReloadCalcValue 存入</summary>
        [XmlIgnore]
        public double CalcValue { get; set; }

        /// <summary>计算值取工程量</summary>
        public double GetCalcValue() => SL;

        public void ReloadCalcValue(double value) => CalcValue = value;

        /// <summary>特征描述</summary>
        public string Tzms { get; set; }

        /// <summary>改写前的特征描述</summary>
        public string OldTzms { get; set; }

        /// <summary>编号显示文本</summary>
        public string CodeText { get; set; }

        /// <summary>附注信息：本项换算类型</summary>
        public HsType ItemHsType { get; set; }

        /// <summary>附注信息：默认换算类型</summary>
        public HsType DefaultHsType { get; set; }

        /// <summary>换算值</summary>
        public string HsValue { get; set; }

        public HsType GetHsTypeResult() => ItemHsType;

        /// <summary>定额单价换算：记一条单价换算（名称、单价式、换算说明）</summary>
        public bool DjHs(string hsName, string djVal, HLList hlItems, string oprName, string hsText, string addName, string delName, char opr)
        {
            HsText = hsText;
            return AddHs(HsType.DeDj, hsName, djVal, hsText) != null;
        }
    }
}
