/*
 * Generic ToolStripControlHost that remembers the hosted control's type, so callers read it back
 * already typed through AsControl.
 */
using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    public class ToolStripControlHostEx<TControl> : ToolStripControlHost where TControl : Control, new()
    {
        public ToolStripControlHostEx(TControl control)
            : base(control)
        {
        }

        public TControl AsControl => Control as TControl;
    }
}
