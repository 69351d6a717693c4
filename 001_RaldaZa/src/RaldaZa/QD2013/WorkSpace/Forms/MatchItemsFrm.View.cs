/*
 * Fills the catalog tree from a document and, when a catalog node is selected, refills six detail
 * trees: three item lists and three fee lists taken from that catalog. _UpdateView rebuilds the
 * catalog tree by calling _LoadCatalogNode recursively. It then selects a node through
 * FindSelectNode, which fires tvCatalog_AfterSelect for the detail trees. PutInList pairs mapped
 * items with their related base items, then adds the base items that are still unmatched.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm : Form
    {

        /// <summary>
        /// Rebuilds the tree from the document held in lRrLnH5Np5R, which may be null and then
        /// leaves the tree empty.
        /// </summary>
        private void RefreshView()
        {
            _UpdateView(lRrLnH5Np5R);
        }

        private void _UpdateView(Document file)
        {
            TreeNode rootNode;
            // Updates are batched, and EndUpdate sits in finally so the tree redraws even if
            // loading throws.
            z1WLni1SlA8.BeginUpdate();
            try
            {
                z1WLni1SlA8.Nodes.Clear();
                // Fixed to "Dxgc", so only Dxgc catalogs expand; the "All" branch in
                // _LoadCatalogNode is not reached from here.
                string catalogType = "Dxgc";

                if (file != null)
                {
                    rootNode = new TreeNode(file.Name);
                    rootNode.Tag = file;
                    z1WLni1SlA8.Nodes.Add(rootNode);
                    // The document is passed where a GcCatalog is expected, so the document itself
                    // serves as the root catalog.
                    _LoadCatalogNode(rootNode, file, catalogType);
                }

                if (z1WLni1SlA8.Nodes.Count > 0)
                {
                    // Runs only when a root exists. Setting SelectedNode raises AfterSelect, which
                    // fills the detail trees.
                    z1WLni1SlA8.SelectedNode = FindSelectNode(z1WLni1SlA8.Nodes, catalogType);
                }
            }
            finally
            {
                z1WLni1SlA8.EndUpdate();
            }
        }

        /// <summary>
        /// Depth-first: each child's whole subtree is built before its next sibling, and existing
        /// children are cleared first so a reload does not duplicate nodes.
        /// </summary>
        private void _LoadCatalogNode(TreeNode node, GcCatalog catalog, string catalogType)
        {
            SetNodeImage(node);
            node.ToolTipText = catalog.FullName;

            if (node.Nodes.Count > 0)
            {
                node.Nodes.Clear();
            }

            foreach (GcCatalog child in catalog)
            {
                TreeNode childNode = new TreeNode(child.Name);
                childNode.Tag = child;
                node.Nodes.Add(childNode);
                SetNodeImage(childNode);
                _LoadCatalogNode(childNode, child, catalogType);
            }

            // A Dxgc node expands and returns early, so it never falls through to the "All" check.
            if (catalog is Dxgc && catalogType == "Dxgc")
            {
                node.Expand();
                return;
            }

            if (catalogType == "All")
            {
                node.Expand();
            }
        }

        private void tvCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TxnLuVScT61.Nodes.Clear();
            REgLu9xdmjG.Nodes.Clear();
            m8xLPFD8EyM.Nodes.Clear();
            s96LuRla8cN.Nodes.Clear();
            YidL0ZjcL7j.Nodes.Clear();
            gaiL0LM6MoN.Nodes.Clear();

            GcCatalog catalog = e.Node.Tag as GcCatalog;
            // Stored before the null check, so selecting a node with no catalog tag clears the
            // remembered catalog.
            Pu2LnQ5E7hx = catalog;
            if (catalog == null)
            {
                return;
            }

            BindXmList(Pu2LnQ5E7hx, TxnLuVScT61, XmListType.Fbfx);
            BindXmList(Pu2LnQ5E7hx, REgLu9xdmjG, XmListType.Cs);
            BindXmList(Pu2LnQ5E7hx, m8xLPFD8EyM, XmListType.Lx);

            // The fee lists are cloned before loading, so LoadFyTree works on copies of the
            // catalog's lists.
            FyList otherList = (FyList)catalog.Fyb.Qtxm.Clone();
            LoadFyTree(s96LuRla8cN, otherList, null, null);
            FyList feeList = (FyList)catalog.Fyb.Gfsj.Clone();
            LoadFyTree(YidL0ZjcL7j, feeList, null, null);
            FyList sumList = (FyList)catalog.Fyb.Hz.Clone();
            LoadFyTree(gaiL0LM6MoN, sumList, null, null);

            TxnLuVScT61.ExpandAll();
            REgLu9xdmjG.ExpandAll();
            m8xLPFD8EyM.ExpandAll();
            s96LuRla8cN.ExpandAll();
            YidL0ZjcL7j.ExpandAll();
            gaiL0LM6MoN.ExpandAll();

            // Called with null arguments to refresh whatever depends on the current quota tab for
            // the new catalog.
            tabQuota_SelectedIndexChanged(null, null);
        }


        /// <summary>
        /// 右面Tree值整理
        /// </summary>
        private List<item> PutInList(List<XmItem> lstBase, List<XmItem> lstMap)
        {

            // For mapped item A related to base B: A's sub-item a1 related to b1 gives child (b1,
            // a1). Base sub-item b2 becomes (b2, null) if it is unmatched and not yet any child's
            // BaseXmItem.
            List<item> lstResult = new List<item>();

            foreach (XmItem xm in lstMap)
            {
                item newData = new item(xm.RelationalItem, xm);

                lstResult.Add(newData);

                foreach (XmItem subMap in xm.XmItems)
                {
                    item subData = new item(subMap.RelationalItem, subMap);

                    newData.ChildItem.Add(subData);
                }


                if (xm.RelationalItem != null)
                {
                    foreach (XmItem subBase in xm.RelationalItem.XmItems)
                    {
                        if (newData.ChildItem.Find(d => d.BaseXmItem == subBase) == null && !subBase.IsMatched)
                        { 
                            item subData = new item(subBase, null);

                            newData.ChildItem.Add(subData);
                        }
                    }
                }



            }

            // Unmatched base items come after all mapped ones, and each keeps only its unmatched
            // sub-items.
            foreach (XmItem xm in lstBase)
            {
                if (!xm.IsMatched)
                {
                    item newData = new item(xm, null);

                    lstResult.Add(newData);

                    foreach (XmItem suble in xm.XmItems)
                    {
                        if (!suble.IsMatched)
                        {
                            item subData = new item(suble, null);

                            newData.ChildItem.Add(subData);
                        }
                    }
                }

            }

            return lstResult;

        }





}
}
