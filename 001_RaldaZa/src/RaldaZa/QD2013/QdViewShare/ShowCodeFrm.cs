using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness.企业数据;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>
    /// 分享码：输入别人分享的分享码，取回分享的文件到本地分享目录。取到时 DialogResult 为 OK。
    /// </summary>
    public class ShowCodeFrm : Form
    {
        private readonly TextBox txtCode = new TextBox { Dock = DockStyle.Top };

        public ShowCodeFrm()
        {
            Text = "分享码";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 90);
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定" };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                if (new ShareService().AddShareFile(txtCode.Text.Trim()))
                    DialogResult = DialogResult.OK;
            };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(txtCode);
            Controls.Add(new Label { Text = "请输入分享码：", Dock = DockStyle.Top });
            Controls.Add(pnl);
        }
    }
}
