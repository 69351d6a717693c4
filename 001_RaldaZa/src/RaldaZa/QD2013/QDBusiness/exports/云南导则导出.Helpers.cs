using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 云南导则导出 : DzExportBase
    {
        private void WriteString(XElement element, string name, string value) => AddAttribute(element, name, value);

        private void WriteDouble(XElement element, string name, double value) => AddAttribute(element, name, value);

        private void WriteInt(XElement element, string name, int value) => AddAttribute(element, name, value);

        private void WriteBool(XElement element, string name, bool value) => AddAttribute(element, name, value);
    }
}
