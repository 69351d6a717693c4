/*
 * Shows a batch dialog for the workspace, and only when it closes with OK calls a static
 * catalog-view method on the workspace's document with true; returns null instead of a history
 * memento.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.工程目录;

namespace App.CatalogBatch
{
    [Cmd("目录.批量操作")]
    class BatchCatalogAction : CatalogActionBase
    {
        public BatchCatalogAction(CatalogContext a) : base(a) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {
            // The using block disposes the dialog whether or not it was confirmed.
            using (BatchDeleteCatalog dlg = new BatchDeleteCatalog(a))
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    GcCatalogView.tEcWb1yNoJY(a.Document, true);
                }
            }

            return null;
        }
    }
}
