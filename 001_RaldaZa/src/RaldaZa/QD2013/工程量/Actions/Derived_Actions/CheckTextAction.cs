/*
 * Opens the bill-check window for the current view, binding it to the workspace and the view. The
 * window is shown owned by the view the first time, or brought to the front if it is already
 * visible.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.工程量.右键菜单窗体;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.清单检查")]
    public class CheckTextAction : FbfxViewAction
    {
        public CheckTextAction(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var checkForm = 工程量.右键菜单窗体.清单检查New.GetInstance();
            checkForm.TopLevel = true;
            checkForm.WorkSpace = workspace;
            checkForm.ParentView = View;
            // A window that is already visible is only activated rather than shown again.
            if (!checkForm.Visible)
            {
                checkForm.Show(View);
            }
            else
            {
                checkForm.Activate();
            }
            return null;
        }
    }
}
