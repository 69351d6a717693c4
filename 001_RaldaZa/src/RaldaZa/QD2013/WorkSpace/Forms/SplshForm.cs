using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// Splash window shown while the start-up work runs; the work reports each step through the
    /// status callback.
    /// </summary>
    public class SplshForm : Form
    {
        private readonly Label lblStatus = new Label { Dock = DockStyle.Bottom, Height = 24 };

        public SplshForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 240);
            Controls.Add(lblStatus);
        }

        private void SetStatus(string text)
        {
            lblStatus.Text = text;
            lblStatus.Refresh();
        }

        public static void ShowSplshForm(Action<Action<string>> work)
        {
            using (SplshForm form = new SplshForm())
            {
                form.Show();
                form.Refresh();
                work(new Action<string>(form.SetStatus));
            }
        }
    }
}
