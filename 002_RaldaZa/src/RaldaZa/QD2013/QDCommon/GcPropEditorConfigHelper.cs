/*
 * Reads a config XML element into GcPropEditorConfig. It builds select lists from the children of
 * SelectItems and editor entries from the children of EditItems. A local recursive action turns
 * nested Nodes elements, or a flat List attribute, into NodeItem trees. Load writes straight into
 * Config's internal dictionaries, so lookups on that config find entries only after Load has run.
 * Entries with an empty Name are dropped, and for repeated names only the first is kept.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public partial class GcPropEditorConfigHelper : XmlConfigHelper2<GcPropEditorConfig>
    {
        public GcPropEditorConfigHelper(string path) : base(path)
        {
        }

        #region Load 重载父类的方法
        public override void Load(System.Xml.Linq.XElement element)
        {
            if (element == null)
            {
                return;
            }

            // The action is set to null first so the lambda body can refer to itself when it
            // recurses into nested Nodes.
            Action<IEnumerable<XElement>, List<NodeItem>> addNodesAction = null;
            addNodesAction = (es, list) =>
            {
                foreach (XElement xNode in es)
                {
                    NodeItem nodeItem = new NodeItem { Caption = xNode.AttribAsString("Caption") };

                    nodeItem.Code = xNode.AttribAsString("Code");

                    list.Add(nodeItem);

                    IEnumerable<XElement> eElements = xNode.Elements("Nodes");
                    // Child Nodes elements take priority, so a node that has them ignores its own
                    // List attribute.
                    if (eElements.Any())
                    {
                        addNodesAction(eElements, nodeItem.Nodes);
                    }
                    else
                    {
                        string codes = xNode.AttribAsString("List");

                        if (!string.IsNullOrEmpty(codes))
                        {
                            // Splits on ',' or ';' and drops empty or whitespace-only pieces; kept
                            // pieces are not trimmed, so "a, b" yields " b".
                            foreach (var code in codes.Split(new char[] { ',', ';' }).Where(p => (!string.IsNullOrEmpty(p)) && (!string.IsNullOrEmpty(p.Trim()))))
                            {
                                NodeItem nitem = new NodeItem();
                                string[] arr = code.Split('|');
                                // "Red|R" becomes Caption "Red" with Code "R", while "Red" or
                                // "a|b|c" keeps the whole piece as Caption and leaves Code unset.
                                if (arr.Length == 2)
                                {
                                    nitem.Caption = arr[0];
                                    nitem.Code = arr[1];
                                }
                                else
                                {
                                    nitem.Caption = code;
                                }
                                nodeItem.Nodes.Add(nitem);
                            }
                        }
                    }
                }
            };

            XElement selectElement = (XElement)element.Element("SelectItems");
            if (selectElement != null)
            {
                foreach (XElement xelement in selectElement.Elements())
                {
                    var item = new SelectItem();
                    item.Name = xelement.AttribAsString("Name");

                    item.Caption = xelement.AttribAsString("Caption");

                    // The select element's own Nodes children become the top level of its tree.
                    addNodesAction(xelement.Elements("Nodes"), item.Nodes);

                    // Nameless lists are skipped, and a later list whose name matches an earlier
                    // one in any case is discarded.
                    if (!string.IsNullOrEmpty(item.Name) && !this.Config.selectItems.ContainsKey(item.Name))
                    {
                        this.Config.selectItems.Add(item.Name, item);
                    }
                }
            }

            XElement itemsElement = (XElement)element.Element("EditItems");

            // With no EditItems section, the select lists already read stay loaded and only the
            // editor entries are missing.
            if (itemsElement == null)
            {
                return;
            }

            foreach (XElement xelement in itemsElement.Elements())
            {
                EditorCfgItem item = new EditorCfgItem();
                item.Name = xelement.AttribAsString("Name");
                item.Caption = xelement.AttribAsString("Caption");
                // The ValueMember attribute is stored in Value.
                item.Value = xelement.AttribAsString("ValueMember");
                item.EditType = xelement.AttribAsString("EditType");
                item.List = xelement.AttribAsString("List");
                item.Code = xelement.AttribAsString("Code");
                item.Filter = xelement.AttribAsString("Filter");
                item.Exp = xelement.AttribAsString("Exp");
                item.Hint = xelement.AttribAsString("Hint");
                item.Bz = xelement.AttribAsString("Bz");

                // Every attribute is read before this check, but an entry without a Name cannot be
                // looked up and is dropped.
                if (string.IsNullOrEmpty(item.Name))
                {
                    continue;
                }
                // The first entry wins for a repeated name, compared without regard to case.
                if (this.Config.itemDict.ContainsKey(item.Name))
                {
                    continue;
                }


                this.Config.itemDict.Add(item.Name, item);
            }
        }
        #endregion

        #region GetHelper 获取GcPropEditorConfigHelper的实例对象
        /// <summary>
        /// 获取GcPropEditorConfigHelper的实例对象
        /// </summary>
        /// <returns></returns>
        public static GcPropEditorConfigHelper GetHelper()
        {
            // Each call builds a new helper for the per-province file that QdPath resolves from
            // the given file name.
            return new GcPropEditorConfigHelper(QdPath.GetCurProvinceConfigFile("属性值编辑器配置.config"));
        }
        #endregion
    }
}
