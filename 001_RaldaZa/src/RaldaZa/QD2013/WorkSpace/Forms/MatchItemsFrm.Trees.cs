/*
 * Builds DevExpress TreeList nodes from catalog items and fee lists, with optional filtering by Id
 * and Name, and sets which panels and columns are visible. The catalog loaders add each top-level
 * item through GetNodeOnSs with a null parent, then pass the returned node back in as the parent
 * of that item's direct children. Fee items go through ScanTree instead. Filtering applies only
 * while U9QLu36Vr6H.Checked is true.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm : Form
    {
        #region  树条目匹配条目

        /// <summary>
        /// 生成树节点
        /// </summary>
        private void AddCatalogsNodes(GcCatalog catalog, TreeList tree, XmListType type)
        {
            //树清单已关联求交集
            var ssList = new List<XmItem>();
            var sdList = new List<XmItem>();
            // Sdqd lists return here, so no nodes are added and no items are collected for that
            // type.
            if (type == XmListType.Sdqd)
            {
                return;
            }

            catalog.ForEachXmItems(e => sdList.Add(e), type, false, true);
            if (catalog != null)
            {
                var related = catalog.Parent;
                if (related != null)
                {
                    related.ForEachXmItems(e => ssList.Add(e), type, false, true);
                }
            }


            // When the catalog has no Parent, ssList stays empty and the intersection can add
            // nothing.
            foreach (var tmp in IntersectXmItems(ssList, sdList))
            {
                //找到节点
                TreeListNode node = GetNodeOnSs(tree, null, tmp);
                foreach (var child in tmp.GetChildXmItems())
                {
                    GetNodeOnSs(tree, node, child);
                }
            }
        }


        /// <summary>
        /// Adds every fee item from the root, with no filtering.
        /// </summary>
        private void AddFeeNodes(TreeList tree, FyList items)
        {
            foreach (var item in items)
            {
                ScanTree(item, null, tree);
            }
        }


        /// <summary>
        /// Collects only Fbfx items from root and adds them to the tree.
        /// </summary>
        private void LoadCatalogsTree(GcCatalog root, TreeList tree, string bhFilter = null, string mcFilter = null)
        {
            var sdList = new List<XmItem>();

            root.ForEachXmItems(e => sdList.Add(e), XmListType.Fbfx, false, true);

            foreach (var e in sdList)
            {
                if (this.U9QLu36Vr6H.Checked)
                {
                    // Filters use exact matches: bhFilter against Id.ToString() and mcFilter
                    // against Name. A null or empty filter is skipped. An item stays only if
                    // FindElement finds a match for every non-empty filter, so bhFilter "12" drops
                    // any item whose FindElement finds no Id equal to "12".
                    if (bhFilter.IsNotNullOrEmpty() && e.FindElement(l => l.Id.ToString() == bhFilter, true, true) == null)
                        continue;
                    if (mcFilter.IsNotNullOrEmpty() && e.FindElement(l => l.Name == mcFilter, true, true) == null)
                        continue;
                }

                // The parent node is added before its children, because each child needs the
                // returned node as its parent.
                var node = GetNodeOnSs(tree, null, e);
                if (e.IsParent())
                    foreach (var child in e.ChildXmItemList)
                    {
                        // A child is filtered on its own. If its parent was dropped above, the
                        // child is never reached.
                        if (this.U9QLu36Vr6H.Checked)
                        {
                            if (bhFilter.IsNotNullOrEmpty() && child.FindElement(l => l.Id.ToString() == bhFilter, true, true) == null)
                                continue;
                            if (mcFilter.IsNotNullOrEmpty() && child.FindElement(l => l.Name == mcFilter, true, true) == null)
                                continue;
                        }
                        GetNodeOnSs(tree, node, child);
                    }
            }
        }


        /// <summary>
        /// Same filtering as LoadCatalogsTree, but the top-level entries are root.ChildXmItemList
        /// with no list-type selection.
        /// </summary>
        private void LoadAllGcSettingTree(GcCatalog root, TreeList tree, string bhFilter = null, string mcFilter = null)
        {
            foreach (var e in root.ChildXmItemList)
            {
                if (this.U9QLu36Vr6H.Checked && bhFilter.IsNotNullOrEmpty() && e.FindElement(l => l.Id.ToString() == bhFilter, true, true) == null)
                    continue;

                if (this.U9QLu36Vr6H.Checked && mcFilter.IsNotNullOrEmpty() && e.FindElement(l => l.Name == mcFilter, true, true) == null)
                    continue;

                var node = GetNodeOnSs(tree, null, e);

                // Only one level of children is added by this loop.
                if (e.IsParent())
                {
                    foreach (var child in e.ChildXmItemList)
                    {
                        if (this.U9QLu36Vr6H.Checked && bhFilter.IsNotNullOrEmpty() &&
                            child.FindElement(l => l.Id.ToString() == bhFilter, true, true) == null)
                            continue;

                        if (this.U9QLu36Vr6H.Checked && mcFilter.IsNotNullOrEmpty() &&
                            child.FindElement(l => l.Name == mcFilter, true, true) == null)
                            continue;
                        GetNodeOnSs(tree, node, child);
                    }
                }
            }
        }


        /// <summary>
        /// Differs from LoadAllGcSettingTree only in walking root.AllXmItemList for the top-level
        /// entries.
        /// </summary>
        private void LoadGcSettingTree(GcCatalog root, TreeList tree, string bhFilter = null, string mcFilter = null)
        {
            foreach (var e in root.AllXmItemList)
            {
                if (this.U9QLu36Vr6H.Checked && bhFilter.IsNotNullOrEmpty() && e.FindElement(l => l.Id.ToString() == bhFilter, true, true) == null)
                    continue;

                if (this.U9QLu36Vr6H.Checked && mcFilter.IsNotNullOrEmpty() && e.FindElement(l => l.Name == mcFilter, true, true) == null)
                    continue;

                var node = GetNodeOnSs(tree, null, e);

                if (e.IsParent())
                {
                    foreach (var child in e.ChildXmItemList)
                    {
                        if (this.U9QLu36Vr6H.Checked && bhFilter.IsNotNullOrEmpty() &&
                            child.FindElement(l => l.Id.ToString() == bhFilter, true, true) == null)
                            continue;

                        if (this.U9QLu36Vr6H.Checked && mcFilter.IsNotNullOrEmpty() &&
                            child.FindElement(l => l.Name == mcFilter, true, true) == null)
                            continue;
                        GetNodeOnSs(tree, node, child);
                    }
                }
            }
        }


        private void LoadFyTree(TreeList tree, FyList items, string bhFilter = null, string mcFilter = null)
        {
            // A null list leaves the tree unchanged.
            if (items == null) return;
            foreach (var item in items)
            {
                // The filter is tested on each fee item before ScanTree, so an item that fails is
                // not added.
                if (this.U9QLu36Vr6H.Checked)
                {
                    if (bhFilter.IsNotNullOrEmpty() && item.FindElement(l => l.Id.ToString() == bhFilter, true, true) == null)
                        continue;
                    if (mcFilter.IsNotNullOrEmpty() && item.FindElement(l => l.Name == mcFilter, true, true) == null)
                        continue;
                }
                ScanTree(item, null, tree);
            }
        }

        #endregion

        /// <summary>
        /// Shows Panel2 of Kb4LuBXJvlC and the three title controls, and hides un0LPKulJsI and
        /// ekbLPBM7Xk9.
        /// </summary>
        private void SetColumnSetting()
        {
            this.Kb4LuBXJvlC.Panel2.Visible = true;
            //标题
            this.gnRL05Awaf6.Visible = true;
            this.foZL0CwwYXH.Visible = true;
            this.Ap1L0bcCYUW.Visible = true;
            this.un0LPKulJsI.Visible = false;
            this.ekbLPBM7Xk9.Visible = false;
        }
    }
}
