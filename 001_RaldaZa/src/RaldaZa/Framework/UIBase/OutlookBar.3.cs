/*
 * Defines the event arguments for an OutlookBar button click, copying the button, clicks, position
 * and wheel delta from a MouseEventArgs.
 */
using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    public class OutlookBar : System.Windows.Forms.UserControl
    {
        #region Events
        [System.Serializable]
        public class ButtonClickEventArgs : MouseEventArgs
        {
            public ButtonClickEventArgs(MouseEventArgs e)
                : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
            {
            }
        }
        #endregion
    }
}
