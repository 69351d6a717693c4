/*
 * Passes level 1 with the expanded flag to the catalog view's SetExpandState, and returns null so
 * no undo step is recorded.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;

namespace CatalogExpandSingleProject
{
    [Cmd("目录.展开单项工程")]
    internal class ExpandSingleProjectCommand : CatalogCommandBase
    {
        public ExpandSingleProjectCommand(ICatalogView stacker) : base(stacker) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace arg)
        {
            GcCatalogView.SetExpandState(1, true);
            return null;
        }
    }
}
