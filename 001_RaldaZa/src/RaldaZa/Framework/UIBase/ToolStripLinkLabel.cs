/*
 * Hosts a new LinkLabel on a ToolStrip, available to every designer, with automatic sizing turned
 * off.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RaldaZa.Framework.UIBase
{
    [ToolboxBitmap(typeof(LinkLabel)), ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripLinkLabel : ToolStripControlHostEx<LinkLabel>
    {
        public ToolStripLinkLabel()
                : base(new LinkLabel())
        {
            // The item keeps whatever size it is given instead of fitting its text.
            this.AutoSize = false;
        }
    }
}
