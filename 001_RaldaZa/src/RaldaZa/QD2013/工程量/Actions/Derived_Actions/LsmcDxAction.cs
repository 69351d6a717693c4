/*
 * Adds bill items picked in a navigation dialog to the working list and the tree list, as one
 * undoable group. PerformAction shows the dialog and goes on only if it returns OK and
 * GetSelectObj finds a selection. In Insert call mode with a selected node, each picked item goes
 * in after the selected item; otherwise each is appended at the end. Every item then has its child
 * items reset, gets an Add memento, and gets a tree node, with FreshExpendNode building the child
 * nodes recursively. Tree changes run between BeginUnboundLoad and EndUnboundLoad, and once the
 * try block is entered, recalculation and refocusing run in the finally block.
 */
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.BaseNavigation;
    using RaldaZa.QD2013.BillQuantity;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [Cmd("工程量.批量调用")]
    public class 批量调用 : FbfxViewAction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 批量调用(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The tree list must be checked before OperatingTreeList is used below.
            this.CheckTreeList();
            List<IMemento> mementos = new List<IMemento>();
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode expandNode = null;
            try
            {
                using (NewBillRationNavigationFrm frm = new NewBillRationNavigationFrm(null) { WorkSpace = workspace })
                {
                    frm.Init();
                    XmItem item2;
                    TreeListNode node2;
                    XmList list;
                    if ((frm.ShowDialog() == DialogResult.OK) && this.GetSelectObj(out node2, out list, out item2))
                    {
                        int index;
                        // Insert mode needs a selected node; without one, the items are appended
                        // as in the else branch.
                        if ((frm.CallModel == CallModel.Insert) && !ReferenceEquals(node2, null))
                        {
                            // When the selected item IsDex, both the item and the node step up to
                            // their parents, so the new items go after that parent rather than
                            // among its children.
                            if (item2.IsDex())
                            {
                                item2 = (XmItem) item2.GetParent();
                                node2 = node2.ParentNode;
                            }
                            // The index is pre-incremented on each insert, so the items keep the
                            // dialog's order after the selection: with the selected item at 3,
                            // three items land at 4, 5 and 6.
                            index = item2.IndexInList();
                            expandNode = node2;
                            foreach (XmItem item3 in frm.XmList)
                            {
                                base.XmList.Insert(++index, item3);
                                foreach (XmItem item4 in item3.XmItems)
                                {
                                    item4.ResetQfLb();
                                    workspace.Document.GetHelpers().CljgHelper.ApplyLastestCljg(item4);
                                }
                                item3.SetCalcState(false);
                                item3.NewQdXh();
                                mementos.Add(item3.GenerateMemento(MementoKind.Add, new string[0]));
                                // expandNode is reassigned each time, so each new node is inserted
                                // after the previous new one and matches the list order.
                                expandNode = OperatingTreeList.InsertObject(expandNode, item3, InsertNodePosition.inpAfter);
                                if (expandNode != null)
                                {
                                    this.FreshExpendNode(OperatingTreeList, expandNode, item3);
                                    expandNode.ExpandAll();
                                }
                            }
                        }
                        else
                        {
                            foreach (XmItem item5 in frm.XmList)
                            {
                                base.XmList.Add(item5);
                                foreach (XmItem item6 in item5.XmItems)
                                {
                                    item6.ResetQfLb();
                                    workspace.Document.GetHelpers().CljgHelper.ApplyLastestCljg(item6);
                                }
                                item5.SetCalcState(false);
                                item5.NewQdXh();
                                mementos.Add(item5.GenerateMemento(MementoKind.Add, new string[0]));
                                // A null parent makes each item a top-level node at the end of the
                                // tree.
                                expandNode = OperatingTreeList.AppendObjectPlus(null, item5);
                                if (expandNode != null)
                                {
                                    this.FreshExpendNode(OperatingTreeList, expandNode, item5);
                                    expandNode.ExpandAll();
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // These calls run even if the dialog or the insert throws; EndUnboundLoad pairs
                // with the BeginUnboundLoad above, and expandNode may still be null here.
                workspace.Calcer.CalcActiveCatalog(false);
                OperatingTreeList.EndUnboundLoad();
                this.FocuseThisNode(expandNode);
                this.FocuseThisList();
            }
            // With no memento, nothing was added, so no empty history entry is returned.
            if (mementos.Count <= 0)
            {
                return null;
            }
            return new ElementHistoryMementoGroup(ResourceStrings.ResourceStrings.BVFctyIUC6u(530188), mementos);
        }

        /// <summary>
        /// Depth-first: ReSetOwner runs on the item before its children get nodes, and recursion
        /// goes on only below children whose node AppendObject returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FreshExpendNode(cxTreeList treeList, TreeListNode parentNode, XmItem item)
        {
            item.ReSetOwner();
            foreach (XmItem child in item.XmItems)
            {
                TreeListNode childNode = treeList.AppendObject(parentNode, child);
                if (childNode != null)
                {
                    this.FreshExpendNode(treeList, childNode, child);
                }
            }
        }
    }
}
