/*
 * Shows one shared settings form next to a toolbar button on the bill quantity view, either
 * showing it or bringing it to the front, and returns no memento.
 */
using RaldaZa.QD2013.BillQuantity;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.其他设置")]
    public class OtherDisplayConfigActionNew: NewFbfxViewAction
    {
        public OtherDisplayConfigActionNew(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            ToolStripItem item = (ToolStripItem)View.toolStrip1.Items["btnOtherDisplayConfigForm"];
            
            // If the toolbar has no button with this key, the action does nothing.
            if (item == null)
            {
                return null;
            }
            OtherDisplayConfigForm form = OtherDisplayConfigForm.GetInstance();
            form.TopLevel = true;
            Point p = View.PointToScreen(item.Bounds.Location);
            // The form's right edge lands 4 pixels past the button's left edge, and its top lands
            // 8 pixels below the button.
            form.Init(View, p.X + 4 - form.Width, p.Y + item.Height + 8, workspace);
            if (!form.Visible)
            {
                form.Show();
            }
            else
            {
                form.Activate();
            }
            return null;
        }
    }
}
