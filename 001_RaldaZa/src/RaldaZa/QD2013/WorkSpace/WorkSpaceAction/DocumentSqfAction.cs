/*
 * Opens the 一键审取费窗体 form obtained for this workspace as a modeless top-level window owned by the
 * main workspace. If it is already visible, it is brought forward instead. Returns null, so no
 * undo step is recorded.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.QdViewShare.Check;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction
{
    [Cmd("工程.一键审取费")]
    public sealed class DocumentSqfAction : DocumentWorkspaceAction
    {
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var tmpForm = 一键审取费窗体.GetInstance(workspace);
            tmpForm.TopLevel = true;
            // A visible form is activated rather than shown again, so repeating the command brings
            // the existing window forward.
            if (!tmpForm.Visible)
            {
                tmpForm.Show(AppWorkspace1.GoldAppWorkspace);
            }
            else
            {
                tmpForm.Activate();
            }
            return null;
        }
    }
}
