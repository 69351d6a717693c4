/*
 * Opens the quota merge dialog for the current list type and refreshes the view when the user
 * confirms with OK. The dialog is always disposed, and the action returns null as its memento.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    //合并【定额】
    [Actions.Cmd("新工程量(定额).合并")]
    public class 定额合并New : NewFbfxViewAction
    {

        public 定额合并New(RaldaZa.QD2013.BillQuantity.BillQuantityForm view)
            : base(view)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When JjCommon.IsShModel is true the command does nothing.
            if (JjCommon.IsShModel) return null;
            定额合并窗体 dlg = new 定额合并窗体();
            try
            {
                dlg.WorkSpace = workspace;
                dlg.XmListType = View.XmListType;
                // WorkSpace and XmListType are set before Init, and the dialog is shown only after
                // Init.
                dlg.Init();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // A cancelled dialog leaves the view as it was.
                    View.RefreshView(false);
                }
            }
            finally
            {
                if (dlg != null)
                {
                    dlg.Dispose();
                }
            }
            return null;
        }
    }
}
