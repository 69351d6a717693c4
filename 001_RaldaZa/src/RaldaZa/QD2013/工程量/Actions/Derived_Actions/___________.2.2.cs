/*
 * Opens a dialog for the selected item after giving it the workspace and that item, but only when
 * the item passes IsDex. If the dialog is confirmed, the view is repainted and the expansion view
 * is fully refreshed.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using RaldaZa.QD2013.BillQuantity;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.应用组价方式于选定定额", 1004)]
    public class 应用组价方式于选定定额 : FbfxViewAction
    {
        public 应用组价方式于选定定额(BillQuantityForm view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            应用组价方式于选定定额窗体 应用组价方式于选定定额窗体 = null;
            // With no selection, or with an item that fails IsDex, no dialog is shown.
            if (SelectItem == null)
            {
                return null;
            }
            if (!((XmItem)SelectItem).IsDex())
            {
                return null;
            }
            应用组价方式于选定定额窗体 = new 应用组价方式于选定定额窗体();
            应用组价方式于选定定额窗体.WorkSpace = (IDocumentWorkspace)workspace;
            应用组价方式于选定定额窗体.CurXmItem = (XmItem)SelectItem;
            try
            {
                应用组价方式于选定定额窗体.Init();
                if (应用组价方式于选定定额窗体.ShowDialog() == DialogResult.OK)
                {
                    base.View.RefreshView(isOnlyRepaint: true);
                    base.View.RefreshActiveExpansionView(isOnlyRepaint: false);
                }
                // Null is returned whether or not the dialog was confirmed, so this action adds no
                // undo entry.
                return null;
            }
            finally
            {
                if (应用组价方式于选定定额窗体 != null)
                {
                    应用组价方式于选定定额窗体.Dispose();
                }
            }
        }
    }
}
