/*
 * Adds a settable Cancel flag to mouse event arguments. The flag is stored in cancelFlag and
 * returned unchanged by the getter.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RaldaZa.UIControl
{
	public partial class MouseWheelEventArgs: MouseEventArgs
	{
		/// <summary>
		/// 获取或设置一个值，该值指示是否应该终止事件。
		/// </summary>
		public bool Cancel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return cancelFlag; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { cancelFlag = value; }
		}
	}
}
