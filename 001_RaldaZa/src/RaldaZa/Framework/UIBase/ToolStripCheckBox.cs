/*
 * Hosts a new CheckBox on a ToolStrip, available to every designer, with automatic sizing turned
 * off.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RaldaZa.Framework.UIBase
{
    [ToolboxBitmap(typeof(CheckBox)), ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripCheckBox : ToolStripControlHostEx<CheckBox>
    {
        public ToolStripCheckBox()
              : base(new CheckBox())
        {
            // The item keeps whatever size it is given instead of fitting its text.
            this.AutoSize = false;
        }
    }
}
