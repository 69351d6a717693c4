/*
 * Shows the 定额合并窗体 dialog, configured with the workspace and the view's XmListType. The view is
 * refreshed only if the dialog returns OK. This action always returns null, so it adds no undo
 * entry itself.
 */
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    using RaldaZa.QD2013.BillQuantity;
    using RaldaZa.QD2013.HistoryMementos;
    using RaldaZa.QD2013.工程量.右键菜单窗体;
    using System.Windows.Forms;

    [Cmd("工程量(定额).合并")]
    public class 定额合并 : FbfxViewAction
    {
        public 定额合并(BillQuantityForm view) : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            定额合并窗体 form = new 定额合并窗体();
            try
            {
                form.WorkSpace = workspace;
                form.XmListType = this.View.XmListType;
                // Init runs after both properties are assigned.
                form.Init();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.View.RefreshView(false);
                }
            }
            finally
            {
                // The dialog is disposed even if Init or ShowDialog throws.
                if (form != null)
                {
                    form.Dispose();
                }
            }
            return null;
        }
    }
}
