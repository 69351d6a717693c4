/*
 * Runs the base class's ExpandToLevel with level 5 and false on the current document and returns
 * null, so no history memento is recorded.
 */
using RaldaZa.QD2013;

namespace DirectoryActions
{
    [Cmd("目录.收缩二级分项")]
    internal class CollapseSubItemsAction : DocumentActionBase
    {
        public CollapseSubItemsAction(ActionContext a) : base(a)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {
            ExpandToLevel(5, false);
            return null;
        }
    }
}
