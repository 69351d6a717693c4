using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆导则导出_新点修改版 : DzExportBase
    {
        private void AddValue(XElement element, string name, double value) => SetNumber(element, name, value);

        private void AddRoundedValue(XElement element, string name, double value, int digits) => SetNumber(element, name, value, digits);

        private void SetRounded(XElement element, string name, double value, int digits) => SetNumber(element, name, value, digits);

        private void 属性新增(XElement element, string name, object value, int maxLength = 0) => SetValue(element, name, value, maxLength);

        private void 文本属性新增(XElement element, string name, string value, int maxLength) => SetString(element, name, value, maxLength);

        private void SetLimitedTextValue(XElement element, string name, string value, int maxLength) => SetString(element, name, value, maxLength);
    }
}
