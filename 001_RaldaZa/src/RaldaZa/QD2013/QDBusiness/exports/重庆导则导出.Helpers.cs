using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆导则导出 : DzExportBase
    {
        private XElement 添加子节点(XElement parent, string name) => AddChildElement(parent, name);

        private void 写入值(XElement element, string name, double value) => SetNumber(element, name, value);

        private double 取计算值(ICalcedInfo info, string name) => GetCalcedValue(info, name);
    }
}
