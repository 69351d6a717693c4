/*
 * Adds a new item to the list that owns the current selection and shows it in the tree under the
 * matching node. It is registered as command "工程量.增加". When the document's FrozenZbQd flag is set,
 * the add is refused with a message if nothing is selected or if a selected node holds an XmItem
 * whose IsQdx() is true. Tree changes run between BeginUnboundLoad and EndUnboundLoad, and focus
 * moves to the new node only after loading ends.
 */
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.增加", 1001)]
    public class AddActionNew : NewFbfxViewAction
    {
        public AddActionNew(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            TreeListNode curNode = null;
            XmItem item = null;
            CheckTreeList();
            if (Workspace.Document.FrozenZbQd)
            {
                if (!OperatingTreeList.GetSelectedNodes(false, false, false).Any())
                {
                    SysUtils.ShowCxMsg(SR.工程已经冻结处理不能进行相关操作, SR.标题提示);
                    return null;
                }
                // This check is reached only when something is selected, and one matching node is
                // enough to block the add.
                if (OperatingTreeList.GetSelectedNodes(false, false, false).Any(x => x.Tag is XmItem && (x.Tag as XmItem).IsQdx()))
                {
                    SysUtils.ShowCxMsg(SR.工程已经冻结处理不能进行相关操作, SR.标题提示);
                    return null;
                }
            }
            OperatingTreeList.BeginUnboundLoad();
            curNode = null;
            try
            {
                XmList xmlist; TreeListNode node1, node2; XmItem item1;
                if (GetSelectObj(out node1, out node2, out xmlist, out item1))
                {
                    item = xmlist.Add();
                    GetNewXmZJFS(item);
                    // When CheckBandNode is false the item stays in the list and is still passed
                    // to PerformElementAdd, but it gets no tree node, so curNode stays null and
                    // focus does not move.
                    if (CheckBandNode(item))
                    {
                        curNode = (TreeListNode)OperatingTreeList.AppendObjectPlus(node2, item);
                    }
                    workspace.Runer.PerformElementAdd(item);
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
            // No history memento is returned, whether the add succeeds or stops early.
            return null;
        }
    }
}
