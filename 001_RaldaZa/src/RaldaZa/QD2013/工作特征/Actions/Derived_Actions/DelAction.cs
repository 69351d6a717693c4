/*
 * Command 工作特征.删除 deletes the selected XmTzItem rows of the operating tree list. It removes them
 * from the model through workspace.Runer first, then from the tree control, and refreshes the
 * workspace view if anything was selected. Two guards refuse the command with a message: a true
 * configuration value under CtlBjCheckKey, and a frozen document whose current QdItem reports
 * IsQdx. Once past the guards, focus always returns to the list.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;

namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("工作特征.删除")]
    public class DelAction : WorkFeaturesViewAction
    {
        public DelAction(WorkFeaturesFrm workFeaturesFrm)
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
            try
            {
                // The selection is checked before any node is removed, so the refresh decision
                // reflects what was originally selected. A selection whose nodes carry no XmTzItem
                // tags still triggers a refresh.
                bool needRefresh = OperatingTreeList.Selection.Count > 0;
                List<RaldaZa.QD2013.Model.Element> gcList = new List<RaldaZa.QD2013.Model.Element>();
                foreach (TreeListNode node in OperatingTreeList.Selection)
                {
                    XmTzItem gc = node.Tag as XmTzItem;
                    // Nodes whose Tag is not an XmTzItem are skipped for the model delete but are
                    // still removed from the tree by DeleteSelectedNodes.
                    if (gc == null) { continue; }
                    {
                        gcList.Add(gc);
                    }
                }
                workspace.Runer.PerformElementDelete(gcList);

                OperatingTreeList.DeleteSelectedNodes();
                if (needRefresh)
                {
                    workspace.RefreshView(true);
                }
            }
            finally
            {
                // This sits in finally so the list regains focus even if the model or tree delete
                // throws.
                FocuseThisList();
            }
            return null;
        }
    }
}
