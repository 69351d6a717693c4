/*
 * Opens the batch-delete dialog for the current selection, then recalculates the active catalog
 * and refreshes the view, returning no undo record.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.基础单价.右键菜单窗体;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.批量删除")]
    public class 批量删除 : FbfxViewAction
    {
        public 批量删除(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
            
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            using (BatchOperateXmForm batchOperateXmForm = new BatchOperateXmForm("批量删除"))
            {
                batchOperateXmForm.WorkSpace = documentWorkspace;
                batchOperateXmForm.SelectItem = SelectItem;
                batchOperateXmForm.Init();

                batchOperateXmForm.ShowDialog();
            }
            // These steps run whatever the dialog result was, including cancel, because the return
            // value of ShowDialog is ignored.
            View.CalcActiveCatalog(false);
            View.RefreshView(false);
            return null;
        }
    }
}
