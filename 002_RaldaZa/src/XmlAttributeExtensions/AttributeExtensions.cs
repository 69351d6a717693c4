/*
 * Reads attributes of an XElement passed as object: GetAttributeText returns the raw value or an
 * empty string, and GetAttributeValue converts that text to T through ToOrOther, falling back to a
 * default.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace XmlAttributeExtensions
{
// 扩展方法
internal static class AttributeExtensions
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static T GetAttributeValue<T>(this object element, object name, T defaultValue = default(T))
    {
        string text = element.GetAttributeText(name);
        // A missing attribute and an empty one both yield the empty string, so both return
        // defaultValue without any conversion.
        bool flag = !string.IsNullOrEmpty(text);
        T result;
        if (flag)
        {
            result = RaldaZa.Framework.Extension.ObjExtension.ToOrOther<T>(text, defaultValue);
        }
        else
        {
            result = defaultValue;
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetAttributeText(this object element, object name)
    {
        XAttribute xattribute = AttributeExtensions.GetAttribute(element, name) as XAttribute;
        bool flag = xattribute != null;
        string result;
        if (flag)
        {
            result = (string)AttributeExtensions.GetValue(xattribute);
        }
        else
        {
            result = "";
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAttribute(object element, object name)
    {
        // Both casts require element to be an XElement and name to already be an XName at run
        // time.
        return ((XElement)element).Attribute((XName)name);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetValue(object attribute)
    {
        return ((XAttribute)attribute).Value;
    }
}
}
