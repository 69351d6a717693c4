/*
 * Moves focus to the last item row of the operating tree. LastNode visits every node in pre-order,
 * descending only into GcCatalog nodes with children, and overwrites its result at each XmItem, so
 * the last one in display order wins. PerformAction passes that node, or null, to FocuseThisNode.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using System;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    //定位尾节点【分部分项行位置】
    [Actions.Cmd("工程量.定位尾节点")]
    public class LocationLastNodeActionNew : NewFbfxViewAction
    {
        public LocationLastNodeActionNew(BillQuantityForm billQuantityForm)
          : base(billQuantityForm)
        {
        }
        public override IHistoryMemento
          PerformAction(IDocumentWorkspace workspace)
        {
            this.CheckTreeList();
            DevExpress.XtraTreeList.Nodes.TreeListNode node = this.LastNode(this.OperatingTreeList.Nodes);
            this.FocuseThisNode(node);
            return null;
        }
        private DevExpress.XtraTreeList.Nodes.TreeListNode LastNode(
            DevExpress.XtraTreeList.Nodes.TreeListNodes ns)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
            // With no top-level nodes, null is returned without walking.
            if (ns.Count == 0) return null;
            Action<DevExpress.XtraTreeList.Nodes.TreeListNodes> action
                = null;
            // Example: roots [XmItem a, GcCatalog C (XmItem c1, XmItem c2), GcCatalog D with no
            // children]. node becomes a, then c1, then c2, D adds nothing, and c2 is returned.
            action = (a) =>
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode b in
                    a)
                {
                    if (b.Tag is RaldaZa.QD2013.Model.XmItem)
                    {
                        node = b;
                        // continue skips the catalog test, so nodes beneath an XmItem are never
                        // searched.
                        continue;
                    }
                    if (b.Tag is RaldaZa.QD2013.Model.GcCatalog && this.IsHaveSubItem(b))
                    {
                        action(b.Nodes);
                    }

                }
            };
            action(ns);
            return node;
        }
        private bool IsHaveSubItem(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            return node.HasChildren;
        }
    }
}
