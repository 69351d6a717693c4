using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆全国导则导出 : DzExportBase
    {
        private XElement createXElement(XElement parent, string name) => AddChildElement(parent, name);

        private XElement groupDataset(XElement parent, string name) => AddChildElement(parent, name);

        private void MoveAttr(XElement element, string name, object value) => SetAttr(element, name, value);

        private void WriteAttr(XElement element, string name, object value) => SetAttr(element, name, value);

        private void setChildText(XElement element, string name, string value) => SetNodeValue(element, name, value);

        private void setChildValue(XElement element, string name, double value) => SetNodeValue(element, name, value);
    }
}
