/*
 * Reads XML attribute values, giving an empty string for a missing attribute and converting
 * present text to a requested type with a fallback.
 */
using System;
using System.Xml.Linq;

namespace XmlAttributeExtensions
{
    internal static class XmlAttributeHelpers
    {
        public static T GetAttributeValueOrDefault<T>(this XElement node, XName attName, T defautValue = default(T))
        {
            string s = node.GetAttributeValue(attName);
            // A missing attribute and an empty one both return the default without conversion;
            // other text goes to ToOrOther with that default passed along.
            if (!string.IsNullOrEmpty(s))
            {
                return RaldaZa.Framework.Extension.ObjExtension.ToOrOther<T>(s, defautValue);
            }
            else
            {
                return defautValue;
            }
        }


        public static string GetAttributeValue(this XElement node, XName name)
        {
            XAttribute att = node.Attribute(name);
            if (att != null)
            {
                return att.Value;
            }
            else
            {
                return "";
            }
        }

    }
}
