/*
 * Opens a modal dialog bound to the workspace. On OK it stores the dialog's five values as
 * user-level config entries and saves the config into the document settings. It then refreshes
 * this view and the workspace's active expansion view.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Common;
using 工作特征和工作内容;

namespace RaldaZa.QD2013.工作特征.Actions.Derived_Actions
{
    [Cmd("清单特征.显示规则")]
    public class 显示规则 : WorkFeaturesViewAction
    {
        public 显示规则(QdViewShare.WorkFeaturesFrm view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The using block disposes the form on every path, including the early return.
            using (显示规则窗体 显示规则Frm = new 显示规则窗体())
            {
                显示规则Frm.Workspace = workspace;
                显示规则Frm.Init();
                显示规则Frm.ShowDialog();

                // Nothing is stored or refreshed unless the dialog closes with OK.
                if (显示规则Frm.DialogResult != System.Windows.Forms.DialogResult.OK)
                    return null;

                AppSetting.ConfigRw.SetValue("显示规则.左部TAG", 显示规则Frm.FhLeft, CfgType.User);
                AppSetting.ConfigRw.SetValue("显示规则.右部TAG", 显示规则Frm.FhRight, CfgType.User);
                // IsUseQj is stored as its ToString text; the other values are passed as the form
                // returns them.
                AppSetting.ConfigRw.SetValue("显示规则.使用工程量公式", 显示规则Frm.IsUseQj.ToString(), CfgType.User);
                AppSetting.ConfigRw.SetValue("显示规则.Xhxz", 显示规则Frm.Xhxz, CfgType.User);
                AppSetting.ConfigRw.SetValue("显示规则.工程量公式自定义", 显示规则Frm.XhUserDefind, CfgType.User);

                // This runs after all five SetValue calls, so the document settings receive every
                // new value.
                AppSetting.ConfigRw.SaveAddtchConfig(workspace.Document.Settings);

                View.RefreshView(false);

                // 现在迫使清单和定额刷新显示
                ((IBaseDocumentWorkspace)workspace).ActiveExpansionView.RefreshView(true);
            }

            return null;
        }
    }
}
