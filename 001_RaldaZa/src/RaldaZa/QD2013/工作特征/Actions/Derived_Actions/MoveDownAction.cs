/*
 * Moves the focused work-feature row one place down among its siblings, unless a setting or a
 * frozen document blocks it. The model element is moved through the workspace runner first, then
 * the tree node is moved to match and the view refreshed. It always returns null, so no history
 * memento is recorded.
 */
using RaldaZa.QD2013;
using RaldaZa.Framework.Common;
using RaldaZa.UIControl;
using System.Windows.Forms;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Actions;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("工作特征.下移")]
    public class MoveDownAction : WorkFeaturesViewAction
    {
        public MoveDownAction(WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm) 
        { 
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When this boolean setting is true, the move is refused and a message box is shown
            // instead.
            if (RaldaZa.QD2013.QDCommon.AppSetting.ConfigRw.ValueAs<bool>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350782)))
            {
                SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350796), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return null;
            }
            // The move is also refused when the document is frozen and the current list item
            // reports IsQdx.
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350854), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return null;
            }
            cxTreeList cxTreeList = View.OperatingTreeList;
            TreeListNode focusedNode = cxTreeList.FocusedNode; 
            if (focusedNode == null) return null;
            XmTzItem xmTzItem = focusedNode.Tag as XmTzItem;
            if (xmTzItem == null) return null;
            // An index equal to the sibling count minus one means the node is already last: with 4
            // siblings, index 3 stops here.
            if (cxTreeList.GetNodeIndex(focusedNode) == cxTreeList.ObtainSiblingNodesCount(focusedNode) - 1)
            {
                return null;
            }
            // This action passes -1 here and the up action passes 1, so the sign picks the
            // direction in the model.
            workspace.Runer.PerformElementMoveTo(xmTzItem, -1);
            cxTreeList.MoveNodeTo(focusedNode, SiblingNodeMoveMode.snmmNext);
            workspace.RefreshView(true);
            return null;
        }
    }
}
