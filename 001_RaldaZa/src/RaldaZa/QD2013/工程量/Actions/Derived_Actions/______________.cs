/*
 * Runs the command "工程量.增加分部小计不合计工程量". It builds an Fbxj item named by SubTotalItemDefaultName and
 * never touches IsIncludeGcl, unlike the sibling command. The item is inserted into the tree and
 * list together, reported to the workspace runner, and followed by a catalog recalculation. Focus
 * moves to the new node after the unbound-load batch ends.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.UIControl;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.增加分部小计不合计工程量")]
    public class 增加分部小计不合计工程量 : 增加分部小计
    {
        public 增加分部小计不合计工程量(BillQuantityForm billQuantityForm) : base(billQuantityForm)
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
                // When GetSelectTopObj returns false, nothing is created, nothing is recalculated
                // and the focus stays unchanged.
                if (this.GetSelectTopObj(out node, out list, out currentNode))
                {
                    XmItem SubTotalListItem = new XmItem
                    {
                        MC = SubTotalItemDefaultName,
                        XmType = XmElementType.Fbxj
                    };
                    // With no current item, the subtotal is appended at the tree root and at the
                    // list end. Otherwise it goes after the selected node and at
                    // currentNode.IndexInList() + 1. For example, index 0 becomes position 1,
                    // directly after it.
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
                    // The calc state is set before the runner is told about the item. The active
                    // catalog is recalculated last, once the list already contains the subtotal.
                    SubTotalListItem.SetCalcState(false);
                    workspace.Runer.PerformElementAdd(SubTotalListItem);
                    View.CalcActiveCatalog(false);
                }
            }
            finally
            {
                this.OperatingTreeList.EndUnboundLoad();

                if (focusNode != null)
                {
                    this.FocuseThisNode(focusNode);
                    this.FocuseThisList();
                }
            }

            // Null is returned on every path, so no history memento comes from this action.
            return null;
        }
    }



}
