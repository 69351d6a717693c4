/*
 * Runs the system-options command: it opens the configuration dialog, bound to the active document
 * workspace when there is one. On OK it applies the settings, then recalculates the project and
 * refreshes the active expansion view.
 */
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.WorkSpace.Forms;

namespace App.Actions
{
    [Cmd("系统选项")]
    sealed class SystemOptionsAction : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            var cfm = new AppConfigForm();
            try
            {
                // With no open document, the form loads without a workspace and no recalculation
                // follows.
                if (appWorkspace.ActiveDocumentWorkspace != null)
                {
                    cfm.WorkSpace = appWorkspace.ActiveDocumentWorkspace;
                }
                cfm.LoadOptions();
                if (cfm.ShowDialog() == DialogResult.OK)
                {
                    cfm.ApplySettings();
                    if (appWorkspace.ActiveDocumentWorkspace != null)
                    {
                        appWorkspace.ActiveDocumentWorkspace.Calcer.CalcProject(true);
                        appWorkspace.ActiveDocumentWorkspace.RefreshActiveExpansionView(false);
                    }
                }
            }
            finally
            {
                // The dialog is disposed whether it closes normally or throws.
                if (cfm != null) cfm.Dispose();
            }
        }
    }
}
