/*
 * Hosts a new RadioButton on a ToolStrip, available to every designer, with automatic sizing
 * turned off.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RaldaZa.Framework.UIBase
{
    [ToolboxBitmap(typeof(RadioButton)), ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripRadioButton : ToolStripControlHostEx<RadioButton>
    {
        public ToolStripRadioButton()
            : base(new RadioButton())
        {
            // The item keeps whatever size it is given instead of fitting its text.
            this.AutoSize = false;
        }
    }
}
