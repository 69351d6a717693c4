using System;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.App.Tools.万能
{
    /// <summary>电子标导出命令：导出，并可作为一步记入历史</summary>
    public abstract class ElectronicBidExportAction : ProjectCommandBase
    {
        protected static bool ExportBidFile(IDocumentWorkspace workspace, string name, FjDzType type, string fileName)
        {
            return Export(workspace, name, type, string.IsNullOrEmpty(fileName) ? null : fileName);
        }

        protected static void RunWithHistory(IDocumentWorkspace workspace, Func<bool> action, string name)
        {
            workspace.Runer.PerformAction(w => action() ? new NullHistoryMemento(name) : null, false);
        }
    }
}
