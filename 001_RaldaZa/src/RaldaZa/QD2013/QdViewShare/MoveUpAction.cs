/*
 * Moves the focused work-feature node one place up, mirroring the down move. It calls the runner
 * with offset 1, moves the tree node to the previous sibling slot, and refreshes the view. The
 * same batch-call, config-flag and frozen-document guards run first and stop the action with a
 * message.
 */
namespace RaldaZa.QD2013.QdViewShare
{
    using RaldaZa.Framework.Common;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.UIControl;
    using DevExpress.XtraTreeList.Nodes;

    [Cmd("工作特征.上移")]
    public class MoveUpAction : WorkFeaturesViewAction
    {
        public MoveUpAction(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (!this.View.IsBatchCall)
            {
                if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("targeting_adjustWorkFeature"))
                {
                    SysUtils.ShowCxMsg("请先开启工作特征调整开关！", "开关操作");
                    return null;
                }
                // The move is blocked only when the document is frozen and the current item
                // reports IsQdx. Other items still pass this check.
                if (((Document)workspace.Document).FrozenZbQd && this.View.QdItem.IsQdx())
                {
                    SysUtils.ShowCxMsg("优质工程冻结,系统控制不能进行调整！", "优质工程冻结");
                    return null;
                }
            }

            cxTreeList operatingTreeList = (cxTreeList)this.View.OperatingTreeList;
            TreeListNode treeListNode = operatingTreeList.FocusedNode;
            if (treeListNode == null)
            {
                return null;
            }

            XmTzItem xmtzItem = treeListNode.Tag as XmTzItem;
            if (xmtzItem == null)
            {
                return null;
            }

            // Index 0 means the node is already first among its siblings, so there is nowhere to
            // move it up.
            if (operatingTreeList.GetNodeIndex(treeListNode) == 0)
            {
                return null;
            }

            // Offset 1 here pairs with -1 in the down action. The model and the tree are updated
            // in that order before the refresh.
            workspace.Runer.PerformElementMoveTo(xmtzItem, 1);
            operatingTreeList.MoveNodeTo(treeListNode, SiblingNodeMoveMode.snmmPrev);
            workspace.RefreshView(true);
            return null;
        }
    }
}
