/*
 * Command that asks the user for a file through the open dialog and has the view restore its
 * reports from the chosen path. It returns no history memento.
 */
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Report.FastReport1;

namespace RaldaZa.QD2013.Report.Actions
{
    [Cmd("报表.导入报表解决方案")]
    public class 导入报表解决方案:ReportViewAction
    {
        public 导入报表解决方案(ReportViewForm view)
            : base(view)
        {

        }

        #region IAction 成员

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var path = OpenFileDialog();
            View.RestoreReports(path);
            return null;
        }
        #endregion
    }
}
