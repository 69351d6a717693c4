/*
 * Opens the project information popup on the given workspace, does nothing when it is null, and
 * returns no history memento.
 */
using RaldaZa.QD2013;

namespace Project.Display
{
    [Cmd("工程.实时工程造价显示")]
    class ProjectCostDisplayAction : DocumentWorkspaceAction
    {
        public ProjectCostDisplayAction()
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (workspace != null)
                workspace.OpenPopProjectInfo();
            return null;
        }
    }
}
