/*
 * Keeps a price-adjustment tree consistent when a row's check box is edited. The edited catalog
 * stores its new selection, and an unchecked row falls back to its BeforePrice. Each ancestor is
 * then recomputed from its children until one is unchanged or has no catalog tag. Dispose releases
 * the designer component container.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 指定造价调整窗体 : Form
    {
        private void treeListDataChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            TreeListNode node = this.treeList2.FocusedNode;
            AdjustPriceCatalog data = node != null ? node.Tag as AdjustPriceCatalog : null;
            if (data == null) return;
            // Computed before TzSelect is overwritten, so only a change from checked to unchecked
            // restores the price below.
            bool unchecking = data.TzSelect && !Convert.ToBoolean(e.NewValue);
            data.TzSelect = Convert.ToBoolean(e.NewValue);
            int focusedId = this.treeList2.FocusedNode.Id;
            this.treeList2.SetFocusedNode(this.treeList2.FindNodeByID(1));
            this.treeList2.SetFocusedNode(this.treeList2.FindNodeByID(focusedId));
            SetCheckBox(node, data.TzSelect);
            TreeListNode parent = node.ParentNode;
            if (unchecking)
            {
                // This happens before the ancestor loop so that the parent sums include the
                // restored price.
                data.TargetPrice = data.BeforePrice;
            }
            while (parent != null)
            {
                AdjustPriceCatalog item = parent.Tag as AdjustPriceCatalog;
                if (item == null) return;
                bool wasChecked = item.TzSelect;
                double oldValue = item.TargetPrice;
                // count includes children without a catalog tag, so any such child keeps the
                // parent unchecked.
                int count = 0;
                int checkedCount = 0;
                double sum = 0d;
                foreach (TreeListNode child in parent.Nodes)
                {
                    AdjustPriceCatalog childData = child.Tag as AdjustPriceCatalog;
                    if (childData != null)
                    {
                        sum += childData.TargetPrice;
                        if (childData.TzSelect) checkedCount++;
                    }
                    count++;
                }
                // A parent is checked only if it has checked children and all of its children are
                // checked; 3 of 3 gives true, 2 of 3 gives false.
                if (checkedCount != 0 && count == checkedCount)
                {
                    item.TzSelect = true;
                }
                else
                {
                    item.TzSelect = false;
                }
                // For example, children at 10.004 and 5 with Digits of 2 give 15.00.
                item.TargetPrice = Math.Round(sum, Digits);
                // Higher ancestors depend only on this node's values, so an unchanged node ends
                // the walk.
                if (wasChecked == item.TzSelect && oldValue.Equals(item.TargetPrice)) return;
                this.treeList2.RefreshNode(parent);
                parent = parent.ParentNode;
            }
        }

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
