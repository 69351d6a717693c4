/*
 * Closes every document workspace, asking about the ones whose documents report unsaved changes. A
 * single changed document is passed to CloseWorkspaceAction, while several are listed by name in
 * one dialog whose result saves all, discards all or cancels. If nothing was cancelled, every
 * remaining workspace is removed with painting suspended; otherwise the workspace that was active
 * beforehand is reactivated if it still exists. IsDirty tells the caller whether the close was
 * stopped.
 */
using RaldaZa.Framework.Controls;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013;
using DocumentWorkflow;
using System.Collections.Generic;
using System.Linq;

namespace WorkspaceActions
{
    [Cmd("工程.关闭全部")]
    internal sealed class CloseAllWorkspacesAction : AppWorkspaceAction
    {
        public bool IsDirty
        {
            get;
            private set;
        }

        public override void PerformAction(IAppWorkspace workspace)
        {
            // Kept because the single-document path makes its target active, and that must be
            // undone if the close is cancelled.
            IDocumentWorkspace activeDWS = workspace.ActiveDocumentWorkspace;
            // Only documents whose Changed flag is set need a prompt; workspaces with no document
            // or no changes are left to the final sweep below.
            List<DocumentWorkspace> dwsList = (from dw in workspace.Cast<DocumentWorkspace>()
                                               where dw.Document != null && dw.Document.Changed
                                               select dw).ToList<DocumentWorkspace>();
            // With no changed documents, neither branch runs and IsDirty keeps its current value,
            // which is false on a fresh instance.
            if (dwsList.Count == 1)
            {
                CloseWorkspaceAction closeAction = new CloseWorkspaceAction(dwsList[0]);
                closeAction.PerformAction(workspace);
                // A failed save, or any dialog choice other than save or discard, becomes IsDirty
                // and stops the final sweep.
                this.IsDirty = closeAction.IsCancelRequested;
            }
            else if (dwsList.Count > 1)
            {
                // For example, two workspaces named A and B become a single string joined by the
                // resource separator and shown as the dialog's detail text.
                string dwsNames = string.Join(Resources.StringResources.cp20Ar5uOTg(29852), from p in dwsList
                                                                                          select p.GetFriendlyName());
                switch (cTaskDialog.ShowCommandBox(Resources.StringResources.cp20Ar5uOTg(358694), Resources.StringResources.cp20Ar5uOTg(358706), dwsNames, Resources.StringResources.cp20Ar5uOTg(358744), Resources.StringResources.cp20Ar5uOTg(358694), Resources.StringResources.cp20Ar5uOTg(358694), Resources.StringResources.cp20Ar5uOTg(358744), true, eSysIcons.Question, eSysIcons.Question))
                {
                    case 0:
                        // Changed documents are saved in turn; a failed or cancelled save stops
                        // the whole close, and nothing is removed.
                        this.IsDirty = !dwsList.All(p => p.DoSave(true, true));
                        if (!this.IsDirty)
                            workspace.RemoveDocumentWorkspace(dwsList);
                        break;
                    case 1:
                        this.IsDirty = false;
                        // Discarding removes the changed workspaces unsaved; the unchanged ones
                        // are removed by the sweep below.
                        workspace.RemoveDocumentWorkspace(dwsList);
                        break;
                    default:
                        // Any other dialog result leaves every workspace open.
                        this.IsDirty = true;
                        break;
                }
            }
            if (!this.IsDirty)
            {
                // Painting stays suspended during the bulk removal and is resumed in the finally
                // block, so it comes back even if a removal throws; Invalidate(true) then redraws.
                UI.SuspendControlPainting(workspace.FindControl());
                try
                {
                    // Copied into a list before removal so that the collection being removed from
                    // is not the one being enumerated.
                    List<IDocumentWorkspace> list = workspace.Cast<IDocumentWorkspace>().ToList<IDocumentWorkspace>();
                    workspace.RemoveDocumentWorkspace(list);
                }
                finally
                {
                    UI.ResumeControlPainting(workspace.FindControl());
                    workspace.Invalidate(true);
                }
                return;
            }
            // Reached only on cancellation; a workspace that was disposed meanwhile is not
            // reactivated.
            if (workspace.ActiveDocumentWorkspace != activeDWS && !activeDWS.IsDisposed)
            {
                workspace.ActiveDocumentWorkspace = activeDWS;
            }
        }

        public CloseAllWorkspacesAction()
        {
            this.IsDirty = false;
        }
    }
}
