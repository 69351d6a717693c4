using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.CommonUI;
using RaldaZa.UIControl;

using RaldaZa.QD2013.Model;
namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    public partial class 局部汇总窗体 : Form
    {
        #region 事件

#if SECOND_COPY // the journal-modeling editors of the other version (its constructors stay out in ______.cs)
        /// <summary>
        /// Runs per cell: the special editor is offered only when every guard passes, otherwise the
        /// tree keeps the column's default editor.
        /// </summary>
        private void tlDJCSF_GetCustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Column == null)
            {
                return;
            }
            string trim = e.Column.FieldName;
            if (string.IsNullOrEmpty(trim)) return;
            // Only columns whose field name begins with "J6" can receive the special editor; a
            // null or empty field name is skipped before the prefix test.
            if (!trim.StartsWith("J6")) return;

            XmItem xmItem = e.Node.Tag as XmItem;
            // Nodes whose Tag is not an XmItem, including a null Tag, keep the default editor.
            if (xmItem == null) return;
            // The global JournalModeling flag must be on, and ucSckXM must accept the item, before
            // the editor is swapped.
            if (!WorkSpace.BasicCalculation.JournalModeling) return;
            if (!BasicCalculation.ucSckXM(xmItem)) return;

            e.RepositoryItem = this.repositoryItemButtonEdit1;
        }
        /// <summary>
        /// Applies the same rules as tlDJCSF_GetCustomNodeCellEdit and hands out the same shared
        /// repository item.
        /// </summary>
        private void tlZjcsf_GetCustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Column == null)
            {
                return;
            }
            string trim = e.Column.FieldName;
            if (string.IsNullOrEmpty(trim)) return;
            if (!trim.StartsWith("J6")) return;

            XmItem xmItem = e.Node.Tag as XmItem;
            if (xmItem == null) return;
            if (!WorkSpace.BasicCalculation.JournalModeling) return;
            if (!BasicCalculation.ucSckXM(xmItem)) return;

            e.RepositoryItem = this.repositoryItemButtonEdit1;
        }
#endif

        /// <summary>
        /// Any mouse-down while a node is focused expands the whole tree, not just the clicked
        /// branch.
        /// </summary>
        private void tlFBFX_MouseDown(object sender, EventArgs e)
        {
            if (tlFbfx.FocusedNode != null)
            {
                this.tlFbfx.ExpandAll();
            }
        }
        private void tlDJCSF_MouseDown(object sender, EventArgs e)
        {
            if (tlDjcsf.FocusedNode != null)
            {
                this.tlDjcsf.ExpandAll();
            }
        }
        private void tlZJCSF_MouseDown(object sender, EventArgs e)
        {
            if (tlZjcsf.FocusedNode != null)
            {
                this.tlZjcsf.ExpandAll();
            }
        }
        private void tlQTXM_MouseDown(object sender, EventArgs e)
        {
            if (tlQtxm.FocusedNode != null)
            {
                this.tlQtxm.ExpandAll();
            }
        }

        private void listZS_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // Clears every selection except the focused item, so the list acts as
                // single-select.
                foreach (ListViewItem li in listView2.Items)
                {
                    if (li == listView2.FocusedItem) continue;
                    li.Selected = false;
                }
                // A selected item gets highlight colours by hand, so it shows as selected even when
                // the list lacks focus; a deselected one gets the list's own colours back.
                e.Item.BackColor = e.IsSelected ? SystemColors.Highlight : listView2.BackColor;
                e.Item.ForeColor = e.IsSelected ? SystemColors.HighlightText : listView2.ForeColor;
                if (listView2.FocusedItem != null)
                {
                    listView2.FocusedItem.Selected = true;
                    ShowPageForItem(listView2.FocusedItem, false);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowException(ex.Message);
            }

        }
        private void listZS_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (listView2.FocusedItem != null)
                {
                    // Resets the colours to black on white while still adding the item to the
                    // selection.
                    listView2.FocusedItem.ForeColor = Color.Black;
                    listView2.FocusedItem.BackColor = Color.White;
                    listView2.SelectedIndices.Add(listView2.FocusedItem.Index);
                }

            }
            catch (Exception ex)
            {
                MsgBox.ShowException(ex.Message);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
