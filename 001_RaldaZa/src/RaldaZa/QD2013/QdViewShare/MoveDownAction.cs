/*
 * Moves the focused work-feature node one place down among its siblings. It moves the item in the
 * model through the workspace runner, moves the tree node to match, and then refreshes the view.
 * Outside batch calls it first checks a config flag and the frozen-document state, and it stops
 * with a message if either one blocks the move.
 */
namespace RaldaZa.QD2013.QdViewShare
{
    using RaldaZa.Framework.Common;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.UIControl;
    using DevExpress.XtraTreeList.Nodes;

    [Cmd("工作特征.下移")]
    public class MoveDownAction : WorkFeaturesViewAction
    {
        public MoveDownAction(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Batch calls skip both guard checks, so no message boxes appear while they run.
            if (!this.View.IsBatchCall)
            {
                if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("targeting_adjustWorkFeature"))
                {
                    SysUtils.ShowCxMsg("请先开启工作特征调整开关！", "开关操作");
                    return null;
                }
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

            // Stops when the node is already last among its siblings. For example, with three
            // siblings the last index is 2, which equals 3 - 1.
            if (operatingTreeList.GetNodeIndex(treeListNode) == operatingTreeList.ObtainSiblingNodesCount(treeListNode) - 1)
            {
                return null;
            }

            // The model item is moved first with offset -1. The tree node is then moved to the
            // next sibling slot, so the displayed order follows the model before the refresh.
            workspace.Runer.PerformElementMoveTo(xmtzItem, -1);
            operatingTreeList.MoveNodeTo(treeListNode, SiblingNodeMoveMode.snmmNext);
            workspace.RefreshView(true);
            // Every path returns null, so this action never produces a history memento.
            return null;
        }
    }
}
