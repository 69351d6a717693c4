/*
 * Turns an XML element tree into a WinForms TreeNode tree in which each node's Tag holds a
 * GcgkCatalogItem read from the element's Capation, FilterId, ZyMc and LbMc attributes. Both
 * overloads walk the elements with the same recursive lambda, dropping any element whose ZyMc
 * fails IsZyOfDocument for the given document. A parent's FilterId is rebuilt from its kept
 * children's FilterIds, so filtering changes the parent's filter string. The second overload also
 * filters children by the type and properties of the current catalog node.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraSplashScreen;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class ProjectOverviewDataManager
    {
        /// <summary>获取活页目录树对象</summary>
        public static TreeNode LiveCatalogObject(Document doc, XElement root)
        {
            // The delegate is declared before it is assigned so the lambda can call itself through
            // fun.
            Func<XElement, TreeNode> fun = null;
            fun = (x) =>
            {
                TreeNode node = new TreeNode();
                GcgkCatalogItem cata = new GcgkCatalogItem();

                cata.Capation = x.AttribAsString("Capation");
                cata.FilterId = x.AttribAsString("FilterId");
                cata.ZyMc = x.AttribAsString("ZyMc");
                cata.LbMc = x.AttribAsString("LbMc");

                // A null return prunes this element and its whole subtree, and the parent loop
                // skips it.
                if (cata.ZyMc != string.Empty && !IsZyOfDocument(cata.ZyMc, doc))
                    return null;

                // A leaf keeps the FilterId from its own attribute, while a parent's attribute
                // value is replaced below.
                if (!Enumerable.Any(x.Elements()))
                {
                    node.Tag = cata;
                    node.Text = cata.Capation;
                    return node;
                }

                // An element with children must have a parent element, so a root that has children
                // throws here.
                if (x.Parent == null)
                    throw new Exception("活页节点错误：");
                // The filter string starts with "工程概况;" only when the parent element is named
                // GCGK.
                cata.FilterId = string.Equals(x.Parent.Name.ToStr(), "GCGK") ? "工程概况;" : string.Empty;

                foreach (var item in x.Elements())
                {
                    var child = fun(item);
                    if (child == null)
                        continue;
                    var mcCatalog = child.Tag as GcgkCatalogItem;
                    if (mcCatalog == null)
                        throw new Exception("活页子节点错误");
                    // Each child's FilterId is appended with a trailing ';' added if missing. For
                    // example, child filters "A" and "B;" under a GCGK parent give "工程概况;A;B;".
                    cata.FilterId = cata.FilterId + (mcCatalog.FilterId.LastOrDefault() == ';' ? mcCatalog.FilterId : (mcCatalog.FilterId + ";"));
                    cata.CatalogItems.Add(mcCatalog);
                    node.Nodes.Add(child);
                }
                node.Tag = cata;
                node.Text = cata.Capation;
                return node;
            };
            // Returns null when the root element itself is pruned.
            return fun(root);
        }

        /// <summary>按当前目录节点获取活页目录树对象</summary>
        public static TreeNode LiveCatalogObject(Document doc, GcCatalog activitycCatalog, XElement root)
        {
            Func<XElement, TreeNode> fun = null;
            fun = (x) =>
            {
                TreeNode node = new TreeNode();
                GcgkCatalogItem cata = new GcgkCatalogItem();

                cata.Capation = x.AttribAsString("Capation");
                cata.FilterId = x.AttribAsString("FilterId");
                cata.ZyMc = x.AttribAsString("ZyMc");
                cata.LbMc = x.AttribAsString("LbMc");

                if (cata.ZyMc != string.Empty && !IsZyOfDocument(cata.ZyMc, doc))
                    return null;
                // Outside IsShModel mode, the "综合单价分析" entry and its subtree are dropped.
                if (!JjCommon.IsShModel && cata.Capation == "综合单价分析")
                    return null;

                if (!Enumerable.Any(x.Elements()))
                {
                    node.Tag = cata;
                    node.Text = cata.Capation;
                    return node;
                }

                if (x.Parent == null)
                    throw new Exception("活页节点错误：");
                cata.FilterId = string.Equals(x.Parent.Name.ToStr(), "GCGK") ? "工程概况;" : string.Empty;

                foreach (var item in x.Elements())
                {
                    // The child subtree is built before the checks below, so a child rejected by
                    // them is discarded after being built.
                    var child = fun(item);
                    if (child == null)
                        continue;

                    //单位工程下专业为空的不显示
                    if (activitycCatalog is Dwgc && item.AttribAsString("ZyMc") == "")
                        continue;
                    // This is a substring test on the document's ZyMc string, and it is skipped
                    // when that string is null or empty.
                    if (item.AttribAsString("ZyMc") != "")
                    {
                        var zyMc = activitycCatalog.Document.ZyMc;
                        if (!string.IsNullOrEmpty(zyMc) && !zyMc.Contains(item.AttribAsString("ZyMc")))
                            continue;
                    }

                    // For a Dwgc, a "类别名称" property means only children whose LbMc is empty or
                    // equals the property value are kept.
                    GcProp prop = activitycCatalog.PropItems.Find(t => t.Name == "类别名称");
                    if (prop != null && activitycCatalog is Dwgc && item.AttribAsString("LbMc") != "")
                    {
                        if (prop.Value != item.AttribAsString("LbMc"))
                            continue;
                    }
                    // A Dwgc without that property rejects every child that names a category.
                    if (activitycCatalog is Dwgc && prop == null)
                    {
                        if (!string.IsNullOrEmpty(item.AttribAsString("LbMc")))
                            continue;
                    }
                    // Document and Dxgc nodes show only children with no specialty.
                    if (activitycCatalog is Document || activitycCatalog is Dxgc)
                    {
                        if (!string.IsNullOrEmpty(item.AttribAsString("ZyMc")))
                            continue;
                    }

                    var mcCatalog = child.Tag as GcgkCatalogItem;
                    if (mcCatalog == null)
                        throw new Exception("活页子节点错误");
                    cata.FilterId = cata.FilterId + (mcCatalog.FilterId.LastOrDefault() == ';' ? mcCatalog.FilterId : (mcCatalog.FilterId + ";"));
                    cata.CatalogItems.Add(mcCatalog);
                    node.Nodes.Add(child);
                }
                node.Tag = cata;
                node.Text = cata.Capation;
                return node;
            };
            return fun(root);
        }
    }
}
