/*
 * Creates a new project. It first closes the active workspace and stops if that close was
 * cancelled, then picks a creation form by the current province setting. Two province branches
 * also show an overview form for the new document and abandon creation unless it ends with OK. A
 * non-null document opens in a new workspace, followed by any stored font size.
 */
using RaldaZa.QD2013;
using DocumentWorkflow;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.ProjectManager.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using System.Windows.Forms;

namespace App.ProjectCommands
{
    [Cmd("工程.新建工程")]
    sealed class NewProjectAction : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace a)
        {
            CloseWorkspaceAction cmd = new CloseWorkspaceAction(a.ActiveDocumentWorkspace);
            // The close goes through the workspace so its cancel flag can be read right after.
            a.PerformAction(cmd);
            if (cmd.IsCancelRequested)
                return;

            Document doc = null;
            if (AppSetting.CurProvince == ResourceStrings.StringTable.lCt3WjtfUFd(173044))
            {
                doc = NewProjectGuideFrm.GenerateNewDocument(a.MainForm);
                if (doc != null)
                {
                    GcgkFrm frm = new GcgkFrm(doc);
                    // The overview form is shown only when it reports data; otherwise the document
                    // goes straight on to be opened.
                    if (!frm.IsNotHaveData())
                    {
                        frm.ShowDialog();
                        if (frm.DialogResult != DialogResult.OK)
                            return;
                    }
                }
            }
            else if (AppSetting.CurProvince == ResourceStrings.StringTable.lCt3WjtfUFd(167978))
            {
                doc = NewProjectGuideFrm_YN.GenerateNewDocument(null);
                if (doc != null)
                {
                    GcgkFrm frm1 = new GcgkFrm(doc);
                    if (!frm1.IsNotHaveData())
                    {
                        frm1.ShowDialog();
                        if (frm1.DialogResult != DialogResult.OK)
                            return;
                    }
                }
            }
            else
            {
                doc = NewProjectFrm_cq.GenerateNewDocument(null);
            }

            // A null document means the creation form produced nothing, so no workspace is opened.
            if (doc != null)
            {
                a.OpenFileInNewWorkspace(doc, true, false);
                if (AppSetting.FontSize != null)
                {
                    a.SetFontSize(AppSetting.FontSize);
                }
            }
        }

    }
}
