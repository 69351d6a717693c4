using System.Xml.Serialization;

namespace RaldaZa.QD2013.TemplateCenter
{
    public partial class TemplateInfoItem
    {
        // The unit-project dialog lists a template by its name and takes its id.
        [XmlIgnore]
        public string Gclb => Name;

        [XmlIgnore]
        public string HlSetting => ID;

        // 新建工程向导按定额库、计价类型（定额年份）、计税方式筛选模板，按建立先后排序：
        // 模板所在的定额库文件夹、版本、计税方式、序号
        [XmlIgnore]
        public string Ration => FolderName;

        [XmlIgnore]
        public string Jjlx => Ver;

        [XmlIgnore]
        public string Jsfs => PayTaxMode;

        [XmlIgnore]
        public int CreateTime => Idx;
    }
}
