/*
 * Runs a replace command on the selected bill item. When the selection is a Dex item, it opens a
 * batch-replace dialog with that item and the workspace, and refreshes the views only if the
 * dialog returns OK. No undo record is returned.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Forms;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 批量替换
    /// </summary>
    [Cmd("工程量.批量替换")]
    public class 批量替换 : FbfxViewAction
    {
        public 批量替换(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {

        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            if (SelectItem != null)
            {
                // A null selection, or one for which IsDex is false, ends the command here without
                // a dialog; only a Dex selection is cast to XmItem below.
                if (!SelectItem.IsDex())
                {
                    return null;
                }

                using (BatchReplaceXmForm replaceXmForm = new BatchReplaceXmForm { WorkSpace = documentWorkspace, OldDeItem = (XmItem)SelectItem })
                {
                    replaceXmForm.Init();

                    // Init runs before the dialog is shown, and cancelling leaves both views
                    // unrefreshed.
                    if (replaceXmForm.ShowDialog() == DialogResult.OK)
                    {
                        View.RefreshView(true);
                        View.RefreshActiveExpansionView(false);
                    }
                }
            }

            return null;
        }
    }

}
