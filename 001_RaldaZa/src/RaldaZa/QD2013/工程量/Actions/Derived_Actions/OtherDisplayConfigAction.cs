/*
 * Opens the other-display settings popup just under a tool strip button, and does nothing when
 * that button cannot be found.
 */
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.其他设置")]
    public class OtherDisplayConfigAction : FbfxViewAction
    {
        public OtherDisplayConfigAction(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var item = View.toolStrip1.Items[ResourceStrings.ResourceStrings.BVFctyIUC6u(512426)];
            if (item == null)
                return null;

            var form = OtherDisplayConfigForm.GetInstance();
            form.TopLevel = true;
            var point = View.PointToScreen(item.Bounds.Location);
            // The position is computed as X = point.X + 4 − form width and Y = point.Y + button
            // height + 8. For example, point (500,100), height 20 and width 300 give (204,128).
            form.Init(View, point.X + 4 - form.Width, point.Y + item.Height + 8, workspace);
            if (form.Visible)
                form.Activate();
            else
                form.Show();
            return null;
        }
    }
}
