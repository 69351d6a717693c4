/*
 * Exports the active Fxgc catalog's template to the cloud through ExportCloudTemplate, requiring a
 * login first. Users already logged in go straight to the export dialog; others must get OK from a
 * LoginForm. The action returns null on every path.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.取费设置.Actions.Derived_Actions.综合单价
{
    [Cmd("综合单价.导出到云平台")]
    public class 导出到云平台 : FeeConfigViewAction
    {
        public 导出到云平台(BaseFeeConfigForm feeConfigForm)
            : base(feeConfigForm)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (!(workspace.ActiveCatalog is Fxgc))
            {
                return null;
            }
            if(UserInfo.IsLogin== true)
            {
                ExportTempleteToCloud(workspace);
                return null;
            }
            
            LoginForm fm = new LoginForm(null);
            try
            {
                // A cancelled login ends the action without opening the export dialog.
                if(fm.ShowDialog() == DialogResult.OK)
                {
                    ExportTempleteToCloud(workspace);
                }
            }
            finally
            {
                if(fm!=null)
                {
                    fm.Dispose();
                }
            }
            return null;
        }
        private void ExportTempleteToCloud(IDocumentWorkspace workspace)
        {
            using(var form = new ExportCloudTemplate())
            {
                // PerformAction has already checked that ActiveCatalog is an Fxgc, so a direct
                // cast is used here.
                form.fxgc = (Fxgc)workspace.ActiveCatalog;
                form.ShowDialog();
            }
        }
    }
}
