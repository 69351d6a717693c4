using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 云南导则导出202007 : DzExportBase
    {
        private decimal ToMoney(double value) => (decimal)RoundValue(value, 2);

        private void AddDecimalAttribute(XElement element, string name, decimal value) => SetAttribute(element, name, value);

        private void AddNodeText(XElement parent, string name, object value) => addChildNode(parent, name, value);

        private void addSubNodeValue(XElement parent, string name, object value) => addChildNode(parent, name, value);

        private XElement CreateAndGetElement(XElement parent, string name) => AddChildElement(parent, name);

        private void SetElementValue(XElement element, string name, object value) => SetNodeValue(element, name, value);

        private void AddIntAttribute(XElement element, string name, int value) => SetInt(element, name, value);

        private void AddStringAttribute(XElement element, string name, string value) => SetString(element, name, value);

        private void SetIntAttr(XElement element, string name, int value) => SetInt(element, name, value);
    }
}
