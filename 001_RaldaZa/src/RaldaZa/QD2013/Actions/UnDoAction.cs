/*
 * Undo command that delegates to workspace.UnDo and returns no memento.
 */
namespace RaldaZa.QD2013.Actions
{
    [Cmd("工程.撤销")]
    sealed class UnDoAction : DocumentWorkspaceAction
    {

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            workspace.UnDo();
            return null;
        }

    }
}
