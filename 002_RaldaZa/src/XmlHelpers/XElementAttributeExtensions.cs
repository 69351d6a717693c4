/*
 * Reads XML attribute values from an element typed as object, returning "" or a caller default
 * when the attribute is missing or empty.
 */
using System.Runtime.CompilerServices;

#nullable disable
namespace XmlHelpers;

internal static class XElementAttributeExtensions
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static T GetAttributeValue<T>(this object a, object b, T defaultValue = default(T))
    {
        string text = a.GetAttributeValue(b);
        if (!string.IsNullOrEmpty(text))
        {
            return RaldaZa.Framework.Extension.ObjExtension.ToOrOther<T>(text, defaultValue);
        }

        return defaultValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetAttributeValue(this object a, object b)
    {
        // a must be an XElement and b an XName; other types make these casts throw.
        System.Xml.Linq.XAttribute xAttribute = ((System.Xml.Linq.XElement)a).Attribute((System.Xml.Linq.XName)b);
        if (xAttribute != null)
        {
            return xAttribute.Value;
        }

        return "";
    }
}
