/*
 * Builds a WinForms tree of indicator nodes from the document's source XML. Each element becomes a
 * TreeNode whose Tag is a GcgkCatalogItem filled from its zymc, gcbh and lbmc attributes. A
 * recursive local function walks the elements and drops children that do not suit the active
 * catalog's type, ration and first property. It folds each kept child's filter id into its
 * parent's, so a group item carries the combined filter of its subtree.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using System.Windows.Forms;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    /// <summary>
    /// 工程概况数据管理
    /// </summary>
    public partial class ProjectOverviewDataManager
    {
        /// <summary>
        /// 生成工程内简单指标
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static TreeNode GenerateZbNodes(Document doc, GcCatalog activitycCatalog)
        {
            // Declared as null first so that the lambda can call itself recursively.
            Func<XElement, TreeNode> fun = null;
            fun = x =>
            {
                TreeNode node = new TreeNode();
                GcgkCatalogItem idx = new GcgkCatalogItem
                {
                    Capation = x.AttribAsString("zymc"),
                    FilterId = x.AttribAsString("gcbh"),
                    ZyMc = x.AttribAsString("zymc"),
                    LbMc = x.AttribAsString("lbmc"),
                };
                // When zymc is empty and CheckZyMc rejects it, the whole subtree is dropped; the
                // caller skips a null result.
                if (idx.ZyMc == string.Empty && !CheckZyMc(idx.ZyMc, doc))
                {
                    return null;
                }
                // Leaves keep gcbh as their filter id and have no catalog items.
                if (!x.Elements().Any())
                {
                    node.Tag = idx;
                    node.Text = idx.Capation;
                    return node;
                }
                // A group element must have a parent, because its starting filter depends on the
                // parent's name.
                if (x.Parent == null)
                {
                    throw new Exception("指标节点缺少上级节点");
                }
                // Group nodes discard gcbh: a direct child of a Catalogue element starts with "*",
                // and every other group starts empty.
                idx.FilterId = string.Equals(x.Parent.Name.ToStr(), "Catalogue") ? "*" : string.Empty;
                foreach (XElement item in x.Elements())
                {
                    // The child subtree is built before the filters below, so a rejected child is
                    // still walked in full.
                    TreeNode childNode = fun(item);
                    if (childNode == null)
                    {
                        continue;
                    }
                    if (activitycCatalog is Dwgc && item.AttribAsString("zymc") == "")
                    {
                        continue;
                    }
                    // Ration is matched by substring, so a non-empty Ration keeps only children
                    // whose zymc appears inside it.
                    if (item.AttribAsString("zymc") != ""
                        && !string.IsNullOrEmpty(activitycCatalog.Info.Ration)
                        && !activitycCatalog.Info.Ration.Contains(item.AttribAsString("zymc")))
                    {
                        continue;
                    }
                    // For Dwgc catalogs, the first property's lbmc must equal a child's non-empty
                    // lbmc.
                    GcProp filterProp = activitycCatalog.PropItems.FirstOrDefault();
                    if (filterProp != null && activitycCatalog is Dwgc
                        && item.AttribAsString("lbmc") != ""
                        && filterProp.GetPropertyValueAsString("lbmc") != item.AttribAsString("lbmc"))
                    {
                        continue;
                    }
                    if (activitycCatalog is Dwgc && filterProp == null
                        && !string.IsNullOrEmpty(item.AttribAsString("lbmc")))
                    {
                        continue;
                    }
                    // Document and Dxgc catalogs keep only children without a zymc.
                    if ((activitycCatalog is Document || activitycCatalog is Dxgc)
                        && !string.IsNullOrEmpty(item.AttribAsString("zymc")))
                    {
                        continue;
                    }
                    GcgkCatalogItem childItem = childNode.Tag as GcgkCatalogItem;
                    if (childItem == null)
                    {
                        throw new Exception("指标节点数据无效");
                    }
                    // Child ids are joined with ';', which is added only when missing: under
                    // Catalogue, children "A1" and "B2;" give "*A1;B2;".
                    idx.FilterId = idx.FilterId + ((childItem.FilterId.LastOrDefault() == ';')
                                   ? childItem.FilterId
                                   : (childItem.FilterId + ";"));
                    idx.CatalogItems.Add(childItem);
                    node.Nodes.Add(childNode);
                }
                node.Tag = idx;
                node.Text = idx.Capation;
                return node;
            };

            // Only a Document catalog yields a tree, built from the first element under
            // SourceProp; any other catalog gets null.
            if (activitycCatalog is Document)
            {
                return fun(doc.SourceProp.Elements().FirstOrDefault());
            }
            return null;
        }        
    }
}
