/*
 * Inserts a new work-feature item just before the selected one when the 工作特征.插入 command runs. It
 * applies the same batch-call, setting and frozen-document guards as the add command. The item is
 * placed at matching positions in both the tree and the backing list, and then passed to the
 * runner. It always returns null.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Common;


namespace RaldaZa.QD2013.QdViewShare
{
    [Cmd("工作特征.插入")]
    public class InsertAction : WorkFeaturesViewAction
    {
        public InsertAction(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm) { }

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
            this.OperatingTreeList.BeginUnboundLoad();
            TreeListNode prevNode = null;
            try
            {
                GcKeyValueList<XmTzItem> xmTzItems;
                TreeListNode lastSelectNode; XmTzItem keyValue;
                if (this.GetSelectObj(out lastSelectNode, out xmTzItems, out keyValue))
                {
                    // The item is built here rather than by the list, so each branch can choose
                    // where it goes in both the tree and the list.
                    XmTzItem newValue = new XmTzItem();
                    if (lastSelectNode == null)
                    {
                        // With no selected node, the item goes at the end of both the tree and the
                        // list, so their orders stay aligned.
                        prevNode = (TreeListNode)this.OperatingTreeList.AppendObject(null, newValue);
                        xmTzItems.Add(newValue);
                    }
                    else
                    {
                        prevNode = (TreeListNode)this.OperatingTreeList.InsertObject(lastSelectNode, newValue, InsertNodePosition.inpBefore);
                        // The list index mirrors the tree's inpBefore placement. If the selected
                        // item sits at index 2, the new item takes index 2 and the selected one
                        // moves to 3.
                        xmTzItems.Insert(keyValue.IndexInList(), newValue);
                    }

                    workspace.Runer.PerformElementAdd(newValue);
                }
            }
            finally
            {
                // Always paired with BeginUnboundLoad, even when insertion fails.
                this.OperatingTreeList.EndUnboundLoad();
                FocuseThisNode(prevNode);
                FocuseThisList();
            }
            return null;
        }
    }


}
