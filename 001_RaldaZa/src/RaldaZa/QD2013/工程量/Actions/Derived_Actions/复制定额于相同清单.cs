/*
 * Runs a command that acts only when the workspace document, cast to GcCatalog, reports IsQdjj. It
 * then opens a modal dialog bound to the workspace. When the dialog is confirmed, it recalculates
 * the whole project and then refreshes the view.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.复制定额于相同清单")]
    public class 复制定额于相同清单 : FbfxViewAction
    {
        public 复制定额于相同清单(BillQuantityForm view) : base(view) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            复制定额于相同清单窗体 From = null;
            if (((GcCatalog)workspace.Document).IsQdjj())
            {

                From = new 复制定额于相同清单窗体();
            }
            else
            {

                // Any other document kind ends here, with no dialog and no message.
                return null;
            }
            try
            {
                From.Workspace = workspace;
                From.Init("");
                if (From.ShowDialog() == DialogResult.OK)
                {
                    // The project is recalculated before the view is refreshed, so the refresh
                    // shows the new totals.
                    workspace.Calcer.CalcProject(false);
                    base.View.RefreshView(false);
                }
            }
            finally
            {
                // Runs on every exit path, whether the dialog was cancelled, confirmed or threw.
                if (From != null) From.Dispose();
            }
            return null;
        }
    }
}
