using System.Drawing;

namespace RaldaZa.Framework.Core
{
    public sealed partial class WaitDialogForm
    {
        public WaitDialogForm(string description, string caption)
            : this(description, caption, new Size(355, 123), null)
        {
        }
    }
}
