/*
 * Adds a new period to the open document through a dialog, then moves the document and the shared
 * AppSetting values to the newest period and rebuilds the period columns. The command acts only
 * when the document's PeriosdTable exists and already holds at least one entry; otherwise it does
 * nothing. Whatever the dialog result, the current period column is shown again. Null is returned
 * instead of a memento.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.目录;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.Actions
{
    /// <summary>
    /// 工程.添加分期
    /// </summary>
    [Cmd("工程.添加分期")]
    public sealed class DocumentAddPartAction : DocumentWorkspaceAction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DocumentAddPartAction()
        {

        }

        /// <param name="workspace">IDocumentWorkspace</param>  
        /// <returns>IHistoryMemento</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            PeriosdTable pt = (PeriosdTable)((Document)((IDocumentWorkspace)workspace).Document).PeriosdTable;
            if (pt != null)
            {
                if (pt.Count > 0)
                {
                    AddPeriosdFrm frm = new AddPeriosdFrm(pt);
                    DialogResult result = frm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The newest period is the last table entry. For example, if the dialog
                        // grows the table from 2 to 3 entries, CurrentPeriosdIdx and CurPeriodNo
                        // become 2 and CurPeriodCount becomes 3. If the table is empty here,
                        // CurPeriodNo keeps its earlier value for AddElementPeriod.
                        if (pt.Count > 0)
                        {
                            ((Document)((IDocumentWorkspace)workspace).Document).CurrentPeriosdIdx = pt.Count - 1;
                            AppSetting.CurPeriodCount = pt.Count;
                            AppSetting.CurPeriodNo = pt.Count - 1;
                        }

                        ((IDocumentWorkspace)workspace).App.InitYgUI();
                        ((Document)((IDocumentWorkspace)workspace).Document).AddElementPeriod(AppSetting.CurPeriodNo);
                        ((IDocumentWorkspace)workspace).AddYgColunm();
                    }

                    ((IDocumentWorkspace)workspace).ShowCurrentYgColunm();
                }
            }

            return null;
        }
    }

}
