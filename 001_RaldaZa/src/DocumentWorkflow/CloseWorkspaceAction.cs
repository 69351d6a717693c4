/*
 * Closes one document workspace, either the one passed to the constructor or, failing that, the
 * application's active one. When it holds a document, the user is asked whether to save, discard
 * or keep it. IsCancelRequested records whether the close was stopped, so a caller running a
 * larger close can halt too.
 */
using RaldaZa.Framework.Controls;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013;
using System;

namespace DocumentWorkflow
{
    [Cmd("工程.关闭")]
    internal sealed class CloseWorkspaceAction : AppWorkspaceAction
    {
        private IDocumentWorkspace targetWorkspace;

        public override void PerformAction(IAppWorkspace workspace)
        {
            if (workspace == null)
            {
                throw new ArgumentNullException(Resources.StringResources.cp20Ar5uOTg(358760));
            }
            IDocumentWorkspace dws;
            // A workspace given at construction takes precedence; the parameterless constructor
            // passes null, so the active workspace is used instead.
            if (this.targetWorkspace != null)
            {
                dws = this.targetWorkspace;
            }
            else
            {
                dws = workspace.ActiveDocumentWorkspace;
            }
            if (dws != null)
            {
                if (dws.Document == null)
                {
                    // A workspace without a document has nothing to save, so it is removed with no
                    // prompt.
                    workspace.RemoveDocumentWorkspace(dws);
                }
                else
                {
                    // Activated first so that it is the current workspace while the prompt about
                    // it is shown.
                    workspace.ActiveDocumentWorkspace = dws;
                    int num = cTaskDialog.ShowCommandBox(Resources.StringResources.cp20Ar5uOTg(358694), Resources.StringResources.cp20Ar5uOTg(358706), dws.GetFriendlyName(), Resources.StringResources.cp20Ar5uOTg(358744), Resources.StringResources.cp20Ar5uOTg(358694), Resources.StringResources.cp20Ar5uOTg(358694), Resources.StringResources.cp20Ar5uOTg(358744), true, eSysIcons.Question, eSysIcons.Question);
                    // Result 0 saves before removing, and a DoSave that returns false leaves the
                    // workspace open and counts as cancelled; 1 removes without saving; any other
                    // result keeps it open and cancels.
                    if (num == 0)
                    {
                        if (dws.DoSave())
                        {
                            this.IsCancelRequested = false;
                            workspace.RemoveDocumentWorkspace(dws);
                        }
                        else
                        {
                            this.IsCancelRequested = true;
                        }
                    }
                    else if (num == 1)
                    {
                        this.IsCancelRequested = false;
                        workspace.RemoveDocumentWorkspace(dws);
                    }
                    else
                    {
                        this.IsCancelRequested = true;
                    }
                }
            }
            // Runs on every path, including when no workspace was found or the close was
            // cancelled.
            Utility.GCFullCollect();
        }

        public CloseWorkspaceAction() : this(null)
        {
        }

        public CloseWorkspaceAction(IDocumentWorkspace ws)
        {
            this.targetWorkspace = ws;
            this.IsCancelRequested = false;
        }

        public bool IsCancelRequested
        {
            get;
            private set;
        }
    }
}
