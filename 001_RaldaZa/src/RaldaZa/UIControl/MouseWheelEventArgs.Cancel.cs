/*
 * Mouse wheel event data that adds a settable Cancel flag to the standard mouse event arguments.
 */
using System;
using System.Windows.Forms;
 

namespace RaldaZa.UIControl
{
    public partial class MouseWheelEventArgs : MouseEventArgs
    {
        public MouseWheelEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }

        public Boolean Cancel { get; set; }
    }

}
