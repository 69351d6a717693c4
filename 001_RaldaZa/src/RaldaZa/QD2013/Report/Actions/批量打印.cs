/*
 * Command that hands printing to ReportViewForm.MultiOutPrint. It shows no dialog of its own and
 * returns no history memento.
 */
using RaldaZa.QD2013.Report.FastReport1;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Actions;

namespace RaldaZa.QD2013.Report.Actions
{
    [Cmd("报表.批量打印")]
    public class 批量打印 : ReportViewAction
    {
        public 批量打印(ReportViewForm view)
            : base(view)
        {
        }

        #region IAction 成员

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            View.MultiOutPrint();
            return null;
        }
        #endregion
    }
}
