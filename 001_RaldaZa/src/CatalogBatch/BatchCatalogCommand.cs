/*
 * Runs the batch catalog deletion dialog against the current workspace and, when the user confirms
 * with OK, reloads the catalog view from the workspace document; no history memento is produced.
 */
using RaldaZa.QD2013;

namespace CatalogBatch
{
    [Cmd("目录.批量操作")]
    class BatchCatalogCommand : CatalogCommandBase
    {
        public BatchCatalogCommand(ICatalogView view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            RaldaZa.QD2013.WorkSpace.工程目录.BatchDeleteCatalog BatchDeleteCatalog = new RaldaZa.QD2013.WorkSpace.工程目录.BatchDeleteCatalog(workspace);

            // The using block disposes the dialog whether or not it was confirmed.
            using (BatchDeleteCatalog)
            {
                if (BatchDeleteCatalog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    GcCatalogView.RefreshData(workspace.Document, true);
                }
            }

            return null;
        }
    }
}
