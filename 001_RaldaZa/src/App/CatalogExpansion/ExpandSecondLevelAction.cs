/*
 * Calls the inherited helper with 4 and true, then returns null instead of a history memento.
 */
using RaldaZa.QD2013;

namespace App.CatalogExpansion
{
    [Cmd("目录.展开二级分项")]
    class ExpandSecondLevelAction : CatalogActionBase
    {
        public ExpandSecondLevelAction(CatalogContext a) : base(a) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {
            PECWTfIWrLQ(4, true);
            return null;
        }
    }
}
