/*
 * Opens the ImportCatalog dialog for the current workspace. When the user confirms it, the action
 * reloads the catalog view from the workspace's document.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace;
using Newtonsoft.Json;
namespace RaldaZa.QD2013.CatalogActions
{
    using DevExpress.XtraTreeList;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Drawing2D;
    using System.IO.IsolatedStorage;
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Properties;
    using RaldaZa.QD2013.WorkSpace;
    using RaldaZa.QD2013.WorkSpace.工程目录;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using IEnumerator = System.Collections.IEnumerator;
    using System.Web;

    [Cmd("目录.导入(合并)工程")]
    class ImportMergeProjectAction : CatalogTreeAction
    {
        public ImportMergeProjectAction(CatalogViews.DocumentCatalogView a)
            : base(a)
        {
        }



        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {

            // The using block disposes the dialog form whether or not the import is confirmed.
            using (var importProjectForm = new ImportCatalog(a))
            {
                // Only an OK result refreshes the view. Cancelling leaves the catalog tree as it
                // was.
                if (importProjectForm.ShowDialog() == DialogResult.OK)
                {
                    // The refresh runs after the dialog has closed. It works on a.Document, the
                    // document of the same workspace that was handed to the dialog.
                    GcCatalogView.RefreshData(a.Document, true);
                }

            }
            // Returns null whatever the dialog result, so no IHistoryMemento is produced.
            return null;
        }
    }
}
