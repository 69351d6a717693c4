using System.IO;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.TemplateCenter
{
    public partial class TemplateInfoItem
    {
        /// <summary>
        /// 模板文件的内容；文件不存在时为 null
        /// </summary>
        [XmlIgnore]
        public string FeeXml => !string.IsNullOrEmpty(Path) && File.Exists(Path) ? File.ReadAllText(Path) : null;

        //公式方案
        [XmlAttribute]
        public string Fs { get; set; }
    }
}
