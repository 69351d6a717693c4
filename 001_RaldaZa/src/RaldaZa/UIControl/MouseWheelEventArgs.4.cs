/*
 * Adds a settable Cancel flag to mouse-wheel event args, stored in IjOqqdMtdk.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using RaldaZa.QD2013;

namespace RaldaZa.UIControl
{
	public partial class MouseWheelEventArgs : MouseEventArgs
	{
		public bool Cancel
		{
			get {  
				return IjOqqdMtdk;
			}
			set {  
				IjOqqdMtdk = value;
				}
		}
	}
}
