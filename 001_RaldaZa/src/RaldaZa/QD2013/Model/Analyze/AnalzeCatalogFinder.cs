/*
 * Resolves named values for a catalog element from three sources: project environment values, the
 * merged definition properties of the element's catalogs, and the element's own extended
 * properties. The constructor fills the lookup maps once, so later lookups only read dictionaries.
 * GetValue checks the environment map first. It then tries a child locator or the merged
 * properties, depending on whether the name contains "$", and falls back to the element. Every hit
 * is cached in the environment map.
 */
using System;
using System.Collections.Generic;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Model.Analyze
{
    public class AnalzeCatalogFinder<TGcCatalog> : AnalzeElementFinder<TGcCatalog> where TGcCatalog : GcCatalog
    {
        //工程环境值及已查找到的值
        private Dictionary<string, object> _gcEnvValues;

        //子节点引用
        private readonly Dictionary<string, GcCatalog> _childrenFind;

        //所有子节点引用
        private readonly Dictionary<string, GcCatalog> _childrenAllFind;

        //节点属性
        private readonly Dictionary<string, string> _gcCatalogValues;

        public AnalzeCatalogFinder(TGcCatalog element)
            : base(element)
        {
            // Every map ignores case, so "Abc" and "ABC" name the same entry, both when loading
            // and when GetValue caches a result.
            _gcEnvValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            _childrenFind = new Dictionary<string, GcCatalog>(StringComparer.OrdinalIgnoreCase);
            _childrenAllFind = new Dictionary<string, GcCatalog>(StringComparer.OrdinalIgnoreCase);
            _gcCatalogValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            var document = Element.GetDocument();
            if (document != null)
            {
                foreach (GcEnvItem item in document.ZbOption.GcEnvItemList)
                {
                    string name = item.Name;
                    if (!string.IsNullOrEmpty(name))
                    {
                        // When two environment items share a name, the first one in list order
                        // wins.
                        if (!_gcEnvValues.ContainsKey(name))
                            _gcEnvValues.Add(name, item.Value);
                    }
                }
            }

            // Each catalog's definition properties that have a name and a non-empty value are
            // merged per name into a comma-joined list; for example, the values "A", "B" and then
            // "A" again yield "A,B".
            element.ForEachCatalogs<GcCatalog>(catalog =>
            {
                string propName = "";
                foreach (var item in catalog.DefPropItems)
                {
                    propName = (item as GcProp).Name;
                    if (string.IsNullOrEmpty(propName))
                        continue;

                    if (ObjExtension.IsEmptyValue((item as GcProp).Value))
                        continue;

                    string tempCode = "";
                    if (!_gcCatalogValues.TryGetValue(propName, out tempCode))
                    {
                        _gcCatalogValues.Add(propName, (item as GcProp).Value);
                    }
                    else
                    {
                        // 如果包含，那么就不需要再加了
                        if (("," + tempCode + ",").Contains("," + (item as GcProp).Value + ","))
                        {
                            continue;
                        }

                        // Wrapping both sides in commas makes the check match whole entries only,
                        // so "1" is not counted as present inside "10,11".
                        _gcCatalogValues[propName] = tempCode + "," + (item as GcProp).Value;
                    }
                }

            }, true, true);
        }

        public override bool GetValue(string name, ref object value)
        {
            bool found;
            string locateName, propName;
            GcCatalog catalog;
            // An environment hit, including a result cached by an earlier call, returns at once; a
            // failed lookup resets value to null.
            if (_gcEnvValues.TryGetValue(name, out value))
                return true;

            found = false;
            // A name split at "$" is read as a locator plus a property name, looked up in the
            // direct children map before the map of all children.
            if (name.DivNameValue(out locateName, out propName, "$"))
            {
                if (_childrenFind.TryGetValue(locateName, out catalog))
                {
                    found = catalog.GetExtPropValue(propName, ref value);
                }

                if (!found && _childrenAllFind.TryGetValue(locateName, out catalog))
                {
                    found = catalog.GetExtPropValue(propName, ref value);
                }
            }
            else
            {
                string tempCode = "";
                if (_gcCatalogValues.TryGetValue(name, out tempCode))
                {
                    value = tempCode;
                    found = true;
                }
            }

            if (!found)
            {
                // Neither path found the name, so the element's own extended property is the last
                // source.
                found = Element.GetExtPropValue(name, ref value);
            }

            if (found)
            {
                // Caching here lets the next call with the same name return from the first check;
                // the key cannot already be present because that check failed for it.
                _gcEnvValues.Add(name, value);
            }

            return found;
        }
    }
}
