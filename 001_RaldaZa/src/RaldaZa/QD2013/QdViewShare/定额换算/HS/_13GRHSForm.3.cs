/*
 * Collects conversion groups (CgHsGroup) from the fee items in tlRationGroups and builds one
 * XmItemCgHsGroup record per ration. The record's default and selected groups come either from the
 * ration's DefaultCgHsGroupNames or from matching its BHBM against each group. When Add is
 * clicked, the form checks that a fee item and a ration are chosen, calls PerformAction on the
 * document, and then writes each checked ration's default groups into its HSGS text. Helpers place
 * a new XmItem after the block headed by a given HSGS. Focus handlers refill two item lists from
 * the focused node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Windows;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class _13GrHsForm : Form
    {
        /// <summary>
        /// Walks only the top-level nodes, casts each Tag to XgFyItem, and keeps the trimmed MC of
        /// the selected ones in node order.
        /// </summary>
        private List<string> GetAllFyNames()
        {
            List<string> sl = new List<string>();
            foreach (TreeListNode item in tlRationGroups.Nodes)
            {
                if ((item.Tag as XgFyItem).Selected)
                {
                    sl.Add((item.Tag as XgFyItem).MC.Trim());
                }
            }
            return sl;
        }
        /// <summary>
        /// Joins the HsGroupList of every selected fee item into one list, and items with a null
        /// list add nothing. btnAdd_Click stops with a prompt when this list is empty.
        /// </summary>
        private List<CgHsGroup> GetFyCgHsGroups()
        {
            List<CgHsGroup> hgs = new List<CgHsGroup>();
            foreach (TreeListNode item in tlRationGroups.Nodes)
            {
                if ((item.Tag as XgFyItem).Selected)
                {
                    List<CgHsGroup> xghgs = (item.Tag as XgFyItem).HsGroupList;
                    if (xghgs != null)
                    {
                        hgs.AddRange(xghgs);
                    }
                }

            }
            return hgs;
        }
        /// <summary>
        /// Does the same join as GetFyCgHsGroups but ignores Selected, so groups from unselected
        /// fee items are included too.
        /// </summary>
        private List<CgHsGroup> GetAllFyNamesGroups()
        {
            List<CgHsGroup> hgs = new List<CgHsGroup>();
            foreach (TreeListNode item in tlRationGroups.Nodes)
            {
                List<CgHsGroup> xghgs = (item.Tag as XgFyItem).HsGroupList;
                if (xghgs != null)
                {
                    hgs.AddRange(xghgs);
                }
            }
            return hgs;
        }
        /// <summary>
        /// Keys are the untrimmed MC, unlike GetAllFyNames. Dictionary.Add throws ArgumentException
        /// if two selected items with non-null lists share an MC.
        /// </summary>
        private Dictionary<string, List<CgHsGroup>> GetSelectFyNamesGroups()
        {
            Dictionary<string, List<CgHsGroup>> dic = new Dictionary<string, List<CgHsGroup>>();
            foreach (TreeListNode item in tlRationGroups.Nodes)
            {
                if ((item.Tag as XgFyItem).Selected)
                {
                    List<CgHsGroup> xghgs = (item.Tag as XgFyItem).HsGroupList;
                    if (xghgs != null)
                    {
                        dic.Add((item.Tag as XgFyItem).MC, xghgs);
                    }
                }
            }
            return dic;
        }
        /// <summary>
        /// The record's DeItem is the item and its CgHsItems are the candidate groups. A null hgs
        /// gives a record carrying only DeItem, with no default or selected groups set.
        /// </summary>
        private XmItemCgHsGroup GetItemCgHsGroups(XmItem item, List<CgHsGroup> hgs)
        {
            //{0}|{1};{2}|{3}
            if (hgs == null)
            {
                return new XmItemCgHsGroup() { DeItem = item };
            }
            XmItemCgHsGroup itemHg = new XmItemCgHsGroup()
            {
                DeItem = item,
                CgHsItems = hgs
            };
            List<string> selectFyNames = GetAllFyNames();
            if (item.DefaultCgHsGroupNames.IsNotNullOrEmpty())
            {
                List<CgHsGroup> allhsgs = new List<CgHsGroup>();
                List<CgHsGroup> allSelectedhsgs = new List<CgHsGroup>();
                // Entries are separated by ';' and each entry is split on '|'. The first part is
                // matched to Name and the second to Group.
                var names = item.DefaultCgHsGroupNames.Split(new string[] { ";" });
                foreach (var name in names)
                {
                    foreach (var gp in hgs)
                    {
                        var ss = name.Split(new string[] { "|" });
                        if (ss.Length == 0)
                        {
                            continue;
                        }
                        // Group is checked before Name. For the entry "A|X", only a group whose
                        // Group is X and whose Name is A is taken, and every such group in hgs is
                        // added.
                        if (gp.Group != ss[1])
                        {
                            continue;
                        }
                        if (gp.Name == ss[0])
                        {
                            allhsgs.Add(gp);
                            // A matched group also counts as selected only when its Name equals
                            // one of the trimmed selected fee names.
                            if (selectFyNames.Count > 0 && selectFyNames.Contains(gp.Name))
                            {
                                allSelectedhsgs.Add(gp);
                            }
                        }
                    }
                }
                itemHg.SelectedCgHsGroup = allSelectedhsgs;
                itemHg.DefaultCgHsGroup = allhsgs;
            }
            else
            {
                // With no default names, a group is collected when IsMatch accepts the item's BHBM
                // and its Name is one of the selected fee names. allSelectedhsgs and
                // allSelectedhsgsS are filled by the same test, because GetAllFyNames returns a
                // list rather than null.
                List<CgHsGroup> allSelectedhsgs = new List<CgHsGroup>();
                List<CgHsGroup> allSelectedhsgsS = new List<CgHsGroup>();
                List<CgHsGroup> allDefaulthsgs = new List<CgHsGroup>();
                foreach (var gp in hgs)
                {
                    allDefaulthsgs.Add(gp);
                    if (gp.IsMatch(item.BHBM) && selectFyNames.Contains(gp.Name))
                    {
                        allSelectedhsgs.Add(gp);
                    }

                    if (gp.IsMatch(item.BHBM) && selectFyNames != null && selectFyNames.Contains(gp.Name))
                    {
                        allSelectedhsgsS.Add(gp);
                    }
                }
                // If no group passes, both SelectedCgHsGroup and DefaultCgHsGroup end up empty.
                // Otherwise both hold the groups that passed.
                if (allSelectedhsgsS.Count == 0)
                {
                    itemHg.SelectedCgHsGroup = new List<CgHsGroup>();
                    itemHg.DefaultCgHsGroup = allSelectedhsgsS;
                }
                else
                {
                    itemHg.SelectedCgHsGroup = allSelectedhsgsS;
                    itemHg.DefaultCgHsGroup = allSelectedhsgs;
                }
            }

            return itemHg;
        }

        /// <summary>
        /// Each check shows a prompt and returns before anything is changed: first a missing group
        /// on the selected fee items, then no checked top-level ration.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (GetFyCgHsGroups().Count == 0)
            {
                MessageBox.Show("请选择换算费用", "提示");
                return;
            }
            if (tlRations.Nodes.FirstOrDefault(node => node.Checked) == null)
            {
                MessageBox.Show("请勾选需要换算的定额", "提示");
                return;
            }
            GotoDocument(documentWorkspace).PerformAction(otMTUyAuydh, false);
            ftl_GetXmItemCgHsGroup();

            this.MessageBoxShowSuccess($"操作成功");
        }

        /// <summary>
        /// Inserts da after the block that belongs to the item whose HSGS equals gs. An empty gs
        /// appends da. If no item has that HSGS, da is appended with its HSGS set.
        /// </summary>
        private void InsertChilds(XmList xmItems, string gs, XmItem da)
        {
            string csGs = gs;
            if (string.IsNullOrEmpty(csGs))
            {
                xmItems.Add(da);
                return;
            }
            // HSGS is assigned only after the empty check, so an empty gs leaves da's own HSGS as
            // it was.
            da.HSGS = csGs;
            XmItem foundObj = xmItems.Find(oo => oo.HSGS != null && oo.HSGS.Equals(csGs));
            if (foundObj == null)
            {
                xmItems.Add(da);
                return;
            }
            // Starting after the found item, the scan moves the insert point past each later row
            // that has no children. A row with children is skipped without ending the block, and a
            // TreeLevel of -1 ends it. For example, with the match at 3, rows 4 and 5 childless
            // and row 6 at level -1, strBy2 becomes 5 and da goes in at 6.
            int strBy2 = xmItems.IndexOf(foundObj);
            for (int i = strBy2 + 1; i < xmItems.Count - 1; i++)
            {
                XmItem tmpXMFyItem = xmItems[i];
                if (tmpXMFyItem.ChildCount > 0)
                {
                    continue;
                }
                if (tmpXMFyItem.TreeLevel == -1)
                {
                    break;
                }
                strBy2 = i;
            }
            xmItems.Insert(strBy2 + 1, da);
        }
        /// <summary>
        /// Uses the same placement as InsertChilds, but the new item is created by the list through
        /// Add or InsertItem and then returned. Its HSGS is set except when gs is empty.
        /// </summary>
        private XmItem InsertChildsR(XmList xmItems, string gs)
        {
            string csGs = gs;
            XmItem da = null;
            if (string.IsNullOrEmpty(csGs))
            {
                da = xmItems.Add();
                return da;
            }
            XmItem foundObj = xmItems.Find(oo => oo.HSGS != null && oo.HSGS.Equals(csGs));
            if (foundObj == null)
            {
                da = xmItems.Add();
                da.HSGS = csGs;
                return da;
            }
            int strBy2 = xmItems.IndexOf(foundObj);
            for (int i = strBy2 + 1; i < xmItems.Count - 1; i++)
            {
                XmItem tmpXMFyItem = xmItems[i];
                if (tmpXMFyItem.ChildCount > 0)
                {
                    continue;
                }
                if (tmpXMFyItem.TreeLevel == -1)
                {
                    break;
                }
                strBy2 = i;
            }
            da = xmItems.InsertItem(strBy2 + 1);
            da.HSGS = csGs;
            return da;
        }

        /// <summary>
        /// Rewrites HSGS on every checked row in tlRations as "Group|Name;" pairs in
        /// DefaultCgHsGroup order. It is cleared first so repeated applies do not pile up text. The
        /// pair order is the reverse of DefaultCgHsGroupNames.
        /// </summary>
        private void ftl_GetXmItemCgHsGroup()
        {
            foreach (XmItemCgHsGroup node in GetSelectsAllXmCgHsGourps())
            {
                node.DeItem.HSGS = null;
                foreach (var cgHsGroup in node.DefaultCgHsGroup)
                {
                    if (cgHsGroup == null)
                    {
                        continue;
                    }
                    XmItem da = (XmItem)node.DeItem;
                    // Appending to a null HSGS starts from empty text, so groups (X,A) then (Y,B)
                    // give "X|A;Y|B;". Null entries add nothing.
                    da.HSGS = da.HSGS + cgHsGroup.Group + "|" + cgHsGroup.Name + ";";
                }
            }
        }

        /// <summary>
        /// ForEach here goes over the top-level nodes only and keeps the checked ones.
        /// </summary>
        private List<XmItemCgHsGroup> GetSelectsAllXmCgHsGourps()
        {
            List<XmItemCgHsGroup> xmItemCheckedCgHsGroups = new List<XmItemCgHsGroup>();
            tlRations.Nodes.ForEach(node =>
            {
                if (node.Checked)
                    xmItemCheckedCgHsGroups.Add(node.DataAs<XmItemCgHsGroup>());
            });

            return xmItemCheckedCgHsGroups;
        }

        private void _13GRHSForm_Shown(object sender, EventArgs e)
        {
            JY9TMMmRALE(tlRations);
        }

        private void _13GrHsForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears w8fTzm0lhyx's items and adds the LY of each HsItems entry of the CgHsGroup bound
        /// to tlNr's focused node.
        /// </summary>
        private void cxTreeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            w8fTzm0lhyx.Items.Clear();
            RaldaZa.UIControl.TreeListExtension.DataAs<CgHsGroup>(tlNr.FocusedNode).HsItems.ForEach(hg =>
            {
                w8fTzm0lhyx.Items.Add(hg.LY);
            });
        }

        private void tlNr_SizeChanged(object sender, EventArgs e)
        {
            tlNr.RefreshDataSource();
        }

        /// <summary>
        /// Rebuilds iTITzkMDrwI's items from the focused ration's CgHsItems, filtered by
        /// HQITUkXBRDc. A blank entry comes first, then each group's name except "人工系数". The list
        /// stays empty when nothing is focused or the node has no record.
        /// </summary>
        private void jgLy()
        {
            iTITzkMDrwI.Items.Clear();
            if (tlRations.FocusedNode == null)
            {
                return;
            }
            var rt = RaldaZa.UIControl.TreeListExtension.DataAs<XmItemCgHsGroup>(tlRations.FocusedNode);
            if (rt == null)
            {
                return;
            }
            var bb = rt.CgHsItems;
            if (bb != null)
            {
                var cc = bb.FindAll(HQITUkXBRDc);
                if (cc != null)
                {
                    // The blank entry is added even when the filter finds no groups, because
                    // FindAll returns an empty list rather than null.
                    iTITzkMDrwI.Items.Add("");
                    foreach (var item in cc)
                    {
                        if (item.Name == "人工系数")
                        {
                            continue;
                        }
                        iTITzkMDrwI.Items.Add(item.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Focus changes in either direction rebuild the same list through jgLy.
        /// </summary>
        private void tlData_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            jgLy();
        }

        private void tlData_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            jgLy();
        }

        private void _13GrHsForm_SizeChanged(object sender, EventArgs e)
        {
            //为了修复动画的显示异常，改变的时候，重新刷新
            tlRations.RefreshDataSource();
        }
    }

}
