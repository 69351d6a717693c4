/*
 * Loads FyTable data for a GcDocument from the XML document behind a DocumentProxy and collects
 * the resulting changes as IMemento objects, which are passed to the model through AddMementoList.
 * Catalogs are gathered by the names in Settings.Default.ZbGroups and matched to child nodes of
 * the XML root when their inline template row id, as a string, equals the node's InlineId
 * attribute. LoadFyTableOfDoc loads table mementos and, when isFromZbDz is set, runs
 * FixDuplicatedZbDzOfDoc. That method deletes the catalogs' FyTable items and records Add mementos
 * for copies carrying relation fields. LoadTempleterByZbIdGroup deletes each catalog's
 * GcDocTempleter children, then updates matching items through LoadTempleterByZbId and
 * AddFyItemToFytable, which all append to one shared list.
 */
using QDDocument;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using NPOI.SS.UserModel;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// Returns true on every path that completes.
        /// </summary>
        public static bool LoadFyTableOfDoc(DocumentProxy doc, GcDocument model, bool isFromZbDz)
        {
            IEnumerable<IMemento> e = doc.LoadFyTableOfDoc(model.GcId);

            foreach (var m in e)
            {
                //由于DataTable是后创建的，已设置过关联Memento信息。在这个地方再设置一次
                var x = m as DocTableMemento;
                if (x != null)
                {
                    x.DataTable = x.DataTableInfo;
                }
            }


            // The loaded mementos are registered first; the ChangedChildren memento generated on
            // the catalog right after is not kept here.
            model.AddMementoList(e);
            model.GcCatalog.GenerateMemento(MementoKind.ChangedChildren);

            if (isFromZbDz)
            {
                // Runs after the loaded mementos are added, so its Delete and Add mementos follow
                // them on the model.
                var memList = FixDuplicatedZbDzOfDoc(doc, isFromZbDz);
                model.AddMementoList(memList);
            }

            return true;
        }

        /// <summary>
        /// 修正重复的指标对照关系
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="isFromZbDz"></param>
        private static List<IMemento> FixDuplicatedZbDzOfDoc(DocumentProxy doc, bool isFromZbDz)
        {
            // Gathers the mementos of the three passes below in the order they occur.
            var list = new List<IMemento>();
            var gcDoc = doc.GetElementDocument().GetGcDoc();

            var cats = new GcElementCollection<GcCatalog>();
            gcDoc.GatherElementsByName<GcCatalog>(cats, Settings.Default.ZbGroups, true, false);

            // For each FyItem reached from fyItem whose BL equals p's, copies RelationalFyItem and
            // RelationalId onto p, plus XMBM when isFromZbDz is set; if several match, the last
            // one visited wins.
            System.Action<FyItem, FyItem> action = (fyItem, p) =>
            {
                fyItem.ForEachElements<FyItem>(m =>
                {
                    if (m.BL == p.BL)
                    {
                        p.RelationalFyItem = m.RelationalFyItem;
                        p.RelationalId = m.RelationalId;
                        if (isFromZbDz)
                        {
                            p.XMBM = m.XMBM;
                        }
                    }
                }, true);
            };

            //先将指标栏目内的fyItems清空
            cats.Iterator<GcCatalog>(catalog =>
            {
                catalog.ForEachElements<DocTemplateMemento>(templeter =>
                {
                    var fyTable = templeter.GetFyTable(catalog.GcCatalogParent.GetGcDoc());
                    if (fyTable != null)
                    {
                        // ToArray takes a snapshot so removals do not alter the sequence being
                        // iterated; each removal is paired with a Delete memento.
                        foreach (var z in fyTable.FyItems.ToArray())
                        {
                            fyTable.RemoveFromParent(z.GetType());
                            list.Add(z.GenerateMemento(MementoKind.Delete));
                        }
                    }
                }, true);
            });

            //设置指标对应关系
            XmlHelper.ForEachChildNode(doc.GetElementDocument().XmlDocument.DocumentElement, f =>
            {
                if (f.HasAttribute(Keyword.RelationalId))
                {
                    var inlineTemplateId = f.AttribAsString(Keyword.InlineId);
                    // Example: a node with InlineId "12" matches a catalog whose
                    // GetInlineTemplateRowId() yields 12; only the first match is used, and a node
                    // with no match is skipped.
                    var list1 = cats.RetrieveElements<GcCatalog>(x => x.GetInlineTemplateRowId().ToString() == inlineTemplateId).ToList();
                    if (list1.Count == 0)
                        return;
                    var catalog = list1[0];

                    // These ChangedPropValue mementos are added before the RelationalId check
                    // below, so they stay in the list even when that check returns early.
                    var x = catalog.GenerateMemento(MementoKind.ChangedPropValue);
                    list.Add(x);

                    var info = catalog.Info;
                    list.Add(info.GenerateMemento(MementoKind.ChangedPropValue));

                    if (catalog.Info.TableName == TableNames.Js)
                    {
                        list.Add(catalog.GcDocument.Info.GenerateMemento(MementoKind.ChangedPropValue));
                    }

                    var fyTable = catalog.GetFyTable();
                    // First throws InvalidOperationException when no item has both the node's BL
                    // and FL, and double.Parse throws when FL is not numeric.
                    var fyItem = fyTable.FyItems.First(m => m.BL == XmlHelper.GetStringAttribute(f, XmlConstant.BL) &&
                        m.FL == double.Parse(XmlHelper.GetStringAttribute(f, XmlConstant.FL)));

                    var oldFyItem = fyItem.Clone(false, false) as FyItem;

                    // An unchanged relation id ends this node only when isFromZbDz is false; with
                    // it set, the copy is still recorded.
                    if (fyItem.RelationalId == long.Parse(XmlHelper.GetStringAttribute(f, XmlConstant.RelationalId)))
                    {
                        if (!isFromZbDz)
                            return;
                    }

                    // Copies relation fields from the matching child of fyItem into a copy of
                    // fyItem, which is then recorded as an Add memento; fyItem itself is left
                    // unchanged.
                    action(fyItem, oldFyItem);
                    list.Add(oldFyItem.GenerateMemento(MementoKind.Add));
                }
            });

            // Final pass over every FyItem in the gathered catalogs: with isFromZbDz it blanks
            // XMBM, otherwise it sets RelationalId to 0.
            cats.Iterator<GcCatalog>(catalog =>
            {
                catalog.ForEachElements<FyItem>(fyItem =>
                {
                    if (isFromZbDz)
                    {
                        fyItem.XMBM = "";
                    }
                    else
                    {
                        fyItem.RelationalId = 0;
                    }
                }, true);
            });

            return list;
        }

        /// <summary>
        /// Returns true on every path that completes; all mementos reach the model in one
        /// AddMementoList call at the end.
        /// </summary>
        public static bool LoadTempleterByZbIdGroup(DocumentProxy doc, GcDocument model, bool isFromZbDz)
        {
            var gcDoc = doc.GetElementDocument().GetGcDoc();

            var list = new List<IMemento>();

            var cats = new GcElementCollection<GcCatalog>();
            gcDoc.GatherElementsByName<GcCatalog>(cats, Settings.Default.ZbGroups, true, false);

            cats.Iterator(catalog =>
            {
                if (catalog.Children != null)
                {
                    // Children are copied with ToList and removed in reverse order, each recorded
                    // as a Delete memento.
                    var items = catalog.RetrieveElements<GcDocTempleter>().Reverse().ToList();
                    foreach (var child in items)
                    {
                        catalog.RemoveElement(child);
                        list.Add(child.GenerateMemento(MementoKind.Delete));
                    }
                }

                // The XML root's children are scanned once per catalog, so one node can update
                // every catalog whose row id string equals its InlineId.
                XmlHelper.ForEachChildNode(doc.GetElementDocument().XmlDocument.DocumentElement, f =>
                {
                    if (f.HasAttribute(Keyword.InlineId))
                    {
                        var s = f.AttribAsString(Keyword.InlineId);
                        if (catalog.GetInlineTemplateRowId().ToString() == s)
                        {
                            DocTempleteHelper.LoadTempleterByZbId(doc, f, catalog, isFromZbDz, list);
                        }
                    }
                });


            });

            model.AddMementoList(list);

            return true;
        }

        /// <summary>
        /// Same as the private overload, but collects into a new list and returns it.
        /// </summary>
        public static IEnumerable<IMemento> LoadTempleterByZbId(DocumentProxy doc, XmlElement node, GcCatalog newTempleter, bool isFromZbDz)
        {
            var list = new List<IMemento>();
            DocTempleteHelper.LoadTempleterByZbId(doc, node, newTempleter, isFromZbDz, list);
            return list;
        }

        private static void LoadTempleterByZbId(DocumentProxy doc, XmlElement node, GcCatalog newTempleter, bool isFromZbDz, List<IMemento> list)
        {
            // The catalog and Info mementos are recorded before AddFyItemToFytable changes the
            // items.
            var memento = newTempleter.GenerateMemento(MementoKind.ChangedElemNode);
            list.Add(memento);

            GcInfo info = newTempleter.Info;
            var newMemento = info.GenerateMemento(MementoKind.ChangedPropValue);
            list.Add(newMemento);


            var fyTable = newTempleter.GetFyTable();

            var oldFyTable = fyTable.Clone(false, false) as FyTable;

            AddFyItemToFytable(doc, node, fyTable, oldFyTable, isFromZbDz, list);
        }

        private static void AddFyItemToFytable(DocumentProxy doc, XmlElement node, FyTable fyTable, FyTable oldFyTable, bool isFromZbDz, List<IMemento> list)
        {
            XmlHelper.ForEachChildNode(node, x =>
            {
                if (x.HasAttribute(Keyword.BL) && x.HasAttribute(Keyword.FL))
                {
                    // An item matches only if BKJZF is true and its BL equals the node's BL; FL
                    // must also equal the parsed FL unless the table type is FyCs. Example: node
                    // BL "A", FL "2" against item BL "A", FL 1 matches in an FyCs table and is
                    // skipped in any other.
                    var fyItem = fyTable.FyItems.FirstOrDefault(m =>
                    {
                        return m.BKJZF && m.BL == x.AttribAsString(Keyword.BL) &&
                            (fyTable.FyType == FyTableType.FyCs || (m.FL == double.Parse(x.AttribAsString(Keyword.FL))));
                    });

                    if (isFromZbDz)
                    {
                        if (fyItem == null)
                        {
                            // This fallback ignores BKJZF, BL and FL and takes the first item
                            // whose JSS equals the node's Mc; with no such item the node is
                            // skipped.
                            fyItem = fyTable.FyItems.FirstOrDefault(m => m.JSS == x.AttribAsString(Keyword.Mc));

                            if (fyItem == null)
                            {
                                return;
                            }
                        }
                        fyItem.JSS = x.AttribAsString(Keyword.Mc);

                    }
                    else
                    {
                        if (fyItem == null)
                            return;

                        // A match gets the parsed FL, which alters the value only where FyCs
                        // allowed FL to differ, as in the example above, where FL becomes 2.
                        fyItem.FL = double.Parse(x.AttribAsString(Keyword.FL));
                    }
                }
            });
        }
    }
}
