/*
 * Command bound to a catalog-view key that opens a BatchOutPutCatalog dialog modally for the given
 * workspace and disposes of it once it closes.
 */
using System.Windows.Forms;
using RaldaZa.QD2013;
using CatalogViewCommands;
using CatalogViews;
namespace RaldaZa.QD2013.WorkSpace.工程目录
{
    [Cmd("目录.导出单位工程")]
    class ExportUnitProjectCommand : CatalogViewCommandBase
    {
        public ExportUnitProjectCommand(DocumentCatalogView owner) : base( owner)
	       {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace document)
        {
            using (BatchOutPutCatalog frm = new BatchOutPutCatalog(document))
            {
                frm.ShowDialog();
            }

            // The dialog's result is not checked, and no IHistoryMemento is produced.
            return null;
        }
    }
}
