/*
 * Opens the bill-merge dialog for the selected item and refreshes the view after the dialog closes
 * with OK.
 */
using RaldaZa.QD2013.工程量.右键菜单窗体;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量(清单).合并")]
    public class 清单合并 : FbfxViewAction
    {
        public 清单合并(BillQuantity.BillQuantityForm view) : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When nothing is selected, or the item fails IsQdx, no dialog opens and null is
            // returned.
            if (SelectItem != null && SelectItem.IsQdx())
            {
                using (var form = new 清单合并窗体())
                {
                    form.CurXmItem = SelectItem;
                    form.Workspace = workspace;
                    form.Init();
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        View.RefreshView(false);
                }
            }
            return null;
        }
    }
}
