/*
 * Reads XML attributes by name, treating a missing attribute and an empty value alike.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension
{
    public static class XElementExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TValue AttribAs<TValue>(this XElement element, string name, TValue defValue = default(TValue))
        {
            // A missing attribute comes back as an empty string, so both cases take the default
            // branch below.
            string str = element.AttribAsString(name);
            if (!string.IsNullOrEmpty(str))
            {
                // Non-empty text is converted by ToOrOther, which receives defValue to use as its
                // alternative result.
                return str.ToOrOther(defValue);
            }
            return defValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AttribAsString(this XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            if (attribute != null)
            {
                return attribute.Value;
            }
            return "";
        }
    }
}
