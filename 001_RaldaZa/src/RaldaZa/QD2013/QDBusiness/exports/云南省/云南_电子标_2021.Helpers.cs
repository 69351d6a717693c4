using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    partial class 云南_电子标_2021 : DzExportBase
    {
        private bool Is2020Standard() => QDCommon.AppSetting.IsYunNanSheng20Project();

        private void AddXmlNode(XElement parent, string name, object value) => addChildNode(parent, name, value);

        private void AddXmlNodeStr(XElement parent, string name, object value) => addChildNode(parent, name, (value ?? "").ToString());

        private void AddTextElement(XElement parent, string name, string value) => addChildNode(parent, name, value);

        private void AddIntElement(XElement parent, string name, int value) => addChildNode(parent, name, value);

        private void AddDoubleElement(XElement parent, string name, double value) => addChildNode(parent, name, value);

        private void AddBoolElement(XElement parent, string name, bool value) => parent.Add(new XElement(name, value));

        private void AddStringNode(XElement parent, string name, string value) => addChildNode(parent, name, value);

        private void AddIntNode(XElement parent, string name, int value) => addChildNode(parent, name, value);

        private void AddDoubleNode(XElement parent, string name, double value) => addChildNode(parent, name, value);
    }
}
