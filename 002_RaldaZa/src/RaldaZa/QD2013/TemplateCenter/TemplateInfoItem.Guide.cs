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
    }
}
