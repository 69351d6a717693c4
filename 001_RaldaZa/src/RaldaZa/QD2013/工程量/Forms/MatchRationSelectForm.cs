using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using System.Reflection;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Forms;
using RaldaZa.QD2013.工程量;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class MatchRationSelectForm : Form
    {
        private List<RationData> XmFormDek;//配额界面
        private List<XmItem> XmFormGc;//工程界面  

        public object SelectXm { get; set; }//选中返回的子目

        bool IsPainting = false;

        int columnsWidth = 0;

#if SECOND_COPY
        private System.ComponentModel.IContainer components = null;
#endif
        private DevExpress.XtraEditors.SimpleButton btnSure;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        public RaldaZa.UIControl.cxTreeListPlus tlItems;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
#if SECOND_COPY
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
#if SECOND_COPY
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand13;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand14;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand15;

        public MatchRationSelectForm()
        {
            InitializeComponent();
            tlItems.OnGetNodeValue += TlItems_OnGetNodeValue;
            // Set after InitializeComponent so the first heading drawing sums the final designer
            // column widths.
            IsPainting = true;
        }

        private void TlItems_OnGetNodeValue(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            if (e.Node.Tag is RationData || e.Node.Tag is XmItem)
            {
                // Cell values come from the item's public property whose name matches the column's
                // field name; a column with no such property keeps its default text.
                PropertyInfo property = e.Node.Tag.GetType().GetProperty(e.Column.FieldName);
                if (property == null)
                    return;

                object objvalue = property.GetValue(e.Node.Tag, null);

                // A double amount of exactly zero shows as a blank cell rather than "0"; other
                // types, including other numeric types, are shown as they are.
                if (objvalue is double && (double)objvalue == 0)
                    e.Val = null;
                else
                    e.Val = objvalue;
            }
            else
            {
                string snValue = e.NodeTagAs<string>();
                if (string.IsNullOrEmpty(snValue))
                    return;

                // A heading's text is given only to the first column, so the other cells of a
                // heading row stay empty.
                if (e.Column.AbsoluteIndex != 0)
                    return;

                e.Val = snValue;
            }
        }

        private List<RationData> xmFormDek
        {
            get
            {
                return XmFormDek;
            }

            set
            {
                XmFormDek = value;
            }
        }

        private List<XmItem> xmFormGc
        {
            get
            {
                return XmFormGc;
            }

            set
            {
                XmFormGc = value;
            }
        }

        private int ColumnsWidth
        {
            get
            {
                // The sum is recomputed only when flagged: once after construction and again after
                // any band width change, so painting does not re-add every column per cell.
                if (IsPainting)
                {
                    columnsWidth = 0;
                    foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in tlItems.Columns)
                    {
                        columnsWidth += col.Width;
                    }
                    columnsWidth -= 30;
                    IsPainting = false;
                }
                return columnsWidth;
            }

            set
            {
                columnsWidth = value;
            }
        }

        /// <summary>
        /// 绑定窗体列表
        /// </summary>
        /// <param name="xmFormDek">工程列表</param>
        /// <param name="xmFormGc">工程量列表</param>
        public void Init(List<RationData> xmFormDek, List<XmItem> xmFormGc)
        {
            this.xmFormDek = xmFormDek;
            this.xmFormGc = xmFormGc;
            RefreshTree();
        }

        /// <summary>
        /// 绑定树列表
        /// </summary>
        private void RefreshTree()
        {
            tlItems.Nodes.Clear();
            tlItems.BeginUnboundLoad();
            if (xmFormDek != null && xmFormDek.Count > 0)
            {
                // Each group heading is a top-level node tagged with a string, not an item; the
                // custom cell drawing and the value callback treat any non-item tag as a heading.
                // An empty or missing list adds no heading at all.
                TreeListNode dekNode = tlItems.AppendObjectPlus(null, "");
                foreach (RationData node in xmFormDek)
                {
                    tlItems.AppendObjectPlus(dekNode, node).Expanded = true;
                }
            }
            if (xmFormGc != null && xmFormGc.Count > 0)
            {
                TreeListNode node1 = tlItems.AppendObjectPlus(null, "");
                foreach (XmItem node in xmFormGc)
                {
                    tlItems.AppendObjectPlus(node1, node);
                }
            }
            tlItems.EndUnboundLoad();
            tlItems.ExpandAll();
        }

        /// <summary>
        /// 自定义绘制单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlItems_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Item rows and untagged nodes keep default drawing; only non-empty string headings
            // are painted here as one text strip across the columns.
            if (e.Node.Tag is XmItem || e.Node.Tag is RationData || e.Node.Tag == null)
                return;

            string s = e.Node.Tag.ToString();
            if (string.IsNullOrEmpty(s))
                return;
            int num;
            Rectangle bounds = this.tlItems.ClientRectangle;
            // The strip starts 20 pixels right of the indicator column, e.g. indicator width 15 at
            // client X 0 gives a left edge of 35.
            num = bounds.X + this.tlItems.IndicatorWidth + 20;
            // The fill width is the cached sum of column widths less 30, e.g. columns of 100, 200
            // and 150 give 420.
            e.Cache.FillRectangle(new System.Drawing.SolidBrush(e.Appearance.BackColor), new System.Drawing.RectangleF(num, e.Bounds.Y, this.ColumnsWidth, e.Bounds.Height));
            e.Cache.DrawString(s, this.tlItems.Font, new System.Drawing.SolidBrush(this.tlItems.ForeColor), new System.Drawing.RectangleF(num, e.Bounds.Y, this.tlItems.Width, e.Bounds.Height), new System.Drawing.StringFormat()
            {
                Alignment = System.Drawing.StringAlignment.Near,
                LineAlignment = System.Drawing.StringAlignment.Center
            });
            // Marking the cell handled stops the default drawing from painting the cell text over
            // the heading strip.
            e.Handled = true;
        }

        /// <summary>
        /// 选择子目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlItems_DoubleClick(object sender, EventArgs e)
        {
            if (tlItems.FocusedNode == null)
                return;
            // Only item rows can be chosen; focusing a heading and double-clicking does nothing
            // and the dialog stays open.
            if (tlItems.FocusedNode.Tag is XmItem || tlItems.FocusedNode.Tag is RationData)
            {
                SelectXm = tlItems.FocusedNode.Tag;
                // Setting DialogResult on a modally shown form closes it, returning SelectXm to
                // the caller.
                DialogResult = DialogResult.OK;
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // With no focused node the confirm button does nothing, not even close the form.
            if (tlItems.FocusedNode == null)
                return;
            if (tlItems.FocusedNode.Tag is XmItem || tlItems.FocusedNode.Tag is RationData)
            {
                SelectXm = tlItems.FocusedNode.Tag;
                DialogResult = DialogResult.OK;
            }
            // The form closes even when a heading or nothing selectable is focused; SelectXm then
            // stays unchanged and DialogResult is left as is.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tlItems_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Every cell is read-only; editors are never opened, so double-click only selects.
            e.Cancel = true;
        }

        private void band_WidthChanged(object sender, DevExpress.XtraTreeList.BandEventArgs e)
        {
            // Any band resize flags the heading width for recomputation on the next custom draw.
            IsPainting = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
