using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    /// <summary>
    /// The window of a WaitWindow: once shown it runs the worker on a background thread, keeps its
    /// result or exception, and closes when the worker ends.
    /// </summary>
    internal sealed class WindowThread : Form
    {
        private readonly WaitWindow parent;
        internal Label messageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        internal object result;
        internal Exception exception;

        public WindowThread(WaitWindow parent)
        {
            this.parent = parent;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 80);
            Controls.Add(messageLabel);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            WaitWindowEventArgs args = new WaitWindowEventArgs(parent, parent.arguments);
            new Thread(() =>
            {
                try
                {
                    parent.workerMethod(parent, args);
                    result = args.Result;
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
                try
                {
                    BeginInvoke(new MethodInvoker(Close));
                }
                catch (InvalidOperationException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void SetWindowMessage(string message)
        {
            messageLabel.Text = message;
        }

        public void CancelWindow()
        {
            Close();
        }
    }
}
