using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public static class XElementAttribExtensions
    {
        public static void SetAttribValue(this XElement element, string name, object value) => element.SetAttributeValue(name, value);

        public static void AddAttribIfNone(this XElement element, string name, object value)
        {
            if (element.Attribute(name) == null)
            {
                element.SetAttributeValue(name, value);
            }
        }
    }
}
