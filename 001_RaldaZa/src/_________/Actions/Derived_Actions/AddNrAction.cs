/*
 * Runs the add command for the work-content tree. Two guard checks can stop it with a message box
 * first. Otherwise it asks the selected collection to create a new item, appends a matching tree
 * node and reports the new element to the workspace runner. It always returns null, so it records
 * no history memento.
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

    [Cmd("工作内容2.增加")]
    public class AddNrAction : WorkContentsViewAction
    {
        public AddNrAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm) : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // A true value for this boolean config setting blocks the command entirely.
            if (AppSetting.ConfigRw.ValueAs<bool>("提示录入人员窗口"))
            {
                SysUtils.ShowCxMsg("该项目未选择人员", "调用增加命令失败");
                return null;
            }

            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("请冻结项目总价或数量", "调用增加命令失败");
                return null;
            }

            CheckNrTreeList();
            OperatingNrTreeList.BeginUnboundLoad();

            TreeListNode node = null;
            try
            {
                if (GetSelectNrObj(out var selectedNode, out var item, out var selectedItem))
                {
                    GzNrItem lU_gz_nr_item = item.Add();
                    // The new node goes at the selected node's level, under its parent, or at the
                    // root when nothing is selected.
                    node = (TreeListNode)OperatingNrTreeList.AppendObject((selectedNode == null) ? null : selectedNode.ParentNode, lU_gz_nr_item);
                    workspace.Runer.PerformElementAdd(lU_gz_nr_item);
                }
            }
            finally
            {
                // This runs in finally so the tree leaves unbound-load mode even if adding fails;
                // focus then goes to the new node, or to null if none was made.
                OperatingNrTreeList.EndUnboundLoad();
                FocuseNrNode(node);
                FocuseNrList();
            }
            return null;
        }
    }
}
