/*
 * Moves the focused work-feature row one place up among its siblings, with the same setting and
 * frozen-document guards as the down action. The model element is moved before the tree node, so
 * the two orders stay in step, and then the view is refreshed. It always returns null, so no
 * history entry is created.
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
    [Cmd("工作特征.上移")]
    public class MoveUpAction : WorkFeaturesViewAction
    {
        public MoveUpAction(WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (RaldaZa.QD2013.QDCommon.AppSetting.ConfigRw.ValueAs<bool>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350782)))
            {
                SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(350796), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return null;
            }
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
            // Index 0 means the node is already first among its siblings, so there is nothing to
            // move.
            if (cxTreeList.GetNodeIndex(focusedNode) == 0)
            {
                return null;
            }
            // An offset of 1 moves the element up, the opposite of the -1 the down action passes.
            workspace.Runer.PerformElementMoveTo(xmTzItem, 1);
            cxTreeList.MoveNodeTo(focusedNode, SiblingNodeMoveMode.snmmPrev);
            workspace.RefreshView(true);
            return null;
        }
    }
}
