/*
 * Lets the user pick several periods in a dialog, shows the columns for those periods in the
 * workspace, and keeps the choice on the document for next time.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.目录;
using RaldaZa.QD2013.WorkSpace.Forms;
using System.Runtime.CompilerServices;
namespace RaldaZa.QD2013.Actions
{
    /// <summary>
    /// 工程.查看多期
    /// </summary>
    [Cmd("工程.查看多期")]
    public sealed class DocumentShowSeveralPartAction : DocumentWorkspaceAction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DocumentShowSeveralPartAction()
        {

        }

        /// <param name="workspace">IDocumentWorkspace</param>  
        /// <returns>IHistoryMemento</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The dialog is seeded with the document's stored selection, so it reopens with the
            // previously chosen periods.
            ShowSeveralPeriosdFrm frm = new ShowSeveralPeriosdFrm(workspace,
                                                                 ((Document)workspace.Document).SelectedPeriosdList);
            // Only on OK are the columns changed and the new list stored back. Cancelling leaves
            // both the view and the stored selection as they were.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                workspace.ShowSelectedYgColumn(frm.PeriosdList);
                ((Document)workspace.Document).SelectedPeriosdList = frm.PeriosdList;
            }

            return null;
        }

    }
}
