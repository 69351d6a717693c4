using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 云南全国导则导出 : DzExportBase
    {
        private XElement addXmlElement(XElement parent, string name) => AddChildElement(parent, name);

        private void addSuroundXmlElement(XElement parent, string name, object value) => addChildNode(parent, name, value);

        private void Addelement(XElement parent, string name, string value) => addChildNode(parent, name, value);
    }
}
