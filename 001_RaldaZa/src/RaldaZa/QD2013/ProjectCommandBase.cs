using System.IO;
using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013
{
    /// <summary>工程导出命令：按电子标类型把当前工程导出到用户选定的文件</summary>
    public abstract class ProjectCommandBase : DocumentWorkspaceAction
    {
        protected static bool Export(IDocumentWorkspace workspace, string name, FjDzType type, string fileName)
        {
            if (workspace == null || workspace.Document == null)
                return false;
            using (SaveFileDialog dlg = new SaveFileDialog { FileName = fileName ?? workspace.GetFriendlyName() })
            {
                if (dlg.ShowDialog(workspace.MainForm) != DialogResult.OK)
                    return false;
                FjdzExport export = new FjdzExport { Option = new FjdzExportOption { Name = name, Type = type, FjDzType = type, FunctionMark = type } };
                export.ExportToFile(workspace, dlg.FileName);
            }
            return true;
        }

        protected void ExportBoq(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            Export(workspace, name, type, null);
        }

        protected void ExportTenderList(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            Export(workspace, name, type, null);
        }

        protected void ExportGuideline(IDocumentWorkspace workspace, string name)
        {
            Export(workspace, name, FjDzType.投标报价, null);
        }
    }

    public abstract class CommandBase : ProjectCommandBase
    {
        protected void I8xA7gR6xnJ(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            Export(workspace, name, type, null);
        }

        protected void eZgA7shZdKr(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            Export(workspace, name, type, null);
        }
    }

    /// <summary>重庆招投标导出：投标报价，默认文件名由命令给出</summary>
    public abstract class CqztbActionBase : ProjectCommandBase
    {
        protected void TxtKgkbDeh8(IDocumentWorkspace workspace, string fileName)
        {
            Export(workspace, Path.GetFileNameWithoutExtension(fileName), FjDzType.投标报价, fileName);
        }
    }
}
