using System.Windows.Forms;

namespace RaldaZa.QD2013
{
    /// <summary>退出程序：逐个询问保存有改动的文档；用户取消时 Cancel 为 true</summary>
    public class ExitApplicationAction : AppWorkspaceAction
    {
        public bool Cancel { get; private set; }

        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            foreach (IDocumentWorkspace ws in appWorkspace)
            {
                if (!ws.Dirty)
                    continue;
                DialogResult r = MessageBox.Show(appWorkspace.MainForm, ws.GetFriendlyName(), "保存修改吗？", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (r == DialogResult.Cancel || (r == DialogResult.Yes && !ws.DoSave()))
                {
                    Cancel = true;
                    return;
                }
            }
        }
    }

    /// <summary>刷新当前文档工作空间的视图</summary>
    public class RefreshWorkspaceAction : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            if (appWorkspace.ActiveDocumentWorkspace != null)
                appWorkspace.ActiveDocumentWorkspace.RefushViews();
        }
    }
}
