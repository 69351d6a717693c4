/*
 * Deletes the selected rows of the operating tree list, but only when every node returned by the
 * validation query holds an XmItem and the user confirms. Each selected item records a delete
 * memento and is removed from the model, and then the tree nodes are deleted. Focus moves to a
 * nearby row, and the view is refreshed. Any recorded mementos are returned as one
 * ElementHistoryMementoGroup for undo; otherwise the result is null.
 */
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    using RaldaZa.Framework.Common;
    using RaldaZa.QD2013.BillQuantity;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.Model;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    [Cmd("工程量.删除")]
    public class DelAction : FbfxViewAction
    {
        public DelAction(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            // This check passes true as the first argument to GetSelectedNodes, while the later
            // queries pass false.
            if (!OperatingTreeList.GetSelectedNodes(true, false, false).All<TreeListNode>(delegate (TreeListNode x) {
                return x.Tag is XmItem;
            }))
            {
                SysUtils.ShowCxMsg("要删除的记录不是全部为清单或者项目，请重新选择后再删除!", this.WarningCaption);
                return null;
            }
            if (!SysUtils.CxMsgYes("您确认要删除选择的记录吗？", this.WarningCaption, MessageBoxDefaultButton.Button1))
            {
                return null;
            }
            try
            {
                bool flag = OperatingTreeList.GetSelectedNodes(false, false, false).Any<TreeListNode>(delegate (TreeListNode x) {
                    return ((x.Tag is XmItem) && ((XmItem) x.Tag).IsQdDeZx());
                });
                // The smallest tree index among the selected IsQdDeZx items is taken before
                // anything is deleted, because indices shift afterwards. For example, if the
                // selected rows are at 3 and 5, then num is 3, and later the row that moved up
                // into slot 3 gets focus.
                int num = !flag ? 0 : (from x in OperatingTreeList.GetSelectedNodes(false, false, false)
                    where ((x.Tag is XmItem) && ((XmItem) x.Tag).IsQdDeZx())
                    select x).Min<TreeListNode>(new Func<TreeListNode, int>(this.GetNodeIndex));
                // This query is deferred, so it only runs in the foreach below, while the
                // selection still exists, before DeleteSelectedNodesPlus clears it.
                IEnumerable<XmItem> enumerable = (from selectedNode in OperatingTreeList.GetSelectedNodes(false, false, false)
                    select selectedNode.Tag).OfType<XmItem>();
                GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor();
                try
                {
                    foreach (Element element in enumerable)
                    {
                        // The memento is generated before RemoveThis, so it captures the element's
                        // state from before removal.
                        monitor.Add(element.GenerateMemento(MementoKind.Delete, new string[0]));
                        element.RemoveThis();
                    }
                    OperatingTreeList.DeleteSelectedNodesPlus();
                    // An empty tree leaves no node to focus, so the view is told that the focused
                    // node is null.
                    if (this.OperatingTreeList.GetNodesCountPlus(null) == 0)
                    {
                        this.View.NotifyFocusedNode(null);
                        this.View.AfterFocusedNodeChanged(null);
                    }
                    this.View.CalcActiveCatalog(false);
                    if (flag)
                    {
                        if (num < this.OperatingTreeList.GetNodesCountPlus(null))
                        {
                            this.OperatingTreeList.LocateNode(this.OperatingTreeList.Nodes[num]);
                        }
                        else
                        {
                            this.OperatingTreeList.LocateNode(this.OperatingTreeList.GetLastNodePlus(null));
                        }
                    }
                    if (monitor.Count > 0)
                    {
                        return new ElementHistoryMementoGroup("删除操作", monitor);
                    }
                }
                finally
                {
                    // The monitor is disposed even if a removal throws.
                    if (monitor != null)
                    {
                        monitor.Dispose();
                    }
                }
                return null;
            }
            finally
            {
                // The refresh and refocus run on every path after confirmation, including the
                // memento return.
                this.View.RefreshView(true);
                this.FocuseThisList();
            }
        }

        /// <summary>
        /// Serves as the selector for Min above.
        /// </summary>
        private int GetNodeIndex(TreeListNode node)
        {
            return this.OperatingTreeList.GetNodeIndex(node);
        }
    }
}
