/*
 * An action bound to command 工程量.导入 that only passes its view to CopyProjectDataForm.InitAndShow.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.导入")]
    public class 导入New : RaldaZa.QD2013.工程量.Actions.NewFbfxViewAction
    {
        public 导入New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }


        /// <summary>
        /// Returns null, so no undo step is recorded here.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The workspace argument goes unused here; the form receives only this.View.
            CopyProjectDataForm.InitAndShow(this.View);
            return null;
        }
    }
}
