/*
 * Rebuilds the tree list D1sL0GlfeJu from the parent GcCatalog of Pu2LnQ5E7hx, choosing what to
 * load by the selected tab of NbdLukaMDGB. The search, refresh, checkbox and tab handlers all pass
 * the texts of c0eLuHBOglf and cOqLuW4Ng68 as filter arguments into LoadData. A tab change also
 * sets RoDLn3Yx01v, the tree list that the two locate buttons search, and sets PdxLnVgeEhh. The
 * locate buttons walk the visible nodes forward or backward from the focused node to the nearest
 * checked node.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm : Form
    {
        /// <summary>
        /// Used by tabs 3, 4 and 6 before LoadFyTree. It shows Panel1 and two controls, and hides
        /// three others.
        /// </summary>
        private void ShowFyListColumns()
        {
            Kb4LuBXJvlC.Panel1.Visible = true;
            gnRL05Awaf6.Visible = false;
            foZL0CwwYXH.Visible = false;
            Ap1L0bcCYUW.Visible = false;
            un0LPKulJsI.Visible = true;
            ekbLPBM7Xk9.Visible = true;
        }

        /// <summary>
        /// The tree is cleared first, so an early return leaves it empty. An index outside 0–6 also
        /// leaves it empty, and so does tab 5. Both filter strings reach the tab's loader unchanged
        /// and are null when the method is called without arguments.
        /// </summary>
        private void LoadData(string strAlertKeys = null, string strAlertWhere = null)
        {
            D1sL0GlfeJu.Nodes.Clear();
            // Every branch reads from the parent catalog, so nothing can load without it.
            if (this.Pu2LnQ5E7hx == null || this.Pu2LnQ5E7hx.Parent == null)
            {
                return;
            }
            GcCatalog gcCatalogTmp = this.Pu2LnQ5E7hx.Parent;
            int selectedIndex = NbdLukaMDGB.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    {
                        SetColumnSetting();
                        LoadCatalogsTree(gcCatalogTmp, D1sL0GlfeJu, strAlertKeys, strAlertWhere);
                        break;
                    }
                case 1:
                    {
                        SetColumnSetting();
                        LoadAllGcSettingTree(gcCatalogTmp, D1sL0GlfeJu, strAlertKeys, strAlertWhere);
                        break;
                    }
                case 2:
                    {
                        SetColumnSetting();
                        LoadGcSettingTree(gcCatalogTmp, D1sL0GlfeJu, strAlertKeys, strAlertWhere);
                        break;
                    }
                case 3:
                    {
                        ShowFyListColumns();
                        FyList fyListTmp = gcCatalogTmp.FyTables.FbfxTable.ToFyList();
                        LoadFyTree(D1sL0GlfeJu, fyListTmp, strAlertKeys, strAlertWhere);
                        break;
                    }
                case 4:
                    {
                        ShowFyListColumns();
                        FyList fyListTmp;
                        // The name of the selected node in x41LPo9gWcy picks the table. If
                        // GetFyTableByName finds none, LoadFyTree gets a null list. With no
                        // selection, CsTable is used instead.
                        if (x41LPo9gWcy.SelectedNode != null)
                        {
                            FyTable fyTableTmp = GetFyTableByName(gcCatalogTmp, x41LPo9gWcy.SelectedNode.Name);
                            fyListTmp = (fyTableTmp == null) ? null : fyTableTmp.FyList;
                        }
                        else
                        {
                            fyListTmp = gcCatalogTmp.FyTables.CsTable.ToFyList();
                        }
                        LoadFyTree(D1sL0GlfeJu, fyListTmp, strAlertKeys, strAlertWhere);
                        break;
                    }
                case 5:
                    {
                        // Hides Panel1 and loads nothing, so the tree stays empty for this tab.
                        Kb4LuBXJvlC.Panel1.Visible = false;
                        break;
                    }
                case 6:
                    {
                        ShowFyListColumns();
                        FyList fyListTmp = gcCatalogTmp.FyTables.QtTable.ToFyList();
                        LoadFyTree(D1sL0GlfeJu, fyListTmp, strAlertKeys, strAlertWhere);
                        break;
                    }
            }
            // Runs for every index, including tab 5 and unknown indexes, where the tree is empty.
            D1sL0GlfeJu.ExpandAll();
        }

        private void tabQuota_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadData runs before the branches below. So for tab 4 it reads the selection of
            // x41LPo9gWcy as it was before the first node is selected there.
            LoadData(c0eLuHBOglf.Text, cOqLuW4Ng68.Text);
            int selectedIndex = NbdLukaMDGB.SelectedIndex;
            if (selectedIndex == 0)
            {
                // RoDLn3Yx01v decides which tree btnLoc_Click and btnUpLoc_Click search. Tabs 3–6
                // set PdxLnVgeEhh to XmListType.None.
                this.RoDLn3Yx01v = TxnLuVScT61;
                PdxLnVgeEhh = XmListType.Fbfx;
            }
            else if (selectedIndex == 1)
            {
                this.RoDLn3Yx01v = REgLu9xdmjG;
                PdxLnVgeEhh = XmListType.Cs;
            }
            else if (selectedIndex == 2)
            {
                this.RoDLn3Yx01v = m8xLPFD8EyM;
                PdxLnVgeEhh = XmListType.Lx;
            }
            else if (selectedIndex == 3)
            {
                this.RoDLn3Yx01v = s96LuRla8cN;
                PdxLnVgeEhh = XmListType.None;
            }
            else if (selectedIndex == 4)
            {
                this.RoDLn3Yx01v = YidL0ZjcL7j;
                PdxLnVgeEhh = XmListType.None;
                x41LPo9gWcy.ExpandAll();
                x41LPo9gWcy.SelectedNode = x41LPo9gWcy.Nodes[0];
            }
            else if (selectedIndex == 5)
            {
                this.RoDLn3Yx01v = a5WLuFaVqJR;
                PdxLnVgeEhh = XmListType.None;
            }
            else if (selectedIndex == 6)
            {
                this.RoDLn3Yx01v = gaiL0LM6MoN;
                PdxLnVgeEhh = XmListType.None;
            }
        }

        private void chkJz_CheckedChanged(object sender, EventArgs e)
        {
            // The caption is updated before the reload, so both reflect the new checkbox state.
            SetCaption(U9QLu36Vr6H.Checked);
            LoadData(c0eLuHBOglf.Text, cOqLuW4Ng68.Text);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData(c0eLuHBOglf.Text, cOqLuW4Ng68.Text);
        }

        /// <summary>
        /// Does the same reload as btnSearch_Click, using the current filter texts.
        /// </summary>
        private void btnHy_Click(object sender, EventArgs e)
        {
            LoadData(c0eLuHBOglf.Text, cOqLuW4Ng68.Text);
        }

        /// <summary>
        /// 定位
        /// </summary>
        private void btnLoc_Click(object sender, EventArgs e)
        {
            // Searches forward from the focused node without wrapping. Example: with visible order
            // A (focused), B, C, where only C is checked, C gets focus. If no checked node
            // follows, the message is shown.
            var arrNode = GetSelectNode();
            var selNodeTmp = FindNextCheckedNode(this.RoDLn3Yx01v.FocusedNode, arrNode);
            if (selNodeTmp != null)
            {
                this.RoDLn3Yx01v.SetFocusedNode(selNodeTmp);
                return;
            }
            MessageBox.Show("未找到匹配的数据");
        }

        private TreeListNode FindNextCheckedNode(TreeListNode node, TreeListNode[] checkedNodes)
        {
            if (node == null)
                return null;

            // The starting node itself is never tested, so focus always moves to a different node.
            var selNodeTmp = node.NextVisibleNode;
            if (selNodeTmp == null)
                return null;

            // Contains scans the whole array for each step, so the cost grows with visible nodes
            // times checked nodes.
            if (checkedNodes.Contains(selNodeTmp))
                return selNodeTmp;
            // Each skipped visible node adds one recursion level.
            return FindNextCheckedNode(selNodeTmp, checkedNodes);
        }

        /// <summary>
        /// 选中的行节点数组
        /// </summary>
        private TreeListNode[] GetSelectNode()
        {
            // Collected again on each click, so checks changed since the last search are included.
            return RoDLn3Yx01v.FindNodes(p => p.CheckState == CheckState.Checked);
        }

        /// <summary>
        /// 定位编辑行
        /// </summary>
        private TreeListNode FindPrevCheckedNode(TreeListNode node, TreeListNode[] checkedNodes)
        {
            // The backward mirror of FindNextCheckedNode. It returns null at the first visible
            // node or when there is no focused node.
            if (node == null)
                return null;

            var selNodeTmp = node.PrevVisibleNode;
            if (selNodeTmp == null)
                return null;

            if (checkedNodes.Contains(selNodeTmp))
                return selNodeTmp;
            return FindPrevCheckedNode(selNodeTmp, checkedNodes);
        }

        private void btnUpLoc_Click(object sender, EventArgs e)
        {
            var arrNode = GetSelectNode();
            // It starts from the current focus, so repeated clicks step through the checked nodes
            // upward one at a time.
            var selNodeTmp = FindPrevCheckedNode(this.RoDLn3Yx01v.FocusedNode, arrNode);
            if (selNodeTmp == null)
            {
                MessageBox.Show("未找到匹配的数据", "提示");
                return;
            }
            this.RoDLn3Yx01v.SetFocusedNode(selNodeTmp);
        }
    }
}
