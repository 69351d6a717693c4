/*
 * Command that restores reports without asking the user for a file.
 */
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Report.FastReport1;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.QDCommon;
using System.IO;

namespace RaldaZa.QD2013.Report.Actions
{
    [Cmd("报表.恢复默认报表")]
    public class 恢复默认报表:ReportViewAction
    {
        public 恢复默认报表(ReportViewForm view)
            : base(view)
        {

        }

        #region IAction 成员

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The path is the QdConstant.ReportFileName file inside the current province folder,
            // so the reports restored depend on which province is current.
            var path = Path.Combine(QdPath.GetCurrentProvincePath(), QdConstant.ReportFileName);
            View.RestoreReports(path);
            return null;
        }

        #endregion
    }
}
