using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 云南全国导则导出 : DzExportBase
    {
        private XElement addXmlElement(XElement parent, string name) => AddChildElement(parent, name);

        private XElement XmlCreateNode(XElement parent, string name) => AddChildElement(parent, name);

        private XElement root_setData(XElement parent, string name) => AddChildElement(parent, name);

        private void addSuroundXmlElement(XElement parent, string name, object value) => addChildNode(parent, name, value);

        private void Addelement(XElement parent, string name, string value) => addChildNode(parent, name, value);

        private void attr_setValue(XElement element, string name, object value) => SetAttribute(element, name, value);

        private void attr_setNumber(XElement element, string name, double value) => SetNumber(element, name, value);

        private void SetElementText(XElement element, string name, string value) => SetNodeValue(element, name, value);

        private XElement CreateChildNode(XElement parent, string name) => AddChildElement(parent, name);

        private void SetDoubleNode(XElement element, string name, double value) => SetNodeValue(element, name, value);

        private void SetStringNode(XElement element, string name, string value) => SetNodeValue(element, name, value);
    }
}
