/*
 * Adds a new work-feature item at the end of the selected item's list when the 工作特征.增加 command
 * runs. Outside batch calls, it refuses with a message when the UserQDxTzItem setting is on, or
 * when the document is frozen and the current item passes IsQdx. The new item is created by the
 * list, shown in the tree, and then passed to the runner. It always returns null, so no history
 * memento comes from this action.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Common;


namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary> 增加工作特征动作
    /// </summary>
    [Cmd("工作特征.增加")]
    public class AddAction : WorkFeaturesViewAction
    {
        public AddAction(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (!View.IsBatchCall)
            {
                if (AppSetting.ConfigRw.ValueAs<bool>("UserQDxTzItem"))
                {
                    SysUtils.ShowCxMsg("当前视图处于批注模式，", "提示");
                    return null;
                }

                if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
                {
                    SysUtils.ShowCxMsg("当前文档处于冻结状态，", "提示");
                    return null;
                }
            }

            CheckTreeList();
            // Tree updates are batched between this call and EndUnboundLoad in the finally block,
            // so the tree is unlocked even if adding throws.
            this.OperatingTreeList.BeginUnboundLoad();
            TreeListNode prevNode = null;
            try
            {
                GcKeyValueList<XmTzItem> xmTzItems;
                TreeListNode lastSelectNode; XmTzItem keyValue;
                if (this.GetSelectObj(out lastSelectNode, out xmTzItems, out keyValue))
                {
                    XmTzItem newValue = xmTzItems.Add();
                    // Appending under the selected node's parent makes the new node its last
                    // sibling; with no selection it becomes a root node.
                    prevNode = (TreeListNode)this.OperatingTreeList.AppendObject((lastSelectNode == null) ? null : lastSelectNode.ParentNode, newValue);
                    workspace.Runer.PerformElementAdd(newValue);
                }
            }
            finally
            {
                this.OperatingTreeList.EndUnboundLoad();
                // prevNode stays null when GetSelectObj fails, so nothing new gets focus.
                FocuseThisNode(prevNode);
                FocuseThisList();

            }
            return null;

        }
    }
}
