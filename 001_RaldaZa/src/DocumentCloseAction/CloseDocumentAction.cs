/*
 * Closes one document workspace: the one given to the constructor or, if none was given, the one
 * active when the command runs. A workspace without a document is removed straight away. Otherwise
 * it is made active and a command box asks the user to save, discard or cancel. The result is kept
 * in Aborted, which the close-all command reads to decide whether to keep going. A full garbage
 * collection follows once the argument check passes.
 */
using System;
using RaldaZa.QD2013;

namespace DocumentCloseAction
{
    [Cmd("工程.关闭")]
    internal sealed class CloseDocumentAction : AppWorkspaceAction
    {
        private object documentWorkspace;
        private bool aborted;
        public bool Aborted
        {
            get
            {
                return aborted;
            }
        }

        public override void PerformAction(RaldaZa.QD2013.IAppWorkspace a)
        {
            if (a == null)
            {
                throw new System.ArgumentNullException(ResourceStrings.ResourceStrings.BVFctyIUC6u(389166));
            }
            IDocumentWorkspace dw = null;
            // A null stored workspace means the parameterless constructor was used, so the active
            // workspace is the target.
            if (documentWorkspace == null)
            {
                dw = ((RaldaZa.QD2013.IDocumentWorkspace)(a as IAppWorkspace).ActiveDocumentWorkspace);
            }
            else
            {
                dw = ((RaldaZa.QD2013.IDocumentWorkspace)(documentWorkspace));
            }

            // With neither a stored nor an active workspace nothing is closed, and Aborted keeps
            // its earlier value.
            if (dw != null)
            {
                if (dw.Document == null)
                {
                    (a as IAppWorkspace).RemoveDocumentWorkspace(((RaldaZa.QD2013.IDocumentWorkspace)(dw)));
                }
                else
                {
                    (a as IAppWorkspace).ActiveDocumentWorkspace = ((RaldaZa.QD2013.IDocumentWorkspace)(dw));
                    int result = RaldaZa.Framework.Controls.cTaskDialog.ShowCommandBox(ResourceStrings.ResourceStrings.BVFctyIUC6u(372636), ResourceStrings.ResourceStrings.BVFctyIUC6u(389112), dw.GetFriendlyName(), "", "", "", ResourceStrings.ResourceStrings.BVFctyIUC6u(389150), true, RaldaZa.Framework.Controls.eSysIcons.Question, RaldaZa.Framework.Controls.eSysIcons.Question);
                    // Choice 0 saves first, and the workspace is removed only when DoSave returns
                    // true; a failed save counts as aborted.
                    if (result == 0)
                    {
                        if (dw.DoSave() == true)
                        {
                            aborted = false;
                            (a as IAppWorkspace).RemoveDocumentWorkspace(((RaldaZa.QD2013.IDocumentWorkspace)(dw)));
                        }
                        else
                        {
                            aborted = true;
                        }
                    }
                    else if (result == 1)
                    {
                        aborted = false;
                        (a as IAppWorkspace).RemoveDocumentWorkspace(((RaldaZa.QD2013.IDocumentWorkspace)(dw)));
                    }
                    else
                    {
                        // Any result other than 0 or 1 leaves the workspace open and marks the
                        // close aborted.
                        aborted = true;
                    }
                }
            }

            RaldaZa.Framework.UIBase.Utility.GCFullCollect();
        }

        public CloseDocumentAction() : this((RaldaZa.QD2013.IDocumentWorkspace)null)
        {
        }

        public CloseDocumentAction(RaldaZa.QD2013.IDocumentWorkspace dw)
        {
            documentWorkspace = dw;
            aborted = false;
        }
    }
}
