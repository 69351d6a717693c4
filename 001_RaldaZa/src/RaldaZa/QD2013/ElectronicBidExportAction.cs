using System;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013
{
    /// <summary>电子标投标导出命令（如 工程.腾冲市电子标.投标）：导出选项已在云南导则窗体中选定</summary>
    public abstract class ElectronicBidExportAction : ProjectCommandBase
    {
        // 云南导则格式的电子标文件；fileName 为对话框中默认的文件名（没有时用 name）
        protected bool ExportBidFile(IDocumentWorkspace workspace, string name, FjDzType type, string fileName)
        {
            return ExportYnGuideline(workspace, string.IsNullOrEmpty(fileName) ? name : fileName, true, type);
        }

        // 导出记为名为 name 的一步操作
        protected void RunWithHistory(IDocumentWorkspace workspace, Func<bool> export, string name)
        {
            ((IRuner)workspace).PerformAction(ws => export() ? new NullHistoryMemento(name) : null, true);
        }
    }
}
