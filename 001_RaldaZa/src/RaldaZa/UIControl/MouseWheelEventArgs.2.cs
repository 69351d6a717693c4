/*
 * Adds a Cancel flag to mouse-wheel event data, held in a backing field that the getter and setter
 * read and write directly.
 */
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    public partial class MouseWheelEventArgs : MouseEventArgs
    {
        /// <summary>
        /// 是否取消事件传递
        /// </summary>
        public bool Cancel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return LQb9QuThil; }

            // Only stores the value; nothing in this setter acts on it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { LQb9QuThil = value; }
        }
    }
}
