/*
 * Mouse-wheel event data that adds a settable Cancel flag to the Windows Forms MouseEventArgs
 * values.
 */
namespace RaldaZa.UIControl
{
    /// <summary>
    /// 鼠标滚动事件参数
    /// </summary>
    public partial class MouseWheelEventArgs : System.Windows.Forms.MouseEventArgs
    {
        /// <summary>
        /// Cancel only reads and writes iKbYSfi0ND; nothing in this class acts on it, so setting it
        /// matters only where the event's raiser checks it.
        /// </summary>
        public bool Cancel {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return iKbYSfi0ND; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { iKbYSfi0ND = value; } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WarmUpStub() { cqHDWgqn8pGuctUG9IL.RuntimeBootstrap.APlYt1ZzXbpgg(); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue() { return true; }	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse() { return false; }	}
}
