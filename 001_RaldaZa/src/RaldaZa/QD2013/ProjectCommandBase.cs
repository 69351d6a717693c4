using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.exports;

namespace RaldaZa.QD2013
{
    /// <summary>工程导出命令：把当前工程按导出类型写到用户选定的文件</summary>
    public abstract class ProjectCommandBase : DocumentWorkspaceAction
    {
        // 选定要写的文件，取消时为 null；name 为命令给出的文件名
        protected static string ChooseExportFile(IDocumentWorkspace workspace, string name)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { FileName = string.IsNullOrEmpty(name) ? workspace.GetFriendlyName() : name })
            {
                return dlg.ShowDialog(workspace.MainForm) == DialogResult.OK ? dlg.FileName : null;
            }
        }

        // 云南导则格式文件：isForYn 时写云南电子文件的标记，type 为导出类型（招标工程量清单、控制价、投标报价）
        protected internal static bool ExportYnGuideline(IDocumentWorkspace workspace, string name, bool isForYn, FjDzType type)
        {
            return Export(workspace, name, type, null, isForYn);
        }

        // 按导出类型写文件，fileName 为对话框中默认的文件名（没有时用 name）
        protected static bool Export(IDocumentWorkspace workspace, string name, FjDzType type, string fileName)
        {
            return Export(workspace, name, type, fileName, false);
        }

        private static bool Export(IDocumentWorkspace workspace, string name, FjDzType type, string fileName, bool isForYn)
        {
            if (workspace == null || workspace.Document == null)
                return false;
            string path = ChooseExportFile(workspace, string.IsNullOrEmpty(fileName) ? name : fileName);
            if (path == null)
                return false;
            new 云南导则导出().ExportToFile(workspace, path, isForYn, type);
            return true;
        }

        // 重庆全国导则格式文件（投标报价）
        protected internal static bool ExportCqGuideline(IDocumentWorkspace workspace, string name)
        {
            if (workspace == null || workspace.Document == null)
                return false;
            string fileName = ChooseExportFile(workspace, name);
            if (fileName == null)
                return false;
            new 重庆全国导则导出().ExportToFile(workspace, fileName);
            return true;
        }

        // 重庆招标工程量清单、控制价：全国导则格式，该格式不记导出类型
        protected void ExportBoq(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            ExportCqGuideline(workspace, name);
        }

        // 公布用的招标清单、招标控制价
        protected void ExportTenderList(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            ExportYnGuideline(workspace, name, false, type);
        }

        // 云南导则投标文件（导出选项已在云南导则窗体中选定）
        protected void ExportGuideline(IDocumentWorkspace workspace, string name)
        {
            ExportYnGuideline(workspace, name, true, FjDzType.投标报价);
        }
    }

    public abstract class CommandBase : ProjectCommandBase
    {
        // 招标清单(含定额)(公布用) 所调：与 招标清单(公布用) 的 ExportTenderList 同形
        protected void ExportTenderListWithRations(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            ExportTenderList(workspace, name, type);
        }
    }

    /// <summary>重庆招投标导出：全国导则格式文件，默认文件名由命令给出</summary>
    public abstract class CqztbActionBase : ProjectCommandBase
    {
        protected void ExportChongqingGuideline(IDocumentWorkspace workspace, string fileName)
        {
            ExportCqGuideline(workspace, fileName);
        }
    }
}
