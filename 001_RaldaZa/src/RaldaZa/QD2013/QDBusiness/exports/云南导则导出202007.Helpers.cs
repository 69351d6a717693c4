using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 云南导则导出202007 : DzExportBase
    {
        private decimal ToMoney(double value) => (decimal)RoundValue(value, 2);

        private void AddNodeText(XElement parent, string name, object value) => addChildNode(parent, name, value);

        private void addSubNodeValue(XElement parent, string name, object value) => addChildNode(parent, name, value);
    }
}
