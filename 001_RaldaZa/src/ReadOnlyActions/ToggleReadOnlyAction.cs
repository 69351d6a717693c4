/*
 * Toggles the active document workspace between read-only and editable and redraws it; the toggle
 * records no undo memento and returns null.
 */
using RaldaZa.QD2013;

namespace ReadOnlyActions
{
    [Cmd("工程.只读")]
    class ToggleReadOnlyAction : DocumentWorkspaceAction
    {
        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            if (documentWorkspace != null)
            {
                documentWorkspace.IsReadOnly = !documentWorkspace.IsReadOnly;
                documentWorkspace.Invalidate();
            }
            return null;
        }
    }
}
