/*
 * Imports a cloud template into the active Fxgc catalog, but only after the user is logged in. If
 * UserInfo.IsLogin is false, a LoginForm must return OK before the import dialog opens. The
 * mementos list is handed to ImportCloudTemplate. Whatever the list holds afterwards becomes the
 * returned undo group, and an empty list yields null.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.取费设置.Actions.Derived_Actions.综合单价
{
    [Cmd("取费设置.导入云模板")]
    public class 导入云模板 : FeeConfigViewAction
    {
        public 导入云模板(BaseFeeConfigForm feeConfigForm)
           : base(feeConfigForm)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<IMemento> mementos = new List<IMemento>();
            var atv = workspace.ActiveCatalog;
            // For any catalog that is not an Fxgc, the action returns null without prompting.
            if(!(atv is Fxgc))
            {
                return null;
            }
            if (UserInfo.IsLogin == false)
            {
                LoginForm fm = new LoginForm(null);
                try
                {
                    // A cancelled login skips the import, leaving the list empty, so null is
                    // returned.
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        CallImportTemplete(workspace, mementos);
                    }
                }
                finally
                {
                    if (fm != null)
                    {
                        fm.Dispose();
                    }
                }
            }
            else
            {
                CallImportTemplete(workspace, mementos);
            }
            if (mementos.Count > 0)
                return new ElementHistoryMementoGroup("导入文件模板", mementos);
            return null;
        }
        private void CallImportTemplete(IDocumentWorkspace workspace,List<IMemento> mementos)
        {
            using (var form = new ImportCloudTemplate())
            {
                form.fxgc = workspace.ActiveCatalog as Fxgc;
                form.mementos = mementos;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    form.Close();
                    // Only on OK are the unit price data refreshed and the active catalog marked
                    // as not calculated.
                    View.RefreshZhdjData(true);
                    View.Workspace.ActiveCatalog.SetCalcedFalse(true);
                }
            }
        }
    }
}
