using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆导则导出_新点修改版 : DzExportBase
    {
        private void 属性新增(XElement element, string name, object value, int maxLength = 0) => SetValue(element, name, value, maxLength);

        private void 文本属性新增(XElement element, string name, string value, int maxLength) => SetString(element, name, value, maxLength);
    }
}
