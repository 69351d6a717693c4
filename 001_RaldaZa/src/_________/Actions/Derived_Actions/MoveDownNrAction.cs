/*
 * Moves the focused work-content row one place down among its siblings, both in the model and in
 * the tree list. It refuses with a message in new-table mode and for summarized items of a frozen
 * document. It does nothing when there is no focused node carrying a GzNrItem, or when that node
 * is already last. It returns null on every path.
 */
using RaldaZa.UIControl;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.项目;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.HistoryMementos;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容2.下移")]
    public class MoveDownNrAction : WorkContentsViewAction
    {
        /// <summary>
        /// 依据数据编辑文档对象(FormWjView)构建各种与操作实际内容相关的操作对象
        /// <para> 最终构建的操作对象，由系统生成该操作的图标，可供用户调用 </para>
        /// </summary>
        /// <param name="workFeaturesFrm"></param>
        public MoveDownNrAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        /// <summary>
        /// 执行工作内容下移操作
        /// </summary>
        /// <param name="workspace"></param>
        /// <returns></returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            bool 新表格模式 = ((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("新表格模式");

            if (新表格模式)
            {
                SysUtils.ShowCxMsg("新表格模式下不能进行此操作", "该清单已被汇总，不能对工作内容进行此操作！");
                return null;
            }

            // Both conditions must hold: a frozen document only blocks items for which IsQdx is
            // true.
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                //该清单已被汇总，不允许调整此值！
                SysUtils.ShowCxMsg("清单已被汇总", "该清单已被汇总，不能对工作内容进行此操作！");
                return null;
            }

            cxTreeList treelist = View.OperatingNrTreeList;
            TreeListNode node = treelist.FocusedNode;
            if (node == null)
            {
                return null;
            }

            // Nodes whose Tag is not a GzNrItem are ignored, so only content rows can move.
            GzNrItem nr = node.Tag as GzNrItem;
            if (nr == null)
            {
                return null;
            }

            // A node is last when its index equals its sibling count minus one, e.g. index 2 of 3
            // siblings, so there is nothing below it to move past.
            if (treelist.GetNodeIndex(node) == treelist.ObtainSiblingNodesCount(node) - 1)
            {
                //最后一行
                return null;
            }
            else
            {
                //节点下移
                workspace.Runer.PerformElementMoveTo(nr, -1);

                treelist.MoveNodeTo(node, SiblingNodeMoveMode.snmmNext);
                workspace.RefreshView(true);
            }

            return null;
        }

    }
}
