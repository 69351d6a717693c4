/*
 * Shows the project properties dialog for the active document workspace. On OK with a document
 * open, the document's accuracy settings are saved, the whole project is recalculated, and the
 * active expansion view is refreshed. The dialog is disposed in a finally block whether or not it
 * was confirmed.
 */
using RaldaZa.QD2013.WorkSpace.输入设置;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace Settings.Precision
{
    /// <summary>
    /// 精度设置
    /// </summary>
    [Cmd("精度设置")]
    internal sealed class PrecisionSettingsAction : AppWorkspaceAction
    {
        public PrecisionSettingsAction()
        {


        }



        public override void PerformAction(IAppWorkspace workspace)
        {

            工程属性窗体_YN __dlg = new 工程属性窗体_YN();

            try
            {
                __dlg.WorkSpace = workspace.ActiveDocumentWorkspace;
                __dlg.Init();
                if( __dlg.ShowDialog() ==DialogResult.OK)
                {
                    // The dialog received the workspace without a null check, so this guard keeps
                    // the save and recalculation from running when no document is open.
                    if (workspace.ActiveDocumentWorkspace != null)
                    {
                        // Saving comes first, so CalcProject(true) runs only after the document's
                        // accuracy has been stored.
                        ProjectCalcAccuracyHelper.SaveDocAccuracy(workspace.ActiveDocumentWorkspace.Document);
                        (workspace.ActiveDocumentWorkspace).Calcer.CalcProject(true);
                        (workspace.ActiveDocumentWorkspace).RefreshActiveExpansionView(false);
                    }


                }
            }
            finally
            {
                if (__dlg != null)
                {
                    __dlg.Dispose();
                }
            }
        }

    }
}
