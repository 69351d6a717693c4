/*
 * Event data for an OutlookBar button click: it carries the button, click count, position and
 * wheel delta of the original mouse event, plus the OutlookBar button that was clicked.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    /// <summary>
    /// Microsoft Outlook控件
    /// </summary>
    public partial class OutlookBar : UserControl
    {
        #region 自定义事件ButtonClick
        /// <summary>
        /// 自定义事件参数对象ButtonClickEventArgs
        /// </summary>
        [System.Serializable()]
        public class ButtonClickEventArgs : MouseEventArgs
        {
            public ButtonClickEventArgs(MouseEventArgs e)
                : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
            {
            }

            /// <summary>
            /// The setter is internal, so handlers can read the clicked button but cannot replace
            /// it.
            /// </summary>
            public OutlookBarButton SelectedButton { get; internal set; }
        }
        #endregion
    }
}
