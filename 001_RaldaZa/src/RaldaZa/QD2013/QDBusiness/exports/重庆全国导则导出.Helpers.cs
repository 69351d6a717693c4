using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆全国导则导出 : DzExportBase
    {
        private XElement groupDataset(XElement parent, string name) => AddChildElement(parent, name);

        private void setChildText(XElement element, string name, string value) => SetNodeValue(element, name, value);

        private void setChildValue(XElement element, string name, double value) => SetNodeValue(element, name, value);
    }
}
