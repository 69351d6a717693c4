/*
 * Command action that, when the selected item passes IsDex, opens a modal form bound to the
 * workspace and that item. It refreshes the bill-quantity view only when the form closes with OK,
 * and returns null on every path.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.右键菜单窗体;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.应用组价方式于选定定额", 1004)]
    public class 应用组价方式于选定定额New : NewFbfxViewAction
    {
        public 应用组价方式于选定定额New(BillQuantityForm view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Both guards return before the form is created, so the form never receives a null
            // item or one that fails IsDex.
            if (SelectItem == null)
                return null;
            if (!SelectItem.IsDex())
                return null;

            using (应用组价方式于选定定额窗体 form = new 应用组价方式于选定定额窗体())
            {
                form.WorkSpace = workspace;
                form.CurXmItem = SelectItem;
                form.Init();

                form.ShowDialog();
                if (form.DialogResult != System.Windows.Forms.DialogResult.OK)
                    return null;

                // The full view refresh runs before the expansion view refresh, and both are
                // skipped when the dialog is cancelled.
                View.RefreshView(true);
                View.RefreshActiveExpansionView(false);
                return null;
            }
        }
    }
}
