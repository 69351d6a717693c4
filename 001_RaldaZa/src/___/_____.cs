/*
 * Shows the form's day-work items (JrgItems) in a tree list and keeps that tree, its band layout
 * and its editing behaviour in step with the items. RefreshData rebuilds the tree in one of two
 * ways, depending on UseBandSheet, then picks captions and band visibility by document kind.
 * RefreshView and ReFrRefreshTreeList choose between a full rebuild and a repaint;
 * ReFrRefreshTreeList recalculates the active catalog first. Event handlers move the editor across
 * columns on Enter, style deleted or reviewed rows, and supply a combo box, filled by LoadDwItems,
 * for the 直接费 column.
 */
namespace 计日工
{
    using RaldaZa.Framework.Core;
    using RaldaZa.QD2013.BaseForm;
    using RaldaZa.QD2013.BLL;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.验工.项目;
    using RaldaZa.QD2013.QDCommon.Configs;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.UIControl;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class 计日工窗体 : BaseQtFyExpansionView, IBaseJrgFormExpansion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            // Each flag records whether JrgItems already holds an item whose Name equals the
            // description of one of the three contents; the loop below sets them by exact string
            // comparison.
            bool flag = false;
            bool flag2 = false;
            bool flag3 = false;
            if (UseBandSheet)
            {
                foreach (XmItem item in JrgItems)
                {
                    if (item.Name == enFyContent.直接费.ToDescription())
                    {
                        flag = true;
                    }
                    if (item.Name == enFyContent.特殊费用.ToDescription())
                    {
                        flag2 = true;
                    }
                    if (item.Name == enFyContent.暂列金额.ToDescription())
                    {
                        flag3 = true;
                    }
                }
                // Each missing item is appended with one period added to YG and Rate 1, so the
                // list then holds all three names. If only 特殊费用 exists, 直接费 and 暂列金额 are appended;
                // items already present, duplicates included, are left as they are.
                if (!flag)
                {
                    XmItem item2 = JrgItems.Add();
                    item2.YG.Periods.Add();
                    item2.Name = enFyContent.直接费.ToDescription();
                    item2.Rate = 1d;
                }
                if (!flag2)
                {
                    XmItem item3 = JrgItems.Add();
                    item3.YG.Periods.Add();
                    item3.Name = enFyContent.特殊费用.ToDescription();
                    item3.Rate = 1d;
                }
                if (!flag3)
                {
                    XmItem item4 = JrgItems.Add();
                    item4.YG.Periods.Add();
                    item4.Name = enFyContent.暂列金额.ToDescription();
                    item4.Rate = 1d;
                }
                // Binding happens only after the missing items are added, so the bound tree always
                // has a row for each of the three names.
                BandHelper.Band(this.OperatingTreeList, JrgItems, bandRootId, null, true);
            }
            else
            {
                // Here the tree is rebuilt from scratch and JrgItems is not extended: three root
                // nodes carry new Jrg objects named after the contents, and each item goes under
                // the root whose name it matches. Items with any other name get no node.
                this.OperatingTreeList.Nodes.Clear();
                TreeListNode node = this.OperatingTreeList.AddNode(null, new Jrg { Name = enFyContent.直接费.ToDescription() });
                TreeListNode node2 = this.OperatingTreeList.AddNode(null, new Jrg { Name = enFyContent.特殊费用.ToDescription() });
                TreeListNode node3 = this.OperatingTreeList.AddNode(null, new Jrg { Name = enFyContent.暂列金额.ToDescription() });
                foreach (XmItem item5 in JrgItems)
                {
                    if (item5.Name == enFyContent.直接费.ToDescription())
                    {
                        this.OperatingTreeList.AddNode(node, item5);
                    }
                    else if (item5.Name == enFyContent.特殊费用.ToDescription())
                    {
                        this.OperatingTreeList.AddNode(node2, item5);
                    }
                    else if (item5.Name == enFyContent.暂列金额.ToDescription())
                    {
                        this.OperatingTreeList.AddNode(node3, item5);
                    }
                }
            }
            this.OperatingTreeList.Refresh();
            // The early returns make the layouts exclusive, and because IsShenHeDoc is tested
            // first, its layout wins if both checks would hold.
            if (AppSetting.IsShenHeDoc())
            {
                treeListBand4.Caption = enFyContent.直接费合计.ToDescription();
                treeListBand3.Visible = true;
                treeListBand5.Visible = false;
                return;
            }
            if (AppSetting.IsYanGongDoc())
            {
                treeListBand3.Visible = false;
                treeListBand6.Visible = false;
                treeListBand7.Visible = false;
                treeListBand5.Visible = true;
                treeListBand4.Caption = enFyContent.项目.ToDescription();
                treeListBand2.Visible = false;
                return;
            }
            // In other documents only bands 3, 4 and 5 are set here, so treeListBand2, 6 and 7
            // keep whatever visibility they already had.
            treeListBand4.Caption = enFyContent.直接费用.ToDescription();
            treeListBand3.Visible = false;
            treeListBand5.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FocuseThisNode(TreeListNode node)
        {
            // With no tree list the call does nothing.
            if (this.OperatingTreeList != null)
            {
                this.OperatingTreeList.FocusedNode = node;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFyTableType()
        {
            // The table type is the enum member's name as text, not its description.
            return RaldaZa.QD2013.BLL.KeyValue.FyTableType.计日工.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalcActiveCatalog(bool forceCalc = false)
        {
            // Without a workspace nothing is calculated; forceCalc is passed through unchanged.
            if (this.Workspace != null)
            {
                this.Workspace.Calcer.CalcActiveCatalog(forceCalc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshView(bool isOnlyRepaint = false)
        {
            // A repaint only redraws tlJrgDetail; the full path rebuilds nodes and band layout
            // through RefreshData.
            if (isOnlyRepaint)
            {
                this.tlJrgDetail.Refresh();
            }
            else
            {
                RefreshData();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReFrRefreshTreeList()
        {
            if ((this.Workspace != null) && (JrgItems != null))
            {
                // The day-work items are marked for recalculation before the active catalog is
                // calculated, so the catalog totals read fresh list values.
                foreach (XmItem x in JrgItems)
                    x.SetCalced(false, true);
                this.Workspace.Calcer.CalcActiveCatalog(false);
            }
            // This repaint runs even when the workspace or JrgItems is null, so only the redraw
            // happens in that case.
            RefreshView(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TreeList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus only when a node and a column are focused and the tree has nodes;
            // any other key is left to default handling.
            if ((e.KeyCode != Keys.Return) || (this.OperatingTreeList.FocusedNode == null))
            {
                return;
            }
            if (this.OperatingTreeList.FocusedColumn == null)
            {
                return;
            }
            if (this.OperatingTreeList.Nodes.Count > 0)
            {
                MoveToNextColumn(this.OperatingTreeList);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveToNextColumn(cxTreeList treeList)
        {
            // The active editor is closed before focus moves, so the value typed in the current
            // cell is ended there rather than carried to the next column.
            treeList.CloseEditor();
            // Focus steps one visible column to the right and wraps at the end. With four visible
            // columns, VisibleIndex 1 moves to 2, and 3 wraps to 0.
            if (treeList.FocusedColumn.VisibleIndex < (treeList.VisibleColumns.Count - 1))
            {
                treeList.FocusedColumn = treeList.VisibleColumns[this.OperatingTreeList.FocusedColumn.VisibleIndex + 1];
            }
            else
            {
                treeList.FocusedColumn = treeList.VisibleColumns[0];
            }
            if (treeList.FocusedColumn != null)
            {
                treeList.ShowEditor();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Rows without an XmItem tag keep the default appearance.
            XmItem item = e.Node.Tag as XmItem;
            if (item == null)
            {
                return;
            }
            if (item.ShDel)
            {
                // The struck-out font is built from the row font of tlJrgDetail, so only the style
                // differs from normal rows.
                e.Appearance.Font = new Font(this.tlJrgDetail.Appearance.Row.Font, FontStyle.Strikeout);
            }
            // Colour by ShType applies only in IsShenHeDoc documents; other types keep the default
            // fore colour.
            if (!AppSetting.IsShenHeDoc())
            {
                return;
            }
            switch (item.Type)
            {
                case ShType.Add:
                    e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.jsxmJichufeiBianj);
                    break;

                case ShType.Delete:
                    e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.ks);
                    break;

                case ShType.Change:
                    e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.sqrBianj);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DwComboBox_Closed(object sender, ClosedEventArgs e)
        {
            // Posting when the drop-down closes writes the chosen value at once, without waiting
            // for the user to leave the cell.
            this.tlJrgDetail.PostEditor();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // The combo box is used only in the column whose FieldName equals the 直接费 description,
            // and only for XmItem rows.
            if ((e.Column.FieldName == enFyContent.直接费.ToDescription()) && (e.Node.Tag is XmItem))
            {
                e.RepositoryItem = this.repositoryItemComboBox1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDwItems()
        {
            List<string> dwList = DwConfigHelper.DwList;
            // Clearing first keeps repeated calls from duplicating entries; the new items follow
            // DwList's order.
            this.repositoryItemComboBox1.Items.Clear();
            foreach (string str in dwList)
            {
                this.repositoryItemComboBox1.Items.Add(str);
            }
        }
    }
}
