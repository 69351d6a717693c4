/*
 * Builds a list of TResult from the direct children of an XmlNode, one object for each child that
 * has attributes. Each property whose name matches an attribute name, ignoring case, is set from
 * that attribute. String properties take the raw value and others go through ConvertBasicType.
 * When isCanAddFunc is given, it decides which of the built objects are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Xml.Linq;
using System.Xml;

namespace RaldaZa.Framework.Extension
{
    public static class XmlNodeReaderExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TResult> ToSimpleList<TResult>(this XmlNode dataElement,
            Func<string, string> field2PropFunc = null, Func<TResult, bool> isCanAddFunc = null) where TResult : new()
        {
            if (dataElement == null) return null;
            List<TResult> result = new List<TResult>();
            // Two properties whose names differ only in case make ToDictionary throw
            // ArgumentException.
            Dictionary<string, PropertyInfo> dicField = typeof(TResult).GetProperties().ToDictionary(p => p.Name,
                StringComparer.OrdinalIgnoreCase);
            var stringType = typeof(string);
            // ChildNodes also yields text and comment nodes; their Attributes is null, so they are
            // skipped along with elements that have no attributes.
            foreach (XmlNode dataItem in dataElement.ChildNodes)
            {
                TResult t = new TResult();
                if (dataItem.Attributes != null && dataItem.Attributes.Count > 0)
                {
                    foreach (XmlAttribute fieldObj in dataItem.Attributes)
                    {
                        // Each attribute's name is used as the field name.
                        var fieldName = fieldObj.Name;
                        // fieldObj.Name is the qualified name, so x:id misses a property named Id
                        // unless field2PropFunc strips the prefix; namespace declarations arrive
                        // as attributes too.
                        var propName = field2PropFunc == null ? fieldName : field2PropFunc(fieldName);
                        PropertyInfo prop;
                        if (!string.IsNullOrEmpty(propName) && dicField.TryGetValue(propName, out prop) && prop != null)
                        {
                            // The value comes from the attribute.
                            var fieldVal = fieldObj.Value;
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
