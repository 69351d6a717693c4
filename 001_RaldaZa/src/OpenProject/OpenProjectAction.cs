/*
 * Lets the user pick project files in a dialog filtered by the types FileTypeUtils defines, and
 * opens the chosen paths in a new workspace; cancelling the dialog opens nothing.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using System.Windows.Forms;

namespace OpenProject
{
    [Cmd("工程.打开工程")]
    sealed class OpenProjectAction : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace a)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = ResourceStrings.StringTable.lCt3WjtfUFd(265584);
                //将后缀名列表修改为FileTypeUtils类中定义的后缀名列表
                dialog.Filter = FileTypeUtils.GetFilter(FileTypeUtils.GetOpenDialogFileTypes(), true, true);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // FileNames gives the selection as an array even when one file is chosen.
                    string[] fileNames = dialog.FileNames;
                    a.OpenFilesInNewWorkspace(fileNames);
                }
            }
        }
    }
}
