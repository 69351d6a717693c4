/*
 * Finds catalog entries in a province-specific XML configuration file, which is loaded on first
 * use and cached in a static field. FilterCatalog reduces a GcCatalog's ration text to a match
 * string and calls GetItemFromCatalogXml, which searches the item tree under a root element for a
 * caption match and returns that item's Value attribute as a filter id. That id selects one item
 * under ZyItems, whose nested groups are walked recursively and whose leaf items become
 * SearchResult rows through AddCellInfo. When owners are considered, a leaf is kept only if its
 * name matches a Gcgk entry, and it carries that entry's value. BuildLabelMap returns a fixed set
 * of message-table string pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace CatalogLookup
{
    internal class CatalogSearch
    {
        /// <summary>
        /// 补单价单元格
        /// </summary>
        public class SearchResult
        {
            /// <summary>
            /// Code comes from an attribute whose name is a message-table string, Label from the
            /// Name attribute, and Value from the matched owner entry or an empty string.
            /// </summary>
            public string Code { get; set; }
            public string Label { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Shared by every call; there is no locking, so concurrent first accesses may each load
        /// the file.
        /// </summary>
        private static XElement catalogXml;

        private static XElement CatalogXml
        {
            get
            {
                // If the load yields null, the field stays null and each later access tries the
                // load again.
                if (catalogXml == null)
                {
                    catalogXml = XElementEx.Load(QdPath.GetProvinceConfigFile(AppSetting.CurProvince, MessageTable.GetString(241558)));
                }
                return catalogXml;
            }
        }

        #region xml_查找子项XElement
        /// <summary>
        /// 查找子项XElement
        /// </summary>
        private static string GetItemFromCatalogXml(object capation, string zyMc = "", string lbMc = "")
        {
            // A null caption passes the cast, but Contains(null) then throws inside the search,
            // and the catch turns that into a null result.
            string caption = (string)capation;
            // Declared before it is assigned so that the lambda can call itself for nested item
            // lists.
            Func<List<XElement>, XElement> doSearchItem = null;

            // All siblings at a level are tested before any child list is searched, so a match at
            // a shallower level wins over one nested below an earlier sibling.
            doSearchItem = catalogItems =>
            {
                try
                {
                    foreach (var e in catalogItems)
                    {
                        var capationAtt = e.Attribute(XmlColumnName.Caption);
                        var zyMcAtt = e.Attribute(XmlColumnName.Name);

                        //本专业补充子目
                        if (capationAtt != null && capationAtt.Value.Contains(caption))
                        {
                            // The containment runs in reverse here: the element's Name must occur
                            // inside zyMc, and an empty zyMc accepts any name.
                            if (string.IsNullOrEmpty(zyMc) || (zyMcAtt != null && zyMc.Contains(zyMcAtt.Value)))
                            {
                                // With lbMc given, the ClassName attribute must contain it;
                                // otherwise the loop goes on to the next sibling.
                                if (string.IsNullOrEmpty(lbMc))
                                {
                                    return e;
                                }

                                var lvMcAtt = e.Attribute(XmlColumnName.ClassName);
                                if (lvMcAtt != null && lvMcAtt.Value.Contains(lbMc))
                                {
                                    return e;
                                }
                            }
                        }
                    }
                    //找补充子目组
                    foreach (var e in catalogItems)
                    {
                        // Each child list is searched with the same two-pass order, so the
                        // recursion depth follows the XML nesting.
                        XElement item = doSearchItem(e.Elements(XmlColumnName.item).ToList());
                        if (item != null)
                        {
                            return item;
                        }
                    }
                }
                catch
                {
                }
                return null;
            };
            if (CatalogXml == null)
            {
                return "";
            }
            try
            {
                // The search starts only at the children of this one root element; items elsewhere
                // in the file are never matched.
                var catalogElement = CatalogXml.Element(MessageTable.GetString(241048));
                if (catalogElement != null)
                {
                    var item = doSearchItem(catalogElement.Elements(XmlColumnName.item).ToList());
                    if (item != null)
                    {
                        // A matched item without a Value attribute gives the same empty result as
                        // no match.
                        var value = item.Attribute(XmlColumnName.Value);
                        if (value != null)
                        {
                            return value.Value;
                        }
                    }
                }
            }
            catch
            {
            }
            return "";
        }


        /// <summary>
        /// 查找目录xml中所属分类的子目数据
        /// </summary>
        public static List<SearchResult> FilterCatalog(object catalog, object flItem,
            bool considerOwner = true, bool considerCatalogRation = true)
        {
            GcCatalog gcCatalog = (GcCatalog)catalog;
            List<SearchResult> lstTzXm = new List<SearchResult>();
            // The Gcgk entries hold owner names and values, which are later matched against item
            // names.
            var dwgcGcgks = gcCatalog.Gcms.Gcgk;
            // Without owner entries no leaf could be kept, so the lookup is skipped.
            if (considerOwner && dwgcGcgks.Count == 0)
            {
                return lstTzXm;
            }
            string catalogRation = "";
            if (considerCatalogRation)
            {
                catalogRation = gcCatalog.Info.Ration;
                if (!string.IsNullOrEmpty(catalogRation))
                {
                    // Each character of the message-table string is removed from the ration text
                    // wherever it occurs, and the remainder is used as the name filter.
                    catalogRation = MessageTable.GetString(272698).Aggregate(catalogRation,
                     (current, num) =>
                     {
                         return current.Replace(num.ToString(), "");
                     });
                }
                else
                {
                    // An empty ration ends the lookup when ration matching is on; when it is off,
                    // the filter stays empty and any item name is accepted.
                    return lstTzXm;
                }
            }
            var prop = gcCatalog.PropItems.FirstOrDefault();

            // The class filter is the first property's value only when the caption equals
            // ConstItem.cell_tz_xm; for any other caption it is empty, so ClassName is ignored.
            string filterId = GetItemFromCatalogXml(flItem, catalogRation,
                prop == null ? "" : ((string)flItem == ConstItem.cell_tz_xm) ? prop.Value : "");
            // An empty id means no match, a missing Value attribute, or an unloaded file, and it
            // yields an empty list.
            if (!string.IsNullOrEmpty(filterId))
            {
                // Any exception ends the walk, and the list keeps the rows added before it.
                try
                {
                    //查找出所属分类的子目数据
                    var zyItemsElement = CatalogXml.Element(XmlColumnName.ZyItems);
                    if (zyItemsElement != null)
                    {
                        // SingleOrDefault throws when two items share the id, so the result is
                        // then empty.
                        var xItemElementsElement = zyItemsElement.Elements(XmlColumnName.item).SingleOrDefault(x =>
                        {
                            var att = x.Attribute(XmlColumnName.Id);
                            return att != null && (string)att.Value == filterId;
                        });
                        if (xItemElementsElement != null)
                        {
                            Action<IEnumerable<XElement>> act = null;
                            // Elements named item are leaves and their children are not visited;
                            // item0 and item1 are groups that are descended into; all other
                            // element names are skipped.
                            act = xZyItemElements =>
                            {
                                foreach (var xZyItemElement in xZyItemElements)
                                {
                                    if (xZyItemElement.Name == XmlColumnName.item)
                                    {
                                        //土石方数据需要判断业主
                                        if (considerOwner)
                                        {
                                            // Names are compared case-insensitively, entries with
                                            // empty names are skipped, and the first matching
                                            // entry's Value is used; a leaf with no matching owner
                                            // adds nothing.
                                            var yz = dwgcGcgks.FirstOrDefault(p =>
                                            {
                                                return !string.IsNullOrEmpty(p.Name) && p.Name.ToLower() == xZyItemElement.AttribAsString(XmlColumnName.Name).ToLower();
                                            });
                                            if (yz != null)
                                                AddCellInfo(xZyItemElement, lstTzXm, yz.Value);
                                        }
                                        else
                                        {
                                            AddCellInfo(xZyItemElement, lstTzXm, "");
                                        }
                                    }
                                    else if (xZyItemElement.Name == XmlColumnName.item0 ||
                                               xZyItemElement.Name == XmlColumnName.item1)
                                    {
                                        act(xZyItemElement.Elements());
                                    }
                                }
                            };
                            // Rows are appended in document order, depth-first through the groups.
                            act(xItemElementsElement.Elements());
                        }
                    }
                }
                catch
                {
                }
            }
            // The list is returned, empty or partly filled, on every failure path.
            return lstTzXm;

        }

        /// <summary>
        /// Appends one row to the caller's list; the label and code are read from the element's
        /// attributes.
        /// </summary>
        private static void AddCellInfo(XElement element, List<SearchResult> results, string value = "")
        {
            SearchResult info = new SearchResult();
            info.Label = element.AttribAsString(XmlColumnName.Name);
            info.Code = element.AttribAsString(MessageTable.GetString(164654));
            info.Value = value;
            results.Add(info);
        }
        #endregion

        /// <summary>
        /// Builds a new dictionary of 29 message-table pairs on each call; several keys share the
        /// same value, and the initializer's Add throws if two keys resolve to the same string.
        /// </summary>
        public static Dictionary<string, string> BuildLabelMap()
        {
            return new Dictionary<string, string>
            {
                { MessageTable.GetString(272738), MessageTable.GetString(268212) },
                { MessageTable.GetString(203840), MessageTable.GetString(272750) },
                { MessageTable.GetString(272760), MessageTable.GetString(258390) },
                { MessageTable.GetString(272772), MessageTable.GetString(169842) },
                { MessageTable.GetString(272784), MessageTable.GetString(272796) },
                { MessageTable.GetString(272808), MessageTable.GetString(267626) },
                { MessageTable.GetString(272820), MessageTable.GetString(272832) },
                { MessageTable.GetString(272844), MessageTable.GetString(269744) },
                { MessageTable.GetString(272856), MessageTable.GetString(272868) },
                { MessageTable.GetString(272880), MessageTable.GetString(269720) },
                { MessageTable.GetString(272892), MessageTable.GetString(272904) },
                { MessageTable.GetString(272916), MessageTable.GetString(269832) },
                { MessageTable.GetString(272928), MessageTable.GetString(269856) },
                { MessageTable.GetString(272940), MessageTable.GetString(272952) },
                { MessageTable.GetString(272970), MessageTable.GetString(272982) },
                { MessageTable.GetString(273000), MessageTable.GetString(269790) },
                { MessageTable.GetString(273012), MessageTable.GetString(269810) },
                { MessageTable.GetString(67126), MessageTable.GetString(268224) },
                { MessageTable.GetString(273024), MessageTable.GetString(273036) },
                { MessageTable.GetString(273046), MessageTable.GetString(272080) },
                { MessageTable.GetString(273058), MessageTable.GetString(273070) },
                { MessageTable.GetString(273092), MessageTable.GetString(270044) },
                { MessageTable.GetString(273104), MessageTable.GetString(273116) },
                { MessageTable.GetString(175988), MessageTable.GetString(268236) },
                { MessageTable.GetString(273128), MessageTable.GetString(270106) },
                { MessageTable.GetString(273140), MessageTable.GetString(272080) },
                { MessageTable.GetString(273152), MessageTable.GetString(270044) },
                { MessageTable.GetString(273164), MessageTable.GetString(273116) },
                { MessageTable.GetString(273176), MessageTable.GetString(272094) }
            };
        }
    }
}
