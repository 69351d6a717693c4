/*
 * Streams an XmlReader forward and turns each element node it meets, at any depth, into a new
 * TResult whose properties are set from that element's attributes. Unlike the XElement and XmlNode
 * versions, an element with no attributes still yields an item with default property values. The
 * reader is left at its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Xml;

namespace RaldaZa.Framework.Extension
{
    public static class XmlDataReaderExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TResult> ToSimpleList<TResult>(this XmlReader dr,
            Func<string, string> field2PropFunc = null, Func<TResult, bool> isCanAddFunc = null) where TResult : new()
        {
            if (dr == null) return null;
            List<TResult> result = new List<TResult>();
            Dictionary<string, PropertyInfo> dicField = typeof(TResult).GetProperties().ToDictionary(p => p.Name,
                StringComparer.OrdinalIgnoreCase);
            // MoveToContent puts the reader on the root element and the first Read moves past it,
            // so the root's own attributes are not mapped.
            dr.MoveToContent(); var stringType = typeof(string);
            while (dr.Read())
            {
                if (dr.NodeType == XmlNodeType.Element)
                {

                    TResult t = new TResult();
                    if (dr.HasAttributes)
                    {
                        // MoveToNextAttribute leaves the reader on an attribute; the next Read
                        // continues from there to the following node.
                        while (dr.MoveToNextAttribute())
                        {
                            // Name is the qualified name including any prefix; it is upper-cased
                            // before field2PropFunc sees it, and the lookup ignores case anyway.
                            var fieldName = dr.Name.ToUpper();
                            var propName = field2PropFunc == null ? fieldName : field2PropFunc(fieldName);
                            PropertyInfo prop;
                            if (!string.IsNullOrEmpty(propName) && dicField.TryGetValue(propName, out prop) && prop != null)
                            {
                                var fieldVal = dr.Value;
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
                    }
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
