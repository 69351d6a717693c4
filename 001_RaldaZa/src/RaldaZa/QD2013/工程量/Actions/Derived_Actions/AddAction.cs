/*
 * Adds a new item to the list chosen from the current tree selection, shows it under the selected
 * parent node when CheckBandNode accepts it, reports the item to the workspace runner and then
 * focuses the new node.
 */
using RaldaZa.UIControl;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.增加", 1001)]
    public class AddAction : FbfxViewAction
    {
        public AddAction(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            // The add happens inside BeginUnboundLoad, and the finally block ensures
            // EndUnboundLoad runs even if adding throws.
            OperatingTreeList.BeginUnboundLoad();
            // Stays null unless a node was appended, so focusing in finally only happens for a
            // displayed item.
            TreeListNode e = null;
            try
            {
                XmList list;
                TreeListNode node, parentNodePlus;
                XmItem xmItemPlus;
                if (GetSelectObj(out node, out parentNodePlus, out list, out xmItemPlus))
                {
                    XmItem item = list.Add();
                    GetNewXmZJFS(item);
                    if (CheckBandNode(item))
                    {
                        e = (TreeListNode)OperatingTreeList.AppendObjectPlus(parentNodePlus, item);
                    }
                    // The runner is told of the new item even when CheckBandNode rejected it for
                    // display.
                    workspace.Runer.PerformElementAdd(item);
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                if (e != null)
                {
                    FocuseThisNode(e);
                    FocuseThisList();
                }
            }
            // No memento group is built here; the result is always null.
            return null;
        }

    }
}
