/*
 * Closes every document workspace in the app workspace, prompting first only about documents with
 * unsaved changes. With one changed document, the single-document close command does the
 * prompting. With several, one command box lists all their friendly names and applies save,
 * discard or cancel to all of them. Unless the user stopped, all remaining workspaces are removed
 * while painting is suspended. If it was stopped, the workspace that was active at the start is
 * reactivated.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013;

namespace DocumentClosing
{
    [RaldaZa.QD2013.Cmd("工程.关闭全部")]
    internal sealed class CloseAllAction : AppWorkspaceAction
    {
        private bool stopRequested;
        public bool StopRequested
        {
            get
            {
                return stopRequested;
            }
            private set
            {
                stopRequested = value;
            }
        }

        public override void PerformAction(RaldaZa.QD2013.IAppWorkspace a)
        {
            IDocumentWorkspace activeWorkspace = ((RaldaZa.QD2013.IDocumentWorkspace)(a as IAppWorkspace).ActiveDocumentWorkspace);
            // Only workspaces whose document is marked Changed need a prompt; empty and unchanged
            // ones are handled by the bulk removal below.
            List<DocumentWorkspace> list = a.Cast<DocumentWorkspace>().Where(dw => dw.Document != null && dw.Document.Changed).ToList();
            if (list.Count == 1)
            {
                DocumentCloseAction.CloseDocumentAction closeAction = new DocumentCloseAction.CloseDocumentAction((RaldaZa.QD2013.IDocumentWorkspace)(list[0]));
                closeAction.PerformAction(a as RaldaZa.QD2013.IAppWorkspace);
                // The single close's Aborted becomes the stop flag, so cancelling that one prompt
                // keeps every other workspace open.
                StopRequested = closeAction.Aborted;
            }
            else if (list.Count > 1)
            {
                string text = string.Join(ResourceStrings.ResourceStrings.BVFctyIUC6u(29848), list.Select(p => p.GetFriendlyName()));
                int result = RaldaZa.Framework.Controls.cTaskDialog.ShowCommandBox(ResourceStrings.ResourceStrings.BVFctyIUC6u(372636), ResourceStrings.ResourceStrings.BVFctyIUC6u(389112), text, "", "", "", ResourceStrings.ResourceStrings.BVFctyIUC6u(389150), true, RaldaZa.Framework.Controls.eSysIcons.Question, RaldaZa.Framework.Controls.eSysIcons.Question);
                if (result == 0)
                {
                    // Every changed document is saved before any workspace is removed; a failed or
                    // cancelled save stops the whole close-all.
                    bool allSaved = list.All(p => p.DoSave(true, true));
                    StopRequested = !allSaved;
                    if (allSaved)
                    {
                        a.RemoveDocumentWorkspace(list);
                    }
                }
                else if (result == 1)
                {
                    StopRequested = false;
                    // Discard removes the changed workspaces unsaved; the unchanged ones go in the
                    // final removal.
                    a.RemoveDocumentWorkspace(list);
                }
                else
                {
                    StopRequested = true;
                }
            }

            // Also reached when nothing was changed, so an unmodified set closes without any
            // prompt.
            if (!StopRequested)
            {
                // Painting is suspended during the removal and resumed in finally even if a
                // removal throws, then the whole control is invalidated.
                RaldaZa.Framework.UIBase.UI.SuspendControlPainting((System.Windows.Forms.Control)((object)(a as IAppWorkspace).FindControl()));
                try
                {
                    List<IDocumentWorkspace> allWorkspaces = a.Cast<IDocumentWorkspace>().ToList();
                    a.RemoveDocumentWorkspace(allWorkspaces);
                }
                finally
                {
                    RaldaZa.Framework.UIBase.UI.ResumeControlPainting((System.Windows.Forms.Control)((object)(a as IAppWorkspace).FindControl()));
                    (a as IAppWorkspace).Invalidate(true);
                }
                return;
            }

            // Reached only when stopped: CloseDocumentAction makes the workspace it prompts about
            // active, so the original is put back unless it has been disposed.
            if ((object)(a as IAppWorkspace).ActiveDocumentWorkspace != activeWorkspace && !activeWorkspace.IsDisposed)
            {
                (a as IAppWorkspace).ActiveDocumentWorkspace = ((RaldaZa.QD2013.IDocumentWorkspace)(activeWorkspace));
            }
        }

        public CloseAllAction()
        {
            StopRequested = false;
        }
    }
}
