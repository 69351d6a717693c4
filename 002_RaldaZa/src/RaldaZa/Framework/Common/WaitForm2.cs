using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// Modal wait window with a caption and a text line; both may be changed from any thread.
    /// </summary>
    public class WaitForm2 : Form
    {
        private readonly Label captionLabel = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Label textLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WaitForm2()
            : this(null, "", "")
        {
        }

        public WaitForm2(Control parent, string caption, string text)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 100);
            Controls.Add(textLabel);
            Controls.Add(captionLabel);
            captionLabel.Text = Text = caption;
            textLabel.Text = text;
            if (parent == null)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(parent.Left + (parent.Width - Width) / 2, parent.Top + (parent.Height - Height) / 2);
            }
        }

        private void OnUI(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        public void SetText(string text)
        {
            OnUI(() => textLabel.Text = text);
        }

        public void SetCaption(string caption)
        {
            OnUI(() => captionLabel.Text = Text = caption);
        }

        public void CloseLoadingForm()
        {
            OnUI(Close);
        }
    }
}
