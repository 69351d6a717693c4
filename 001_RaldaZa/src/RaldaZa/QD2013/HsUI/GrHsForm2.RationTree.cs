/*
 * Builds the tlRations list from the selected items whose hs key falls in the groups chosen in
 * tlCategory, supplies its cell values on demand and lets a cell switch a node's chosen group.
 * AddSelectGroup takes the groups of the selected category nodes from GetGroup to decide which
 * items appear and which start checked, and it gives each node the groups of all category nodes
 * from GetGroup2. tlRation_GetNodeValue and tlRation_SetNodeValue match a column's FieldName
 * against group Names in a node's SelectedCgHsGroup. btnOK_Click runs RedoGrHs through the
 * workspace runner only when some node is checked.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.HsUI
{
    public partial class GrHsForm2 : Form
    {
        private void Reload(cxTreeList t)
        {
            t.ForEachNode(node => { node.Expanded = false; }, true);
        }
        private List<CgHsGroup> GetNodeModelItem()
        {
            // Returns null when no category node is focused or the focused node has no Tag.
            if (this.tlCategory.FocusedNode != null && this.tlCategory.FocusedNode.Tag != null)
                return (this.tlCategory.FocusedNode.Tag as XgFyItem).HsGroupList;
            return null;
        }

        private void AddSelectGroup(cxTreeList t)
        {
            List<CgHsGroup> group, group2;
            group = GetGroup();
            group2 = GetGroup2();
            // The matching EndUnboundLoad sits in finally, so the tree leaves unbound-load mode
            // even if building a node throws.
            t.BeginUnboundLoad();
            try
            {
                t.Nodes.Clear();
                if (_selectItems != null)
                {
                    foreach (var item in _selectItems)
                    {
                        string v = item.Name;
                        // For items with any of these tags, and for cost items that also carry the
                        // formula tag, groups are matched on the key from CgHsUtils.BuildHs
                        // instead of the plain Name.
                        if (item.HasTag(RaldaZaItemTag.PropItem) || item.HasTag(RaldaZaItemTag.MaterItem) || item.HasTag(RaldaZaItemTag.MachItem) || item.HasTag(RaldaZaItemTag.CombItem) || item.HasTag(RaldaZaItemTag.ItemsItem) || (IsCostItem(item) && item.HasTag(RaldaZaItemTag.FormulaItem)))
                        {
                            v = CgHsUtils.BuildHs(item);
                        }
                        bool found = false, isChecked = false;
                        // With no selected category groups the loop never runs, so no item is
                        // added, even when e1jTsCqWUBD is checked.
                        if (group != null && group.Count > 0)
                        {
                            foreach (CgHsGroup g in group)
                            {
                                // found also accepts an item when e1jTsCqWUBD is checked or when a
                                // special item's parent catalog has TodayProp. isChecked needs a
                                // real match, so such an item is added unchecked.
                                if (g.Contains(v) || e1jTsCqWUBD.Checked || (item.IsSpecial && item.ReversalParent<GcCatalog>(true).PropItems.GetProp(RaldaZaTags.TodayProp) != null))
                                {
                                    found = true;
                                }
                                if (g.Contains(v))
                                {
                                    isChecked = true;
                                }
                            }
                        }

                        if (found)
                        {
                            // Node data comes from group2, which covers every node of tlCategory,
                            // while found and isChecked were decided only from the selected nodes
                            // in group.
                            TreeListNode node = t.AppendNode(null, CreateXmItemCgHsGroup(item, group2));
                            node.Checked = isChecked;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                t.EndUnboundLoad();
            }
        }

        public void BindRationCheckedState()
        {
        }

        private void tlRation_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
                return;
            TreeListColumn column = e.Column as TreeListColumn;
            if (string.IsNullOrEmpty(column.FieldName))
                return;
            // Nodes whose Tag is not an XmItemCgHsGroup get no value.
            var XO = e.NodeTagAs<XmItemCgHsGroup>();
            if (XO == null)
                return;
            switch (column.FieldName)
            {
                case Field.Code:
                    e.Value = XO.DeItem.Code;
                    break;

                case Field.Name:
                    e.Value = XO.DeItem.Name;
                    break;

                default:
                    // Every column other than Code and Name shows the group chosen for that
                    // column, or null when there is none.
                    e.Value = GetDisplay(column.FieldName, XO);
                    break;
            }
        }

        private object GetDisplay(string columnFieldName, XmItemCgHsGroup t)
        {
            List<CgHsGroup> lcs = t.SelectedCgHsGroup;
            if (lcs == null)
                return null;
            // Takes the first group whose Name equals the field name, and SmartHsing turns it into
            // the cell value.
            CgHsGroup hsItem = lcs.Find(item => { return item.Name == columnFieldName; });
            if (hsItem == null)
                return null;
            return SmartHsing(hsItem);
        }

        private void tlRation_SetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
                return;
            TreeListColumn column = e.Column as TreeListColumn;
            if (string.IsNullOrEmpty(column.FieldName))
                return;
            XmItemCgHsGroup b = e.NodeTagAs<XmItemCgHsGroup>();
            if (b == null)
                return;
            switch (column.FieldName)
            {
                case Field.Code:
                case Field.Name:
                    break;

                default:
                    // The old group is looked up by the column's FieldName but the new one by the
                    // typed value. If column "A" receives "A2", the group named "A" is removed and
                    // "A2" is appended to both lists. GetDisplay then finds nothing under "A", so
                    // the column shows the new group only when its Name equals the FieldName.
                    CgHsGroup group = b.SelectedCgHsGroup.Find(item => { return item.Name == column.FieldName; });
                    // When no item name equals the typed value, newGroup is null and nothing is
                    // added to either list.
                    CgHsGroup newGroup = b.CgHsItems.Find(item => { return item.Name == Convert.ToString(e.Value); });
                    if (group != null)
                    {
                        b.DefaultCgHsGroup.Remove(group);
                        b.SelectedCgHsGroup.Remove(group);
                    }
                    if (newGroup != null)
                    {
                        b.SelectedCgHsGroup.Add(newGroup);
                        b.DefaultCgHsGroup.Add(newGroup);
                    }
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only root nodes are tested, which covers every node here, since AddSelectGroup
            // appends them all with a null parent.
            if (tlRations.Nodes.FirstOrDefault(node => { return node.Checked; }) != null)
            {
                // RedoGrHs is passed to the workspace runner instead of being called directly,
                // with false as the second argument.
                _documentWorkspace.Runer.PerformAction(RedoGrHs, false);
                MessageBox.Show("", "");
            }
            else
            {
                MessageBox.Show("", "");
            }
        }

        private void ClearSelectedHs(XmItem item)
        {
            if (item.HsText == null)
            {
                return;
            }
            // Splitting without options keeps empty entries, so "a,,b" gives an empty name, which
            // stays in the result unless some hs item has an empty name.
            string[] names = item.HsText.Split(new string[] { "," });
            List<CgHsGroup> groups = GetGroup();
            List<string> hsNames = new List<string>();
            List<string> rest = new List<string>();
            // Collects the distinct hs item names across the groups of every selected category
            // node.
            foreach (CgHsGroup g in groups)
            {
                foreach (CgHsItem hs in g.HsItems)
                {
                    if (!hsNames.Contains(hs.Name))
                    {
                        hsNames.Add(hs.Name);
                    }
                }
            }
            foreach (string name in names)
            {
                if (!hsNames.Contains(name))
                {
                    rest.Add(name);
                }
            }
            // With HsText "a,b,c" and selected groups holding a and c, HsText becomes "b". When
            // every name is removed, it becomes null instead of an empty string.
            item.HsText = rest.Count > 0 ? rest.Join(",", null) : null;
        }

        private List<string> GetSelectedNames()
        {
            List<string> names = new List<string>();
            // Walks only the root nodes of tlCategory and returns each selected node's MC,
            // trimmed.
            foreach (TreeListNode node in tlCategory.Nodes)
            {
                if ((node.Tag as XgFyItem).Selected)
                {
                    names.Add((node.Tag as XgFyItem).MC.Trim());
                }
            }
            return names;
        }

        private List<CgHsGroup> GetGroup()
        {
            // Groups shared by several selected nodes are added again for each node.
            // AddSelectGroup still works, because it only asks whether any group matches.
            List<CgHsGroup> groups = new List<CgHsGroup>();
            foreach (TreeListNode node in tlCategory.Nodes)
            {
                if ((node.Tag as XgFyItem).Selected)
                {
                    List<CgHsGroup> list = (node.Tag as XgFyItem).HsGroupList;
                    if (list != null)
                    {
                        groups.AddRange(list);
                    }
                }
            }
            return groups;
        }

        private List<CgHsGroup> GetGroup2()
        {
            List<CgHsGroup> groups = new List<CgHsGroup>();
            // Same as GetGroup but without the Selected filter, so it returns the groups of every
            // root category node.
            foreach (TreeListNode node in tlCategory.Nodes)
            {
                List<CgHsGroup> list = (node.Tag as XgFyItem).HsGroupList;
                if (list != null)
                {
                    groups.AddRange(list);
                }
            }
            return groups;
        }
    }
}
