/*
 * Runs the insert command for the work-content tree, using the same guards as the add command. It
 * places a new item before the selected one in both the tree and the backing collection. With no
 * selection, the item is appended at the root and at the end instead. The workspace runner is told
 * of the new element, and the tree update is bracketed by unbound-load calls.
 */
namespace 工作特征和工作内容.Actions.Derived_Actions
{
    using RaldaZa.Framework.Common;
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.Model.项目;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.UIControl;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;

    [Cmd("工作内容2.插入")]
    public class InsertNrAction : WorkContentsViewAction
    {
        public InsertNrAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (AppSetting.ConfigRw.ValueAs<bool>("提示录入人员窗口"))
            {
                SysUtils.ShowCxMsg("该项目未选择人员", "调用插入内容命令失败");
                return null;
            }

            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("请冻结项目总价或数量", "调用插入内容命令失败");
                return null;
            }

            CheckNrTreeList();
            OperatingNrTreeList.BeginUnboundLoad();

            TreeListNode node = null;
            try
            {
                if (GetSelectNrObj(out var selectedNode, out var item, out var selectedItem))
                {
                    GzNrItem lU_gz_nr_item = new GzNrItem();
                    // No selected node means there is no position to insert before, so the insert
                    // falls back to appending.
                    if (selectedNode == null)
                    {
                        node = (TreeListNode)OperatingNrTreeList.AppendObject(null, lU_gz_nr_item);
                        item.Add(lU_gz_nr_item);
                    }
                    else
                    {
                        node = (TreeListNode)OperatingNrTreeList.InsertObject(selectedNode, lU_gz_nr_item, InsertNodePosition.inpBefore);
                        // Inserting at the selected item's list index puts the new item before it,
                        // so the collection's order matches the node placed before it in the tree.
                        item.Insert(selectedItem.IndexInList(), lU_gz_nr_item);
                    }
                    workspace.Runer.PerformElementAdd(lU_gz_nr_item);
                }
                return null;
            }
            finally
            {
                // Runs even after the early return inside try, so unbound-load always ends and
                // focus is restored.
                OperatingNrTreeList.EndUnboundLoad();
                FocuseNrNode(node);
                FocuseNrList();
            }
        }
    }
}
