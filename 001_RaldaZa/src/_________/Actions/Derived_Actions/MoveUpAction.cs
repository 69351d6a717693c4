/*
 * Mirrors the move-down action. It moves the focused work-feature row one place up among its
 * siblings, in the workspace model and in the tree control, then refreshes the view. The same
 * config and frozen-document guards show a message and stop first, and every path returns null.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using HwHp17KdMbb9H16exS3;
using RaldaZa.QD2013.Model.项目;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作特征2.上移")]
    public class MoveUpAction : WorkFeaturesViewAction
    {
        public MoveUpAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {

        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (((RaldaZa.QD2013.QDCommon.ConfigRw)AppSetting.ConfigRw).ValueAs<bool>(STR._350782))
            {
                SysUtils.ShowCxMsg(STR._350796, STR._139552);
                return null;
            }

            // The move is blocked only when the document is frozen and the item's IsQdx is also
            // true.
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

            // Index 0 is the first sibling and cannot move higher, so unlike the move-down check
            // this needs no sibling count.
            if (tree.GetNodeIndex(node) == 0)
                return null;

            // Passes 1, the opposite sign to move-down's -1.
            workspace.Runer.PerformElementMoveTo(item, 1);
            tree.MoveNodeTo(node, SiblingNodeMoveMode.snmmPrev);
            workspace.RefreshView(true);

            #endregion

            return null;

        }

    } //end class MoveUpAction
}
