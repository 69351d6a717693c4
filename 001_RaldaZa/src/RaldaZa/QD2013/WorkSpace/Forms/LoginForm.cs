using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RaldaZa.Framework.Core.CXAPI;
using RaldaZa.Framework.Core.Helper;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// Login window: asks for account and password and signs in through UcSysAPI. Only a sign-in
    /// that the service accepts closes it with OK and fills UserInfo.
    /// </summary>
    public class LoginForm : Form
    {
        private readonly TextBox txtName = new TextBox { Location = new Point(70, 12), Width = 190 };
        private readonly TextBox txtPwd = new TextBox { Location = new Point(70, 42), Width = 190, UseSystemPasswordChar = true };

        public LoginForm(Form owner)
        {
            Owner = owner;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 115);
            Button btnOk = new Button { Text = "登录", Location = new Point(104, 78) };
            Button btnCancel = new Button { Text = "取消", Location = new Point(185, 78), DialogResult = DialogResult.Cancel };
            btnOk.Click += new EventHandler(this.btnOk_Click);
            Controls.AddRange(new Control[]
            {
                new Label { Text = "账号", Location = new Point(12, 15), AutoSize = true },
                new Label { Text = "密码", Location = new Point(12, 45), AutoSize = true },
                txtName, txtPwd, btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Signs in with the account saved for automatic login, if there is one.
        /// </summary>
        public bool IsAutoLogin()
        {
            string accountFile = QdPath.GetAccountFilePath();
            if (!File.Exists(accountFile))
                return false;
            try
            {
                string text = CryptUtils.DesDecrypt(File.ReadAllText(accountFile, Encoding.Default));
                UserLogin user = JsonHelper.DataContractJsonDeserialize<UserLogin>(text);
                string message;
                return user != null && user.IsAutoLogin == 1 && Login(user.LoginName, user.LoingPassword, out message);
            }
            catch
            {
                return false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string message;
            try
            {
                if (Login(txtName.Text.Trim(), txtPwd.Text, out message))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static bool Login(string name, string pwd, out string message)
        {
            UcSysAPI api = new UcSysAPI();
            string loginTime;
            bool ok = api.IsLoginResult(name, pwd, out loginTime);
            message = api.ReturnInfo;
            if (ok)
            {
                QDCommon.UserInfo.Name = name;
                QDCommon.UserInfo.Pwd = pwd;
                QDCommon.UserInfo.TokenID = api.TokenID;
                QDCommon.UserInfo.LoginTime = DateTime.Now;
                QDCommon.UserInfo.IsLogin = true;
            }
            return ok;
        }
    }
}
