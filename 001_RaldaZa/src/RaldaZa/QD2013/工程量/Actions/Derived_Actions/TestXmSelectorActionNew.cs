/*
 * Opens a modal test dialog for choosing items from the active catalog's Fbfx list, seeded with
 * the current filter's selected items. Nothing read from the dialog is used, and the action
 * returns null.
 */
using RaldaZa.QD2013.Model;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("新测试项目选择范围")]
    public class TestXmSelectorActionNew : NewFbfxViewAction
    {
        public TestXmSelectorActionNew(BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (基础单价.TestSelectorForm1 frm = new 基础单价.TestSelectorForm1())
            {
                // An empty custom list is assigned before Init, so the selector starts with no
                // custom picks.
                frm.xmSelectionControl1.Selector.CustomSelectItems = new System.Collections.Generic.List<XmItem>();
                //设置控件初始状态和数据
                frm.xmSelectionControl1.Selector.Init(XmSelectionType.Gc, XmListType.Fbfx, workspace.ActiveCatalog as GcCatalog, workspace.Selection.XmFilter.SelectItems);
                frm.xmSelectionControl1.Init();

                // The using block disposes the form once the dialog closes.
                frm.ShowDialog();
            }
            return null;

        }
    }
}
