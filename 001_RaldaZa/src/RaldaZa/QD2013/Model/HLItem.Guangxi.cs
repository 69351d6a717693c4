using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // 广西设置窗口所用的名称
    public partial class HLItem
    {
        /// <summary>组成（同 BcpItems：配合比等半成品的组成）</summary>
        [XmlIgnore]
        public HLList Children => BcpItems;

        /// <summary>计算值取含量</summary>
        public double GetCalcValue() => SL;
    }
}
