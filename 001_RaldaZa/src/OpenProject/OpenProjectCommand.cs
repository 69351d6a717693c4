/*
 * Lets the user pick project files with an open dialog filtered to the openable file types, then
 * hands the chosen paths to the workspace to open in a new workspace.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework;
using RaldaZa.Framework.Gui;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013;

namespace OpenProject
{
    /// <summary>
    /// 打开工程.
    /// </summary>
    [Cmd("打开工程")]
    sealed class OpenProjectCommand:AppWorkspaceAction
    {
        public OpenProjectCommand()
            : base()
        {
        }
        public override void PerformAction(IAppWorkspace workspace)
        {
            using (OpenFileDialog s = new OpenFileDialog())
            {
                s.Title = "请选择要打开的“工程”";
                // The filter string is built from the file-type list returned by
                // GetOpenDialogFileTypes.
                s.Filter = FileTypeUtils.GetFilter(FileTypeUtils.GetOpenDialogFileTypes(), true, true);
                if (s.ShowDialog() == DialogResult.OK)
                {
                    string[] sss = s.FileNames;
                    workspace.OpenFilesInNewWorkspace(sss);
                }
            }
        }
    }
}
