using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.统一调价
{
    public partial class AdjustPriceHelper
    {
        //调价明细：上次调价未完成时的说明
        public void ShowAdjustDetail(Document project)
        {
            if (OneKeyResult != null && !string.IsNullOrEmpty(OneKeyResult.FailLogMessage))
                MessageBox.Show(OneKeyResult.FailLogMessage, project == null ? "" : project.Name);
        }

        //检查更新：调价前把工程还没算的部分算到最新
        public bool CheckUpdate(IDocumentWorkspace workspace)
        {
            workspace.EndEdit();
            workspace.Calcer.CalcProject(false);
            return true;
        }
    }
}
