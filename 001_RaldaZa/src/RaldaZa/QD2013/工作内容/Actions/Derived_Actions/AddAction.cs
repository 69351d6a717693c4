/*
 * Handles the add command for the work-content list. After two guards, it creates one new item in
 * the list that the current selection belongs to, shows it in the tree and passes it to the
 * workspace runner.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;

using RaldaZa.UIControl;
using RaldaZa.QD2013.工作内容;
using 工作内容;
using 工作内容.Actions;


namespace RaldaZa.QD2013.工作内容.Actions.Derived_Actions
{
    [Cmd("工作内容.增加")]
    public class AddAction : GznrViewAction
    {
        public AddAction(GzNrLstForm workFeaturesFrm) : base(workFeaturesFrm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When the addByDropDown setting is on, adding is refused: a notice is shown and
            // nothing in the list or tree changes.
            if (AppSetting.ConfigRw.ValueAs<bool>("addByDropDown"))
            {
                SysUtils.ShowCxMsg("非独立的工作内容不能无条件添加。请通过查看量价库来添加工作内容。", "提示");
                return null;
            }

            // Editing is blocked only when the document is frozen and IsQdx holds for the view's
            // current item. Either condition on its own lets the add go ahead.
            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("该项目文件当前已经被冻结，不能再进行修改。", "提示");
                return null;
            }

            CheckTreeList();
            // Unbound load holds back tree updates until EndUnboundLoad in the finally block,
            // which runs even if adding throws.
            OperatingTreeList.BeginUnboundLoad();

            TreeListNode node = null;
            GzNrItem newItem = null;

            try
            {
                GcKeyValueList<GzNrItem> list;
                TreeListNode selectedNode;
                GzNrItem selectedElement;

                // If GetSelectObj fails, nothing is added, but the finally block still ends the
                // load and focuses node, which is then null.
                if (GetSelectObj(out selectedNode, out list, out selectedElement))
                {
                    if (selectedNode != null)
                    {
                        newItem = list.Add();
                        // The node goes under the selected node's parent, so it becomes the last
                        // sibling of the selection rather than the next one.
                        node = this.OperatingTreeList.AppendObject(selectedNode.ParentNode, newItem);
                    }
                    else
                    {
                        newItem = list.Add();
                        node = this.OperatingTreeList.AppendObject(null, newItem);
                    }

                    workspace.Runer.PerformElementAdd(newItem);
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                FocuseThisNode(node);
                FocuseThisList();
            }

            // Every path returns null, so this action produces no history memento of its own.
            return null;
        }
    }
}
