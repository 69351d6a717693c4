using System;
using System.Xml.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Utilities;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 指定造价调整窗体 : Form
    {
        /// <summary>
        /// Handles a tick change on the focused row: pushes the new state to descendants, resets
        /// the row's value when it is unticked, then recomputes each ancestor's tick state and
        /// rounded total.
        /// </summary>
        private void treeListDataChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            TreeListNode node = this.chRLyph9U14.FocusedNode;
            AdjustPriceCatalog data = node != null ? node.Tag as AdjustPriceCatalog : null;
            if (data == null) return;
            bool unchecking = data.选择 && !Convert.ToBoolean(e.NewValue);
            data.选择 = Convert.ToBoolean(e.NewValue);
            int focusedId = this.chRLyph9U14.FocusedNode.Id;
            // Moving focus to node 1 and back makes the tree re-read the row.
            this.chRLyph9U14.SetFocusedNode(this.chRLyph9U14.FindNodeByID(1));
            this.chRLyph9U14.SetFocusedNode(this.chRLyph9U14.FindNodeByID(focusedId));
            SetChildNodesChecked(node, data.选择);
            TreeListNode parent = node.ParentNode;
            if (unchecking)
            {
                data.本次调整值 = data.定额估价;
            }
            while (parent != null)
            {
                AdjustPriceCatalog item = parent.Tag as AdjustPriceCatalog;
                // A parent without catalog data stops the upward walk.
                if (item == null) return;
                bool wasChecked = item.选择;
                double oldValue = item.本次调整值;
                int count = 0;
                int checkedCount = 0;
                double sum = 0d;
                foreach (TreeListNode child in parent.Nodes)
                {
                    AdjustPriceCatalog childData = child.Tag as AdjustPriceCatalog;
                    if (childData != null)
                    {
                        sum += childData.本次调整值;
                        if (childData.选择) checkedCount++;
                    }
                    count++;
                }
                // A parent counts as ticked only when every child is ticked. Children without
                // catalog data still count, so they keep the parent unticked.
                if (checkedCount != 0 && count == checkedCount)
                {
                    item.选择 = true;
                }
                else
                {
                    item.选择 = false;
                }
                item.本次调整值 = Math.Round(sum, Digits);
                // If neither the tick nor the rounded total changed, the ancestors above cannot
                // change either, so the walk stops early.
                if (wasChecked == item.选择 && oldValue.Equals(item.本次调整值)) return;
                this.chRLyph9U14.RefreshNode(parent);
                parent = parent.ParentNode;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (GQHLbbHhCBb != null))
            {
                GQHLbbHhCBb.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
