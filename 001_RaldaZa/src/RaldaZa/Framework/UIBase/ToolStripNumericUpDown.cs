/*
 * Hosts a new NumericUpDown on a ToolStrip, available to every designer, with automatic sizing
 * turned off.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RaldaZa.Framework.UIBase
{
    [ToolboxBitmap(typeof(NumericUpDown)), ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripNumericUpDown : ToolStripControlHostEx<NumericUpDown>
    {
        public ToolStripNumericUpDown()
                : base(new NumericUpDown())
        {
            // The item keeps whatever size it is given instead of fitting the spinner's content.
            this.AutoSize = false;
        }
    }
}
