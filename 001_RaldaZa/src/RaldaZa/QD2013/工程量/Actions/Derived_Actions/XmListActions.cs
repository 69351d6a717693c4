/*
 * Holds two tree-list commands for the bill quantity view. FindTextAction starts the tree list's
 * text search and records no history. InsertAction creates an empty XmItem at the current
 * selection. It adds a tree node only when CheckBandNode accepts the item, then calls GetNewXmZJFS
 * and passes the item to workspace.Runer.PerformElementAdd.
 */
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.BillQuantity;
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;
    using DevExpress.XtraTreeList.Nodes;

    [Cmd("工程量.查找")]
    public class FindTextAction : FbfxViewAction
    {
        public FindTextAction(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            this.CheckTreeList();
            OperatingTreeList.FindText();
            return null;
        }
    }

    [Cmd("工程量.插入", 0x3ec)]
    public class InsertAction : FbfxViewAction
    {
        public InsertAction(BillQuantityForm view) : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            this.CheckTreeList();
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode expandNode = null;
            try
            {
                TreeListNode node2;
                TreeListNode parentNode;
                XmItem item2;
                XmList list;
                if (this.GetSelectObj(out node2, out parentNode, out list, out item2))
                {
                    XmItem newItem = new XmItem();
                    // With a selected node, inserting at item2's own index pushes item2 down one
                    // place, so the new item comes before it, matching inpBefore in the tree.
                    if (node2 != null)
                    {
                        if (this.CheckBandNode(newItem))
                        {
                            expandNode = OperatingTreeList.InsertObject(node2, newItem, InsertNodePosition.inpBefore);
                        }
                        // The list is updated even when CheckBandNode rejects the item, so the
                        // item can exist in the data without a tree node.
                        list.Insert(item2.IndexInList(), newItem);
                    }
                    else
                    {
                        if (this.CheckBandNode(newItem))
                        {
                            expandNode = OperatingTreeList.AppendObjectPlus(parentNode, newItem);
                        }
                        list.Add(newItem);
                    }
                    this.GetNewXmZJFS(newItem);
                    workspace.Runer.PerformElementAdd(newItem);
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                // Focus moves only when a tree node was actually created.
                if (expandNode != null)
                {
                    this.FocuseThisNode(expandNode);
                    this.FocuseThisList();
                }
            }
            // Both this command and FindTextAction return null, so neither builds a history
            // memento here.
            return null;
        }
    }
}
