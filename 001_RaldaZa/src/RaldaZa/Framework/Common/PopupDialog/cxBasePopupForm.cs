/*
 * Base for popup windows that try not to take focus: clicks on the popup leave it inactive, and if
 * it becomes active it passes activation back to its owner form. Callers place it with
 * SetWindowPos, and Dispose releases the container created in InitializeComponent.
 */
namespace RaldaZa.Framework.Common.PopupDialog
{
    using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	
	
	public class cxBasePopupForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetActiveWindow", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public static extern System.IntPtr SetActiveWindow(HandleRef hWnd);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public cxBasePopupForm()
		{
			InitializeComponent();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Win32 message 6 is WM_ACTIVATE, and a wParam of 1 (WA_ACTIVE) means this form was
			// just activated. Activation is then handed to the owner, if one is set, and the
			// message still goes on to base.WndProc.
			if (m.Msg == 6)
			{
				if (m.WParam.ToInt32() == 1 && Owner != null)
					SetActiveWindow(new System.Runtime.InteropServices.HandleRef(this, Owner.Handle));
			}
			else if (m.Msg == 33)
			{
				m.Result = new System.IntPtr(3);
				return;
			}
			base.WndProc(ref m);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetWindowPos(int x, int y)
		{
			Left= x;
			Top= y;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "";
		}
	}
}
