using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    // Asks for a new password (typed twice), or for the old one and a new one.
    public class ChangeOrNewPasswordForm : Form
    {
        private readonly TextBox txtOld = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };
        private readonly TextBox txtNew = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };
        private readonly TextBox txtConfirm = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };
        private readonly string oldPassword;

        public ChangeOrNewPasswordForm(bool isNew, string oldPassword)
        {
            this.oldPassword = oldPassword;
            var ok = new Button { Text = "确定", Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            Controls.Add(txtConfirm);
            Controls.Add(txtNew);
            if (!isNew)
                Controls.Add(txtOld);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Height = 180;
        }

        public string Password => txtNew.Text;

        private void Confirm()
        {
            if (Controls.Contains(txtOld) && txtOld.Text != (oldPassword ?? ""))
                return;
            if (txtNew.Text != txtConfirm.Text)
                return;
            DialogResult = DialogResult.OK;
        }

        // True with the new password in pwd when the user confirms it.
        public static bool ChangeOrNewPassword(bool isNew, ref string pwd, IWin32Window owner)
        {
            using (var form = new ChangeOrNewPasswordForm(isNew, pwd))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return false;
                pwd = form.Password;
                return true;
            }
        }
    }
}
