/*
 * Moves the focused work-feature row one place down among its siblings. It moves the row first in
 * the workspace model through Runer.PerformElementMoveTo, then in the tree control, and then
 * refreshes the view. Two guards, a boolean config setting and a frozen document whose item IsQdx,
 * show a message and stop before anything moves. Every path returns null.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.Framework.Common;
using RaldaZa.UIControl;
using HwHp17KdMbb9H16exS3;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.Framework;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作特征2.下移")]
    public class MoveDownAction : WorkFeaturesViewAction
    {
        public MoveDownAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When this config flag is true, the move is refused with a message.
            if (((RaldaZa.QD2013.QDCommon.ConfigRw)AppSetting.ConfigRw).ValueAs<bool>(STR._350782))
            {
                SysUtils.ShowCxMsg(STR._350796, STR._139552);
                return null;
            }

            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg(STR._350854, STR._139552);
                return null;
            }

            #region 工作特征表格

            cxTreeList tree = View.OperatingTzTreeList;
            TreeListNode node = (TreeListNode)tree.FocusedNode;

            if (null == node)
                return null;

            XmTzItem item = tree.FocusedNode.Tag as XmTzItem;

            if (null == item)
                return null;

            // The last sibling cannot go lower: with three siblings, the node at index 2 equals 3
            // - 1, so nothing changes.
            if (tree.GetNodeIndex(node) == tree.ObtainSiblingNodesCount(node) - 1)
                return null;

            // Move-down passes -1 here, the opposite sign to the move-up action; the model and the
            // tree node are each moved one step.
            workspace.Runer.PerformElementMoveTo(item, -1);
            tree.MoveNodeTo(node, SiblingNodeMoveMode.snmmNext);
            workspace.RefreshView(true);

            #endregion

            return null;
        }


    } //end class MoveDownAction
}
