/*
 * Command 工作特征.插入 creates a new empty XmTzItem and adds it both to the operating tree list and to
 * the backing list obtained from GetSelectObj. It then registers the item with the model via
 * workspace.Runer.PerformElementAdd. It applies the same configuration and frozen-document guards
 * as the other edit commands. Tree edits run between BeginUnboundLoad and EndUnboundLoad, and the
 * finally block ends the load and restores focus even on failure.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;


namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("工作特征.插入")]
    public class InsertAction : WorkFeaturesViewAction
    {
        public InsertAction(WorkFeaturesFrm workFeaturesFrm)
            : base(workFeaturesFrm){

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (AppSetting.ConfigRw.ValueAs<bool>(AppConst.CtlBjCheckKey))
            {
                SysUtils.ShowCxMsg(AppConst.NotAllowedTzdm, AppConst.AppName);
                return null;
            }
            if (workspace.Document.FrozenZbQd)
            {
                if (View.QdItem.IsQdx())
                {
                    SysUtils.ShowCxMsg(AppConst.NotAllowedModifyInnerProj2, AppConst.AppName);
                    return null;
                }
            }
            CheckTreeList();
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode tzNode = null;
            try
            {
                GcKeyValueList<XmTzItem> rowLevelList;
                TreeListNode selectedNode;
                XmTzItem selectedData;
                // If GetSelectObj returns false, nothing is inserted. tzNode stays null but is
                // still passed to FocuseThisNode.
                if (GetSelectObj(out selectedNode, out rowLevelList, out selectedData))
                {
                    XmTzItem portionLvl = new XmTzItem();
                    // With no selected node, the new row is appended at the end of the root level
                    // and at the end of rowLevelList.
                    if (selectedNode == null){
                        tzNode = OperatingTreeList.AppendObject(null, portionLvl);
                        rowLevelList.Add(portionLvl);
                    }
                    else
                    {
                        // Otherwise the new row goes before the selected node, and into
                        // rowLevelList at the selected item's IndexInList so that list order
                        // matches tree order. For example, if the selected item is at index 2, the
                        // new item takes index 2 and the old one moves to 3.
                        tzNode = OperatingTreeList.InsertObject(selectedNode, portionLvl, InsertNodePosition.inpBefore);
                        rowLevelList.Insert(selectedData.IndexInList(), portionLvl);
                    }
                    workspace.Runer.PerformElementAdd(portionLvl);
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                FocuseThisNode(tzNode);
                FocuseThisList();
            }
            return null;
        }

    }
}
