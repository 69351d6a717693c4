/*
 * Three commands act on the form's tree list of GzNrItem rows: move up, move down and delete. Each
 * one first refuses to run and shows a message when the DebugModel setting is on. It also refuses
 * when the document's FrozenZbQd flag is set and the view's QdItem is a Qdx item. After that, the
 * model change goes through the workspace runner. Only then is the tree list node moved or
 * removed, and the view refreshed. Every PerformAction returns null rather than a history memento.
 */
using System.Collections.Generic;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.QD2013.工作内容.Actions;
using RaldaZa.QD2013.Model;

using RaldaZa.UIControl;
using RaldaZa.Framework.Common;

using RaldaZa.QD2013.QDCommon;

using RaldaZa.QD2013.Model.项目;
using 工作内容;
using 工作内容.Actions;

namespace RaldaZa.QD2013.工作内容.Actions.Derived_Actions
{
    /// <summary>
    /// 上移
    /// </summary>
    [Cmd("工作内容.上移")]
    public class MoveUpAction : GznrViewAction
    {
        public MoveUpAction(GzNrLstForm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }
        
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When the DebugModel setting is true, the command does nothing beyond showing a
            // notice.
            if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("DebugModel"))
            {
                SysUtils.ShowCxMsg("　　功能正在完善中，请待更新升级。　　", "提示");
                return null;
            }

            // Both conditions must hold to block the move. A frozen document with a non-Qdx item
            // still proceeds.
            if ((workspace.Document as Document).FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("　工程项目不能做上移操作。　", "提示");
                return null;
            }

            cxTreeList tl = View.OperatingTreeList as cxTreeList;
            TreeListNode lnode = tl.FocusedNode;
            if (lnode == null) return null;

            GzNrItem 上移工作内容 = tl.FocusedNode.Tag as GzNrItem;
            if (上移工作内容 == null) return null;

            // Index 0 means the node is already the first among its siblings, so there is nothing
            // above it to swap with.
            if (tl.GetNodeIndex(lnode) == 0) return null;

            (workspace.Runer as IRuner).PerformElementMoveTo(上移工作内容, 1);
            // The runner is told first, with direction 1 for up. The node is then moved to the
            // previous sibling position, so the list matches the model without being rebuilt.
            tl.MoveNodeTo(lnode, SiblingNodeMoveMode.snmmPrev);
            (workspace as IBaseDocumentWorkspace).RefreshView(true);

            return null;
        }
    }

    /// <summary>
    /// 下移
    /// </summary>
    [Cmd("工作内容.下移")]
    public class MoveDownAction : GznrViewAction
    {
        public MoveDownAction(GzNrLstForm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("DebugModel"))
            {
                SysUtils.ShowCxMsg("　　功能正在完善中，请待更新升级。　　", "提示");
                return null;
            }

            if ((workspace.Document as Document).FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("　工程项目不能做下移操作。　", "提示");
                return null;
            }

            cxTreeList tl = View.OperatingTreeList as cxTreeList;
            TreeListNode lnode = tl.FocusedNode;
            if (lnode == null) return null;

            GzNrItem 下移工作内容 = tl.FocusedNode.Tag as GzNrItem;
            if (下移工作内容 == null) return null;

            // The last sibling cannot move down. For example, with 4 siblings the last index is 3,
            // so a focused node at index 3 returns here.
            if (
                tl.GetNodeIndex(lnode) ==
                tl.ObtainSiblingNodesCount(lnode) - 1
            ) return null;

            (workspace.Runer as IRuner).PerformElementMoveTo(下移工作内容, -1);
            // This mirrors MoveUpAction, with runner direction -1 and a move to the next sibling
            // position.
            tl.MoveNodeTo(lnode, SiblingNodeMoveMode.snmmNext);
            (workspace as IBaseDocumentWorkspace).RefreshView(true);

            return null;

        }
    }

    /// <summary>
    /// 删除
    /// </summary>
    [Cmd("工作内容.删除")]
    public class DelAction : GznrViewAction
    {
        public DelAction(GzNrLstForm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("DebugModel"))
            {
                SysUtils.ShowCxMsg("　　功能正在完善中，请待更新升级。　　", "提示");
                return null;
            }

            if ((workspace.Document as Document).FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("　工程项目不能做删除操作。　", "提示");
                return null;
            }

            CheckTreeList();

            try
            {
                // The flag is taken before any node is deleted, so it reflects whether anything
                // was selected at the start. The refresh below depends on it.
                bool 返回标志 = this.OperatingTreeList.Selection.Count > 0;

                List<Element> ls = new List<Element>();
                foreach (TreeListNode tln in this.OperatingTreeList.Selection)
                {
                    GzNrItem localItem = tln.Tag as GzNrItem;
                    // A selected node whose Tag is not a GzNrItem is left out of the runner's
                    // delete list. DeleteSelectedNodes still removes it from the tree.
                    if (localItem == null)
                    {
                        continue;
                    }
                    ls.Add(localItem);
                }

                (workspace.Runer as IRuner).PerformElementDelete(ls);

                this.OperatingTreeList.DeleteSelectedNodes();
                if (返回标志) (workspace as IBaseDocumentWorkspace).RefreshView(true);
            }
            finally
            {
                // This sits in finally so focus returns to this list even when the runner or the
                // node deletion throws.
                this.FocuseThisList();
            }

            return null;
        }
    }
}
