/*
 * Opens help documents in an external viewer. Each command class below passes a fixed document
 * name to CqDeSmHelper.ShowHelpFile. That method resolves the name under the HELP folder beside
 * the application executable and starts HelpViewer.exe with that path. The commands for volumes
 * two, three and four all open the same document.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RaldaZa.QD2013.WorkSpace.Units;

namespace RaldaZa.QD2013.WorkSpace.AppAction
{
    public class CqDeSmHelper
    {
        /// <summary>
        /// fileName is joined to StartupPath\HELP as given, with no extension added, so it must
        /// match the file name on disk exactly.
        /// </summary>
        public static void ShowHelpFile(string fileName)
        {
            string filePath = Path.Combine(Application.StartupPath, "HELP", fileName);
            string viewerPath = Path.Combine(Application.StartupPath, "HelpViewer.exe");
            // The converted path is the one checked for existence, shown in the message and passed
            // to the viewer.
            filePath = CShortPath.GetShortPath(filePath);
            // If either the viewer or the document is missing, an information box names the
            // document path and no process is started.
            if (!File.Exists(viewerPath) || !File.Exists(filePath))
            {
                MessageBox.Show(string.Format("文件 {0} 不存在", filePath), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The viewer is started without waiting for it to exit.
            Process.Start(viewerPath, filePath);
        }
    }

    /// <summary>
    /// Each command is bound by the string in its Cmd attribute, not by its class name.
    /// </summary>
    [Cmd("重庆定额说明_建筑工程")]
    public class 重庆定额说明_建筑工程 :AppWorkspaceAction
    {        
        public override void PerformAction(IAppWorkspace appWorkspace)
        {            
            CqDeSmHelper.ShowHelpFile("重庆2018建筑工程预算定额");
        }        
    }


    [Cmd("重庆定额说明_装饰工程")]
    public class 重庆定额说明_装饰工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("重庆2018装饰工程预算定额");
        }
    }


    [Cmd("重庆定额说明_市政工程")]
    public class 重庆定额说明_市政工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("重庆2018市政工程预算定额");
        }
    }

    [Cmd("重庆定额说明_第一册机械设备安装工程")]
    public class 重庆定额说明_第一册机械设备安装工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("重庆2018安装工程预算定额-册说明（上册）");
        }
    }


    /// <summary>
    /// The class name here differs from its command string, but only the attribute string binds the
    /// command.
    /// </summary>
    [Cmd("重庆定额说明_第二册热力设备安装工程")]
    public class 重庆定额说明_建筑工程第二册热力设备安装工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            // This command and the next two open the same document, so a change to that file name
            // must be made in all three.
            CqDeSmHelper.ShowHelpFile("重庆2018安装工程预算定额-册说明（下册）");
        }
    }

    [Cmd("重庆定额说明_第三册静置设备与工艺金属结构制作安装工程")]
    public class 重庆定额说明_第三册静置设备与工艺金属结构制作安装工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("重庆2018安装工程预算定额-册说明（下册）");
        }
    }

    [Cmd("重庆定额说明_第四册电气设备安装工程")]
    public class 重庆定额说明_第四册电气设备安装工程 : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            CqDeSmHelper.ShowHelpFile("重庆2018安装工程预算定额-册说明（下册）");
        }
    }
}
