/*
 * Builds and edits the conversion choices for the selected items in a tree list, then applies the
 * checked ones to the document. BindTree fills tlRations with one row per selected item that
 * matches a conversion group. tlRations_GetNodeValue and tlRations_SetNodeValue read and write
 * each row's choice per conversion type through the XmItemCgHsGroup stored in the node's Tag.
 * btnOk_Click then runs ApplyCheckedConversions through the document workspace, and
 * RemoveUsedHsCodes strips codes that belong to any conversion group from an item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    /// <summary>
    /// 工程费换算
    /// </summary>
    public partial class _13GrHsForm : Form
    {
        /// <summary>
        /// Sets every node in tl.Nodes to the opposite of nodecheck: true unchecks them and false
        /// checks them.
        /// </summary>
        private void SelectNodeAndParent(UIControl.cxTreeList tl, bool nodecheck)
        {
            foreach (UIControl.cxTreeListNode node in tl.Nodes)
            {
                if (nodecheck)
                {
                    node.CheckState = CheckState.Unchecked;
                }
                else
                {
                    node.CheckState = CheckState.Checked;
                }
            }
        }
        private void SelectChildrenNode(UIControl.cxTreeList treeList1)
        {
            // Expands each node that ForEachNode visits, so the rows BindTree inserts are shown
            // open.
            treeList1.ForEachNode((m) => { m.Expanded = true; }, true);
        }

        /// <summary>
        /// The conversion groups of the XgFyItem held by the focused row of
        /// tlRations_GetNodeValue's sibling tree tlRationGroups, or null when no row is focused or
        /// it has no Tag.
        /// </summary>
        private List<CgHsGroup> curHsGroupList
        {
            get
            {
                if (tlRationGroups.FocusedNode != null && tlRationGroups.FocusedNode.Tag != null)
                {
                    return (tlRationGroups.FocusedNode.Tag as XgFyItem).HsGroupList;
                }
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the tree from selectedDeItems. Every conversion group and the defaults are
        /// loaded before the nodes are cleared, and the header is added before any row is inserted.
        /// </summary>
        private void BindTree(UIControl.cxTreeList node)
        {
            List<CgHsGroup> hsss = null, hsDefaults = null;
            hsss = ChoiceAllHsss();
            hsDefaults = curCgHsGroupDefault();
            AddHeader(node);
            node.Nodes.Clear();
            try
            {
                if (selectedDeItems != null)
                {
                    var source = selectedDeItems;
                    foreach (XmItem xmItem in source)
                    {
                        string spaceOrReplace = xmItem.Name;

                        // When any of these CE6F2597 flags is set, matching uses the text from
                        // Get2Replace instead of the item name.
                        if (CE6F2597.是001030813005w1 || CE6F2597._01030813015 || CE6F2597._0103081301 || CE6F2597._0103081302 || CE6F2597._0103081303 || (CE6F2597._0103081304 || CE6F2597._0103081305) || (CE6F2597._0103081307 || CE6F2597._010308130599) || (CE6F2597._0103081308 || CE6F2597._0103081309))
                        {
                            spaceOrReplace = xmItem.Get2Replace();
                        }
                        bool addthis = false;
                        bool sel = false;
                        // With no groups at all, no item is added, even when jMiTUzIXrBX is
                        // checked.
                        if (hsss != null && hsss.Count > 0)
                        {
                            foreach (CgHsGroup hsitem in hsss)
                            {
                                // An item is added if a group has its matching name, or
                                // jMiTUzIXrBX is checked, or it has conversion items and its
                                // GcCatalog ancestor's name contains the looked-up text. Only an
                                // exact name match checks the row. For example, with groups "A"
                                // and "B", item "B" is added and checked, while item "C" is added
                                // unchecked only by the checkbox or catalog rule.
                                if (hsitem.name == spaceOrReplace || jMiTUzIXrBX.Checked || (xmItem.HasCgHsItem && xmItem.ReversalParent<GcCatalog>(true).Name.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172036))))
                                {
                                    addthis = true;
                                }
                                if (hsitem.name == spaceOrReplace)
                                {
                                    sel = true;
                                }
                            }
                        }
                        if (addthis)
                        {
                            var m = node.InsertNode(null, GetValues(xmItem, hsDefaults));
                            m.Checked = sel;
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                // Runs even when binding throws, so the rows inserted before the failure are still
                // expanded.
                SelectChildrenNode(node);
            }
        }

        /// <summary>
        /// Supplies cell text. Six conversion-type columns show the chosen group for that type, and
        /// two other columns show the item's name and code.
        /// </summary>
        private void tlRations_GetNodeValue(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
                return;
            var column = e.Column;
            if (string.IsNullOrEmpty((string)column.RealName))
                return;
            XmItemCgHsGroup group = e.NodeTagAs<XmItemCgHsGroup>();
            if (group == null)
                return;
            string cCodeColumn = (string)column.RealName;
            if (cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322816)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322826)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322782)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322800)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322850)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322868))
            {
                e.Value = GetHsssValueByColumn(column.FieldName, group);
            }
            else if (cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167494))
            {
                e.Value = group.Item.name;
            }
            else if (cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502))
            {
                e.Value = group.Item.code;
            }
        }

        /// <summary>
        /// Finds the selected group whose HsType, as a string, equals the column's FieldName, so
        /// each such column's FieldName must hold an HsType value. Returns null when the list is
        /// null or nothing matches.
        /// </summary>
        private object GetHsssValueByColumn(string columnFieldName, XmItemCgHsGroup xmItemCgHsGroup)
        {
            var nList = xmItemCgHsGroup.SelectedCgHsGroup;
            CgHsGroup sss = null;
            if (nList != null)
                sss = nList.Find(m => Convert.ToString(m.HsType) == columnFieldName);
            return sss != null ? sss.name : null;
        }

        /// <summary>
        /// Stores an edit in one of the six conversion-type columns by replacing the group of that
        /// column's HsType with the conversion item whose name was typed.
        /// </summary>
        private void tlRations_SetNodeValue(object sender, RaldaZa.UIControl.SetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
                return;
            var column = e.Column;
            if (string.IsNullOrEmpty((string)column.RealName))
                return;
            XmItemCgHsGroup rile = e.NodeTagAs<XmItemCgHsGroup>();
            if (rile == null)
                return;
            string cCodeColumn = (string)column.RealName;
            if (cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322782)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322800)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322816)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322826)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322850)
                || cCodeColumn == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322868))
            {
                var sss = rile.SelectedCgHsGroup.Find(m => Convert.ToString(m.HsType) == column.FieldName);
                // dd is null when the typed value names no conversion item; nothing is then
                // added, so the column is left empty.
                var dd = rile.CgHsItems.Find(m => m.name == e.Value as string);
                // The old choice for this column is taken out of both the selected and default
                // lists before the new one goes in, so the two lists change together.
                if (sss != null)
                {
                    rile.DefaultCgHsGroup.Remove(sss);
                    rile.SelectedCgHsGroup.Remove(sss);
                }
                if (dd != null)
                {
                    rile.SelectedCgHsGroup.Add(dd);
                    rile.DefaultCgHsGroup.Add(dd);
                }
            }
        }

        public void BindRationCheckedState()
        {

        }

        /// <summary>
        /// Closes the form without applying anything.
        /// </summary>
        private void pButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Requires at least one checked row in tlRations.Nodes; otherwise a message is shown and
        /// nothing is applied.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            var m = tlRations.Nodes.FirstOrDefault((o) => o.CheckState == CheckState.Checked);
            if (m == null)
            {
                MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322882), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }
            // ApplyCheckedConversions runs as a workspace action that returns a HistoryMemento.
            // The message after it is shown whenever the call returns.
            documentWorkspace.PerformAction(new Func<IDocumentWorkspace, HistoryMemento>(ApplyCheckedConversions), false);
            MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(322904), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
        }

        /// <summary>
        /// Drops from item.HsCodes each code that appears in the HsItems of any conversion group.
        /// For example, if the codes split into X1, X2 and X3 and a group holds X2, the result is
        /// X1 and X3 joined with the same separator.
        /// </summary>
        private void RemoveUsedHsCodes(XmItem item)
        {
            if (item.HsCodes == null)
                return;
            string[] codes = item.HsCodes.Split(new string[] { HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(18836) }, StringSplitOptions.None);
            List<CgHsGroup> groups = ChoiceAllHsss();
            List<string> usedCodes = new List<string>();
            List<string> remaining = new List<string>();
            // Collects each code once across all groups, so the filter below checks against every
            // group's items.
            foreach (CgHsGroup group in groups)
            {
                foreach (CgHsItem hsItem in group.HsItems)
                {
                    if (!usedCodes.Contains(hsItem.code))
                        usedCodes.Add(hsItem.code);
                }
            }
            foreach (string code in codes)
            {
                if (!usedCodes.Contains(code))
                    remaining.Add(code);
            }
            // When every code was removed, HsCodes becomes null rather than an empty string.
            item.HsCodes = remaining.Count > 0 ? RaldaZa.Framework.Extension.StringExtension.Join<string>(remaining, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(18836), null) : null;
        }
    }
}
