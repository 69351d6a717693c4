// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    // A small window with a caption line, shown while work runs.
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WaitDialogForm(string caption, string title, Size size)
        {
            Text = title;
            ClientSize = size;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            label.Text = caption;
            Controls.Add(label);
        }

        public void SetCaption(string caption)
        {
            label.Text = caption;
        }
    }
}
