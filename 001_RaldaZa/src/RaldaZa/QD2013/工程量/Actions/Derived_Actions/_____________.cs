/*
 * Runs the command "工程量.增加分部小计合计工程量". It builds an Fbxj item named by SubTotalItemDefaultName with
 * IsIncludeGcl set to true, then places it in both the tree and the backing list at matching
 * positions. The new item is reported to the workspace runner and the active catalog is
 * recalculated. All tree changes happen inside one unbound-load batch, and the new node is focused
 * afterward.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.增加分部小计合计工程量")]
    public class 增加分部小计合计工程量 : 增加分部小计
    {
        public 增加分部小计合计工程量(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            TreeListNode focusNode = null;

            CheckTreeList();

            this.OperatingTreeList.BeginUnboundLoad();

            try
            {
                XmList list;
                TreeListNode node;
                XmItem currentNode;
                if (this.GetSelectTopObj(out node, out list, out currentNode))
                {
                    XmItem SubTotalListItem = new XmItem
                    {
                        MC = SubTotalItemDefaultName,
                        XmType = XmElementType.Fbxj
                    };
                    // This flag is the only difference from the sibling command 增加分部小计不合计工程量,
                    // which never sets it.
                    SubTotalListItem.IsIncludeGcl = true;
                    // With no current item, the subtotal goes at the tree root and at the end of
                    // the list. Otherwise it goes right after the selection in both places. For
                    // example, if currentNode sits at list index 2, it is inserted at index 3, so
                    // list order stays in step with tree order.
                    if (currentNode == null)
                    {
                        focusNode = this.OperatingTreeList.AppendObjectPlus(null, SubTotalListItem) as TreeListNode;
                        list.Add(SubTotalListItem);
                    }
                    else
                    {
                        focusNode = this.OperatingTreeList.InsertObject(node, SubTotalListItem, InsertNodePosition.inpAfter) as TreeListNode;
                        list.Insert(currentNode.IndexInList() + 1, SubTotalListItem);
                    }
                    // SetCalcState(false) runs before the runner is notified. The catalog
                    // recalculation comes only after the item is in the list, so the recalculation
                    // can see it.
                    SubTotalListItem.SetCalcState(false);
                    workspace.Runer.PerformElementAdd(SubTotalListItem);
                    View.CalcActiveCatalog(false);
                }
            }
            finally
            {
                // The batch ends before focusing, so focus lands on the new node once the tree has
                // finished loading.
                this.OperatingTreeList.EndUnboundLoad();
                if (focusNode != null)
                {
                    this.FocuseThisNode(focusNode);
                    this.FocuseThisList();
                }
            }
            return null;
        }
    }
}
