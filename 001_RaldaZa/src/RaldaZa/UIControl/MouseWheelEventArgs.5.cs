/*
 * Adds a settable Cancel flag to mouse event arguments. The property only reads and writes the
 * field RVqSqS5Wtj, so any effect of setting it depends on code that checks it.
 */
namespace RaldaZa.UIControl
{
    using System.Windows.Forms;

    public partial class MouseWheelEventArgs : MouseEventArgs
    {
        public bool Cancel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return RVqSqS5Wtj;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                RVqSqS5Wtj = value;
            }
        }
    }
}
