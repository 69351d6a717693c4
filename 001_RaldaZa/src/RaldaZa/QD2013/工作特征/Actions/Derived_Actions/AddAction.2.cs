/*
 * Adds a new, empty XmTzItem to the list behind the features tree and shows it as a node. It first
 * checks a boolean config setting. When the document's FrozenZbQd flag is set, it also checks that
 * the view's item passes IsQdx. After CheckTreeList, GetSelectObj supplies the target list and the
 * selected node. The item is then appended to the tree and reported to workspace.Runer. Every path
 * returns null, so no history memento is produced.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("工作特征.增加")]
    public class AddAction : WorkFeaturesViewAction
    {
        public AddAction(QdViewShare.WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When this boolean setting is true, a message is shown and the action stops before
            // the tree is touched.
            if (AppSetting.ConfigRw.ValueAs<bool>("工作界面.工程特征.禁止编辑"))
            {
                SysUtils.ShowCxMsg("文件已经执行套价，不能再添加特征描述！", "提示");
                return null;
            }

            // The IsQdx check runs only for documents with FrozenZbQd set; otherwise any selected
            // item may receive features.
            if (workspace.Document.FrozenZbQd)
            {
                if (!View.QdItem.IsQdx())
                {
                    SysUtils.ShowCxMsg("选中的不是清单项目，不能添加特征", "提示");
                    return null;
                }
            }

            #region 查找特征描述有无删除项
            CheckTreeList();
            #endregion

            // The finally block ends unbound-load mode even when GetSelectObj fails or the add
            // throws, so the tree is not left suspended.
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode tn = null;
            try
            {
                GcKeyValueList<XmTzItem> al;
                TreeListNode selectedNode;
                XmTzItem selectedObj;

                if (!GetSelectObj(out selectedNode, out al, out selectedObj))
                {
                    return null;
                }


                XmTzItem xt = al.Add();
                // The new node goes under the selected node's parent, making it a sibling; with no
                // selection it is appended at the root.
                if (selectedNode != null)
                {
                    tn = OperatingTreeList.AppendObject(selectedNode.ParentNode, xt);
                }
                else
                {
                    tn = OperatingTreeList.AppendObject(null, xt);
                }

                workspace.Runer.PerformElementAdd(xt);
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                // tn is still null here if the action left before the append.
                FocuseThisNode(tn);
                FocuseThisList();
            }
            return null;
        }
    }
}
