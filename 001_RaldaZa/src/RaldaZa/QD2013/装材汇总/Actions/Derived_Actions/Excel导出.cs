/*
 * Registered command that shows 导出ExcelForm as a modal dialog for the view's operating tree list,
 * then disposes the form and returns null.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.装材汇总.Forms;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    [Cmd("装材汇总.Excel导出")]
    public class Excel导出 : ZchzViewAction
    {
        public Excel导出(装材汇总Form view)
            : base(view)
        { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (导出ExcelForm frm = new 导出ExcelForm())
            { 
               // The tree list is assigned before Init and ShowDialog run, so both see it.
               frm.CurTreeList = this.View.OperatingTreeList;
               frm.Init();
               frm.ShowDialog();
            }
            return null;
        }
    }
}
