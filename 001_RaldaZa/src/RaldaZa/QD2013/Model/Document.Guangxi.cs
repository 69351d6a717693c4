using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // 广西设置窗口所用的名称
    public partial class Document
    {
        /// <summary>工程标准（同 GcInfo.BZLB）</summary>
        [XmlIgnore]
        public string GCBZ => GcInfo.BZLB;
    }
}
