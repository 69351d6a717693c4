/*
 * Turns each direct child element of an XElement into a new TResult, filling its properties from
 * the child's attributes by case-insensitive name match. Values go through ConvertBasicType unless
 * the property is a string. Children without attributes produce no item, and isCanAddFunc can
 * reject any of the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Xml.Linq;

namespace RaldaZa.Framework.Extension
{
    public static class XElementReaderExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TResult> ToSimpleList<TResult>(this XElement dataElement,
            Func<string, string> field2PropFunc = null, Func<TResult, bool> isCanAddFunc = null) where TResult : new()
        {
            if (dataElement == null) return null;
            List<TResult> result = new List<TResult>();
            // Two properties whose names differ only in case make ToDictionary throw
            // ArgumentException.
            Dictionary<string, PropertyInfo> dicField = typeof(TResult).GetProperties().ToDictionary(p => p.Name,
                StringComparer.OrdinalIgnoreCase);
            var stringType = typeof(string);
            foreach (var dataItem in dataElement.Elements())
            {
                TResult t = new TResult();
                if (dataItem.HasAttributes)
                {
                    foreach (var attr in dataItem.Attributes())
                    {
                        // Here the attribute name is taken as the field name, and the attribute's
                        // value as the value for the matched property.
                        var fieldName = attr.Name.LocalName;
                        // field2PropFunc gets the local name as written; a null or empty result
                        // skips the attribute, and attributes with no matching property are
                        // ignored.
                        var propName = field2PropFunc == null ? fieldName : field2PropFunc(fieldName);
                        PropertyInfo prop;
                        if (!string.IsNullOrEmpty(propName) && dicField.TryGetValue(propName, out prop) && prop != null)
                        {
                            var fieldVal = attr.Value;
                            if (prop.PropertyType != stringType)
                            {
                                var val = fieldVal.ConvertBasicType(prop.PropertyType);
                                prop.SetValue(t, val, null);
                            }
                            else
                            {
                                prop.SetValue(t, fieldVal, null);
                            }
                        }
                    }

                    // The filter sits inside the attribute check, so for <row a='1'/><row/> only
                    // the first child can be added.
                    if (isCanAddFunc == null || isCanAddFunc(t))
                    {
                        result.Add(t);
                    }

                }
            }

            return result;
        }
    }
}
