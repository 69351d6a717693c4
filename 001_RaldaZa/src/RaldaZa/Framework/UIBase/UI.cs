using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    public static class UI
    {
        private const int WM_SETREDRAW = 11;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public static void SuspendControlPainting(Control control)
        {
            SetRedraw(control, false);
        }

        public static void ResumeControlPainting(Control control)
        {
            SetRedraw(control, true);
        }

        // WM_SETREDRAW exists on Windows only; elsewhere painting goes on.
        private static void SetRedraw(Control control, bool on)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)(on ? 1 : 0), IntPtr.Zero);
            }
        }
    }
}
