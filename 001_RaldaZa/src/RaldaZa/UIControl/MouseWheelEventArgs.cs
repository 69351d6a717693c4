/*
 * Wheel event arguments that extend MouseEventArgs with a Cancel flag, kept in xpRcjAt7iK, which a
 * handler can set and the raising code can read after handlers return.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 鼠标滚轮事件参数
    /// </summary>
    public partial class MouseWheelEventArgs : MouseEventArgs
    {
        /// <summary>
        /// 是否取消滚动
        /// </summary>
        public bool Cancel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return xpRcjAt7iK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                xpRcjAt7iK = value;
            }
        }
    }
}
