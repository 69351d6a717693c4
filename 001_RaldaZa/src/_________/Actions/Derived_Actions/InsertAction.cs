/*
 * Adds a new, empty XmTzItem to both the feature tree and its backing list, then registers the
 * addition with the workspace runner and focuses the new row. The item goes before the selected
 * row, or at the end when there is none. It refuses with a prompt when the keep-must-feature
 * setting is on or the FrozenZbQd and IsQdx condition holds.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace 工作特征和工作内容.Actions.Derived_Actions
{
    ///<summary>
    ///插入行工作特征工具栏按钮对应爱的操作
    ///</summary>
    [Cmd("工作特征2.插入")]
    public class InsertAction : WorkFeaturesViewAction
    {
        public InsertAction(WorkFeaturesAndWorkContentsFrm workFeaturesFrm)
            : base(workFeaturesFrm)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var keepMustFeature = AppSetting.ConfigRw.ValueAs<bool>(JqdNodeKeys.MustFeatureKeepMustFeature);
            if (keepMustFeature)
            {
                SysUtils.ShowCxMsg("请先在工作特征（视图或者编辑器）中选中项再操作！", "提示");
                return null;
            }

            if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
            {
                SysUtils.ShowCxMsg("分项清单无工作特征，不能操作！", "提示");
                return null;
            }

            CheckTzTreeList();

			// EndUnboundLoad sits in the finally block so the tree resumes updating even if the
			// insertion throws.
			OperatingTzTreeList.BeginUnboundLoad();
			TreeListNode newNode_ = null;
        	try
            {
				GcKeyValueList<XmTzItem> tzList;
				TreeListNode selectedNode_;
				XmTzItem selectedTz;
				if (GetSelectTzObj(out selectedNode_, out tzList, out selectedTz))
				{
					XmTzItem newTzItem_ = new XmTzItem();
					if (selectedNode_ != null)
					{
						newNode_ = (TreeListNode) OperatingTzTreeList.InsertObject(selectedNode_, newTzItem_,
							InsertNodePosition.inpBefore);  // 添加界面
						// Inserting at the selected item's index puts the new item where its node
						// went, before the selected one, so list order matches the tree.
						tzList.Insert(selectedTz.IndexInList(), newTzItem_);// 添加数据
					}
					else
					{
						newNode_ = (TreeListNode) OperatingTzTreeList.AppendObject(null, newTzItem_);
						tzList.Add(newTzItem_);
					}

					workspace.Runer.PerformElementAdd(newTzItem_);
				}
			}
			finally
			{
				OperatingTzTreeList.EndUnboundLoad();
				// newNode_ is still null here when GetSelectTzObj returned false.
				FocuseTzNode(newNode_);
				FocuseTzList();
			}
        	return null;
        }
    }
}
