/*
 * Adds a subtotal row of type Fbxj, named by SR.小计, at the top level of the tree. The shared base
 * finds the top-level node and item for the current selection. The command then places the new
 * item right after that item in both the tree and the XmList. If there is no such item, the row
 * goes at the end of both. It then marks the row as not calculated, registers the add and
 * recalculates the active catalog.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    public abstract class 增加分部小计New : NewFbfxViewAction
    {
        public 增加分部小计New(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }
        /// <summary>
        /// Returns false only when nothing is selected. A top-level item maps to itself and the
        /// focused node. Any other item maps to its parent and the focused node's parent, one level
        /// up.
        /// </summary>
        public bool GetSelectTopObj(out TreeListNode topNode, out XmList list,out XmItem topXm)
        {
            list = null;
            topNode = null;
            topXm = null;
            if (SelectItem == null)
            {
                return false;
            }
            if (SelectItem.IsTopXm())
            {
                topNode = OperatingTreeList.FocusedNode;
                list = View.XmList as XmList;
                topXm = SelectItem;
            }
            else
            {
                topNode = OperatingTreeList.FocusedNode.ParentNode;
                list = View.XmList as XmList;
                topXm = SelectItem.ParentAs<XmItem>();
            }
            return true;
        }
    }
    [Cmd("工程量.增加分部小计不合计工程量")]
    public class 增加分部小计不合计工程量New : 增加分部小计New
    {
        public 增加分部小计不合计工程量New(BillQuantityForm billQuantityForm): base(billQuantityForm){ }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            TreeListNode curNode = null;
            XmItem item = null;
            CheckTreeList();
            OperatingTreeList.BeginUnboundLoad();
            curNode = null;
            try
            {
                XmList xmlist; TreeListNode node1; XmItem item1;
                if (GetSelectTopObj(out node1, out xmlist, out item1))
                {
                    item = new XmItem();
                    item.MC = SR.小计;
                    item.XmType = XmElementType.Fbxj;
                    // With no top-level item the row goes at the root of the tree and the end of
                    // the list.
                    if (item1 == null)
                    {
                        curNode = (TreeListNode)OperatingTreeList.AppendObjectPlus(null, item);
                        xmlist.Add(item);
                    }
                    else
                    {
                        // The tree and the list use the same position, so they stay in step. For
                        // example, if item1 is at list index 3, the subtotal is placed at index 4.
                        curNode = (TreeListNode)OperatingTreeList.InsertObject(node1, item, InsertNodePosition.inpAfter);
                        xmlist.Insert(item1.IndexInList() + 1, item);
                    }
                    item.SetCalcState(false);
                    workspace.Runer.PerformElementAdd(item);
                    View.CalcActiveCatalog(false);
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                if (curNode != null)
                {
                    FocuseThisNode(curNode);
                    FocuseThisList();
                }
            }
            return null;
        }
    }
}
