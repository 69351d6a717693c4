using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆指标导则导出 : DzExportBase
    {
        private XElement CreateParentElement(XElement parent, string name) => AddChildElement(parent, name);

        private void SaveElementValue(XElement element, string name, string value) => SetNodeValue(element, name, value);

        private void SaveDoubleValue(XElement element, string name, double value) => SetNodeValue(element, name, value);
    }
}
