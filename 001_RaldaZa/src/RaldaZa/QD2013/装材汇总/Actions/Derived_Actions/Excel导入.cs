/*
 * Registers a command that opens an Excel import dialog bound to the current view and workspace,
 * then recalculates the active catalog, refreshes the view and flags it as changed, but only if
 * the dialog returns OK.
 */
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using RaldaZa.QD2013.装材汇总.Forms;
using RaldaZa.Framework;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    [Cmd("装材汇总.Excel导入")]
    public class Excel导入 : ZchzViewAction
    {
        public Excel导入(装材汇总Form view)
            : base(view)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Import is allowed only in a lowest-level chapter.
            if(this.CheckLastCatalog()) return null;

            using (RaldaZa.QD2013.装材汇总.Forms.frmExcelImport frm = new RaldaZa.QD2013.装材汇总.Forms.frmExcelImport())
            {
                // The dialog needs the view and workspace before it is shown.
                frm.view = this.View;
                frm.WorkSpace = workspace;
                if (frm.ShowDialog() == DialogResult.OK)
                { 
                    workspace.Calcer.CalcActiveCatalog(false);
                    View.RefreshView(false);
                    View.IsChange = true;
                }

            }

            // No history memento is returned, so the import has no undo entry.
            return null;
        }
    }
}
