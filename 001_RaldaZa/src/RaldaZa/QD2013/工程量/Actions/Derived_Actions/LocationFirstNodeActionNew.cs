/*
 * Moves focus to the first item row of the operating tree. FirstNode walks the top-level nodes
 * depth-first and keeps the earliest node whose Tag is an XmItem, descending only into GcCatalog
 * nodes that have children. PerformAction hands that node, or null, to FocuseThisNode and returns
 * null as its memento.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    //定位头节点【分部分项行位置】
    [Actions.Cmd("工程量.定位头节点")]
    public class LocationFirstNodeActionNew : NewFbfxViewAction
    {
        public LocationFirstNodeActionNew(BillQuantityForm billQuantityForm)
          : base(billQuantityForm)
        {
        }
        public override IHistoryMemento
          PerformAction(IDocumentWorkspace workspace)
        {
            this.CheckTreeList();
            DevExpress.XtraTreeList.Nodes.TreeListNode node = this.FirstNode(this.OperatingTreeList.Nodes);

            this.FocuseThisNode(node);
            return null;
        }
        private DevExpress.XtraTreeList.Nodes.TreeListNode FirstNode(
            DevExpress.XtraTreeList.Nodes.TreeListNodes ns)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
            // An empty top level returns null at once, and so does a tree with no XmItem reachable
            // through GcCatalog nodes.
            if (ns.Count == 0) return null;
            // Counts matches. A break only leaves the current foreach, so the check at the top of
            // each loop is what stops the enclosing recursion levels once a match is found.
            int tag = 0;
            Action<DevExpress.XtraTreeList.Nodes.TreeListNodes> action =
                null;
            // Example: roots [GcCatalog A (GcCatalog B with no children, XmItem x1), XmItem x2]. A
            // recurses, B is skipped, x1 is stored and tag becomes 1, and back at the root x2 hits
            // the tag check, so x1 is returned.
            action = (a) =>
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in a)
                {
                    if (tag > 0) break;
                    if (item.Tag is XmItem)
                    {
                        node = item;
                        tag++;
                        break;
                    }
                    else if (item.Tag is Model.GcCatalog)
                    {
                        if (item.HasChildren)
                        {
                            // Children of XmItem nodes and of nodes with any other Tag are never
                            // visited.
                            action(item.Nodes);
                        }
                        
                    }
                }
            };
            action(ns);
            return node;
        }
    }
}
