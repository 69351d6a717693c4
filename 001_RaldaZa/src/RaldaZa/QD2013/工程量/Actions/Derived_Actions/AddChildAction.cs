/*
 * Runs the command registered as "工程量.增加子项". It asks GetParentObj for a parent node and list, adds
 * a new XmItem to that list and passes it to GetNewXmZJFS. It adds a tree node only when
 * CheckBandNode accepts the item, then reports the item to the workspace runner and focuses the
 * new node.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.UIControl;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.增加子项")]
    public class AddChildAction : FbfxViewAction
    {
        public AddChildAction(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            TreeListNode node = null;

            CheckTreeList();

            // Tree edits are batched between BeginUnboundLoad and EndUnboundLoad. The finally
            // block always ends the batch, even if adding the item throws.
            this.OperatingTreeList.BeginUnboundLoad();

            try
            {
                XmList list;
                TreeListNode parentNode;
                // When GetParentObj returns false, nothing is added and the focus stays as it was.
                if (GetParentObj(out parentNode, out list))
                {
                    XmItem data;
                    data = list.Add();
                    GetNewXmZJFS((XmItem)data);

                    // The item is already in the list and is still reported to the runner even
                    // when CheckBandNode rejects it. In that case node stays null, so nothing gets
                    // focused.
                    if (CheckBandNode(data))
                    {
                        node = OperatingTreeList.AppendObjectPlus(parentNode, data) as TreeListNode;
                    }

                    workspace.Runer.PerformElementAdd(data);
                }
            }
            finally
            {
                this.OperatingTreeList.EndUnboundLoad();
                if (node != null)
                {
                    this.FocuseThisNode(node);
                    this.FocuseThisList();
                }
            }

            // Every path returns null, so this action never yields a history memento.
            return null;
        }
    }
}
