/*
 * Reads an XmlNode attribute as text, or as a typed value with a fallback.
 */
using System.Runtime.CompilerServices;
using System.Xml;
namespace RaldaZa.Framework.Extension
{
    public static class XmlNodeExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TValue AttribAs<TValue>(this XmlNode element, string name, TValue defValue = default(TValue))
        {
            string val = element.AttribAsString(name);
            // A missing or empty attribute returns defValue without calling ToOrOther.
            return string.IsNullOrEmpty(val) ? defValue : val.ToOrOther(defValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AttribAsString(this XmlNode element, string name)
        {
            // Non-element nodes have a null Attributes collection, so they read as an empty
            // string, the same as a missing attribute.
            if (element.Attributes != null)
            {
                var attr = element.Attributes[name];
                if (attr != null)
                {
                    return attr.Value;
                }

            }
            return "";
        }
    }
}
