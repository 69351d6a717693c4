/*
 * Defines a user control holding a nested button-click event-argument type.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    public class OutlookBar : System.Windows.Forms.UserControl
    {
        [Serializable]
        public class ButtonClickEventArgs : MouseEventArgs
        {
            /// <summary>
            /// Copies button, click count, position and delta from e.
            /// </summary>
            public ButtonClickEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
            {
            }
        }
    }
}
