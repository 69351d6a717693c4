/*
 * Nests in the OutlookBar user control a serializable MouseEventArgs subtype for button clicks.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ST = Sw_UIBaseTools.GetFunction;


namespace RaldaZa.Framework.UIBase
{
    /// <summary>
    /// Outlook 扩展控件
    /// </summary>
    public partial class OutlookBar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 按钮鼠标事件处理类
        /// </summary>
        [Serializable]
        public class ButtonClickEventArgs : MouseEventArgs
        {
            /// <summary>
            /// Copies the button, click count, position and wheel delta from an existing mouse
            /// event.
            /// </summary>
            public ButtonClickEventArgs(MouseEventArgs e)
                : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
            {
            }
        }
    }
}
