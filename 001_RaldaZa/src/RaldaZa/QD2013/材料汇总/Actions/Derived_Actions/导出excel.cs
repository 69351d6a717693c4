/*
 * Shows a modal export dialog over the view's operating tree list and disposes of it once the
 * dialog closes.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.HistoryMementos;
namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.导出excel")]
    public class 导出excel : ClhzViewAction
    {
        public 导出excel(MaterialSummaryYgForm materialSummaryForm) : base(materialSummaryForm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var form = new 导出ExcelForm())
            {
                // The tree list is handed to the dialog before Init is called.
                form.CurTreeList = View.OperatingTreeList;
                form.Init();
                form.ShowDialog();
            }
            // Returning null records nothing for undo.
            return null;
        }
    }
}
