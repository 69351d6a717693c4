/*
 * Moves the focused work-content row up one place among its siblings, first in the document model
 * through the workspace runner and then in the tree list, and refreshes the view. Two
 * configuration and document checks can refuse the move with a message first. Every path returns
 * null, so the move yields no history memento.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Element = RaldaZa.QD2013.Model.Element;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容2.上移")]
    public class MoveUpNrAction : WorkContentsViewAction
    {
        public MoveUpNrAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When the boolean setting em060h is true, the action only shows a message and stops.
            if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("em060h"))
            {
                SysUtils.ShowCxMsg("em06fo", "em08wx");
                return null;
            }
            // The move is refused while the document's FrozenZbQd flag is set and the current item
            // reports IsQdx.
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("em06g3", "em08wx");
                return null;
            }
            cxTreeList nrTreeList = View.OperatingNrTreeList;
            TreeListNode focusedNode = nrTreeList.FocusedNode;
            if (focusedNode == null) return null;
            GzNrItem gznr = focusedNode.Tag as GzNrItem;
            if (gznr == null) return null;
            int num = nrTreeList.GetNodeIndex(focusedNode);
            // Index 0 means the row is already first among its siblings, so there is nothing to
            // move.
            if (num == 0) return null;
            // The model is moved before the tree node so that both orders change together; the
            // meaning of the argument 1 is left to PerformElementMoveTo.
            workspace.Runer.PerformElementMoveTo(gznr, 1);
            nrTreeList.MoveNodeTo(focusedNode, SiblingNodeMoveMode.snmmPrev);
            workspace.RefreshView(true);
            return null;
        }
    }
}
