using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Rows;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.BillQuantity
{
    /// <summary>
    /// 工程量清单窗体
    /// </summary>
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        /// <summary>
        /// 根据当前清单行的状态设置删除线字体
        /// </summary>
#if SECOND_COPY
        private void RefreshStrikeoutState(object sender, EventArgs e)
        {
            if (this.tlItems.FocusedNode == null) return;

            XmItem item = this.tlItems.FocusedNode.Tag as XmItem;
            if (item == null) return;

            if (this.tlItems.FocusedColumn.FieldName == NameConvention.AMOUNT)
            {
                // In the amount column, a locked, deleted or invalid row is drawn struck out and
                // any other row is drawn regular. A new Font is built each time, based on the
                // tree's row font.
                if (item.IsLocked || item.IsDeleted || item.IsInvalid)
                    this.tlItems.ActiveEditor.Font = new Font(this.tlItems.Appearance.Row.Font, FontStyle.Strikeout);
                else
                    this.tlItems.ActiveEditor.Font = new Font(this.tlItems.Appearance.Row.Font, FontStyle.Regular);
            }

            // Deleted and invalid rows get a strikeout in every column, so this check replaces
            // whatever font the amount branch above chose. Locked rows are struck out only in the
            // amount column.
            if (item.IsDeleted || item.IsInvalid)
                this.tlItems.ActiveEditor.Font = new Font(this.tlItems.Appearance.Row.Font, FontStyle.Strikeout);
        }
#endif

        /// <summary>
        /// 重新计算清单
        /// </summary>
        private void ApplyBillChanges(object sender, EventArgs e)
        {
            // The 合价取费 mode asks for its own confirmation. Every other mode shows the mode name.
            // Cancelling either prompt leaves the bill unchanged.
            if (this.ModeComboBox.Text == "合价取费")
            {
                if (!RaldaZa.Framework.Common.SysUtils.CxMsgYes("全专业总造价文件必须是每个专业的架构相同才可进行汇总！", "消息", MessageBoxDefaultButton.Button1))
                    return;
            }
            else if (!RaldaZa.Framework.Common.SysUtils.CxMsgYes(string.Format("当前取费模式:[{0}]", this.ModeComboBox.Text), "消息", MessageBoxDefaultButton.Button1))
                return;

            // The monitor collects mementos while the lists refresh. They are handed to the runner
            // only when at least one was made, and the monitor is disposed even if the refresh
            // throws.
            IGenAndSetMementoMonitor mementos = new GenAndSetMementoMonitor();
            try
            {
                if (this.ActiveCatalog is Dwgc)
                    this.ActiveCatalog.ForEachXmLists(ReloadWithSelectedMode, XmListType, true);
                else
                    ReloadWithSelectedMode(this.XmList);

                if (mementos.Count > 0)
                {
                    this.Workspace.Runer.PerformAction(h => mementos, false);
                }
            }
            finally
            {
                if (mementos != null)
                    mementos.Dispose();
            }

            // The catalog is recalculated and the nodes are redrawn only after the refresh and the
            // memento hand-off are done, so the totals reflect the refreshed lists.
            this.CalcActiveCatalog(false);
            this.RefreshNodes();
        }

        private string GetXmItemText(TreeListNode node)
        {
            var text = "";
            if (node == null) return text;

            var row = node.Tag as XmItem;
            var gc = node.Tag as GcCatalog;
            if (row != null)
            {
                text += row.Code;
                // A sub item appends its own 1-based index to the code. Otherwise, when
                // ShowParentIndex is on, the code is replaced by "parent.index", for example
                // "2.3". That case reads row.Parent, so a non-sub row must have a parent.
                if (row.IsSubItem)
                    text += (row.RowIndex + 1);
                else if (BillQuantityViewOptions.Current.ShowParentIndex)
                    text = string.Format("{0}.{1}", row.Parent.RowIndex + 1, row.RowIndex + 1);

                // The audit type adds a prefix to the code built above. Any other ShType leaves
                // the text as it is.
                switch (row.Type)
                {
                    case ShType.Add:
                        text = "添加" + text;
                        break;
                    case ShType.Delete:
                        text = "删除" + text;
                        break;
                    case ShType.Change:
                        text = "已修改" + text;
                        break;
                }
            }
            else if (gc is ZFxgc)
            {
                // An FxType other than 1, 2 or 3 leaves the text empty.
                switch ((gc as ZFxgc).FxType)
                {
                    case 1:
                        text = "人工分析";
                        break;
                    case 2:
                        text = "材料分析";
                        break;
                    case 3:
                        text = "机械分析";
                        break;
                }
            }
            else if (gc is Fxgc)
                text = "分析" + (gc.RowIndex + 1);

            return text;
        }

#if SECOND_COPY
        private void DrawFooterCell(object sender, DevExpress.XtraTreeList.CustomDrawFooterCellEventArgs e)
        {
            if (this.XmList == null) return;

            // Only these four footer columns are custom drawn. All other columns keep the default
            // drawing.
            if (e.Column.FieldName != NameConvention.CALCTEXT
                && e.Column.FieldName != NameConvention.QDJE
                && e.Column.FieldName != NameConvention.QDZJF
                && e.Column.FieldName != NameConvention.QDHJ)
                return;

            string text = "";
            StringFormat format = e.Appearance.GetStringFormat();

            if (e.Column.FieldName == NameConvention.CALCTEXT)
            {
                int rows = this.tlItems.AllNodesCount;
                if (this.Workspace.IsFiltered)
                {
                    // The hidden count is the total row count minus the visible count.
                    int hiddenRows = rows - this.tlItems.VisibleCount;
                    text = string.Format("共 {0} 条，隐藏 {1} 条", rows, hiddenRows);
                }
                else
                    text = string.Format("共 {0} 条", rows);
                format.Alignment = StringAlignment.Near;
            }
            else if (e.Column.FieldName == NameConvention.QDJE)
            {
                double value = 0;
                // A Dwgc on the Fbfx list type, or a Fxgc that has lists, sums every list of the
                // catalog. Any other case sums only the current XmList.
                if (this.ActiveCatalog is Dwgc && this.XmListType == XmListType.Fbfx)
                    value = (this.ActiveCatalog.XmLists as IEnumerable<Element>).SumJe();
                else if (this.ActiveCatalog is Fxgc && this.ActiveCatalog.XmLists.Count > 0)
                    value = (this.ActiveCatalog.XmLists as IEnumerable<Element>).SumJe();
                else
                    value = this.XmList.SumJe();

                text = value.ToString();
                format.Alignment = StringAlignment.Far;
            }
            else if (e.Column.FieldName == NameConvention.QDZJF)
            {
                double value = this.XmList.SumJeGl();
                text = value.ToString();
                format.Alignment = StringAlignment.Far;
            }
            else if (e.Column.FieldName == NameConvention.QDHJ)
            {
                // This is the total amount less the SumJeGl part, rounded to two places. For
                // example, 1000.456 - 200.1 gives 800.36.
                double value = Math.Round(this.XmList.SumJe() - this.XmList.SumJeGl(), 2);
                text = value.ToString();
                format.Alignment = StringAlignment.Far;
            }

            // The text is inset by 2 pixels on each side so it does not touch the flat border.
            // Setting Handled stops the default footer text from being drawn over it.
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Flat);

            Rectangle r = e.Bounds;
            r.Inflate(-2, 0);

            e.Cache.Paint.DrawString(e.Cache, text, e.Appearance.Font, Brushes.Black, r, format);
            e.Handled = true;
        }
#endif

        private void OnPopupClosed(object sender, ClosedEventArgs e)
        {
            // The value chosen in the popup is posted as soon as the popup closes, without waiting
            // for focus to leave the cell.
            this.tlItems.PostEditor();
        }

#if SECOND_COPY
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            XmItem xmItem = this.tlItems.FocusedNode?.Tag as XmItem;
            if (xmItem == null || checkEdit == null)
                return;

            // When checked, the attribute is set to the item's own ZjfewlBase. When unchecked, it
            // is set to zero.
            if (checkEdit.Checked)
            {
                xmItem.SetZjfewlBasAttribute(xmItem.ZjfewlBase);
            }
            else
            {
                xmItem.SetZjfewlBasAttribute(0d);
            }
        }
#endif

        public void OnFocusedNodeChanged()
        {
            // The focus change is forwarded first, even when no node is focused. Only an XmItem
            // node is then marked active.
            this.OnFocusedNodeChanged2(this.tlItems, null, this.tlItems.FocusedNode);
            if (this.tlItems.FocusedNode == null) return;

            XmItem item = this.tlItems.FocusedNode.Tag as XmItem;
            if (item != null)
                item.IsActive = true;
        }
    }
}
