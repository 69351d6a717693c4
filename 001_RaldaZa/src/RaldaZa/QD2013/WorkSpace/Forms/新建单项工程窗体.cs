using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>新建单项工程：录入名称与编码</summary>
    public class 新建单项工程窗体 : Form
    {
        private readonly TextBox txtMc = new TextBox();
        private readonly TextBox txtBm = new TextBox();

        public string GcMc { get { return txtMc.Text.Trim(); } }

        public string Bm { get { return txtBm.Text.Trim(); } }

        public 新建单项工程窗体() : this(true) { }

        internal 新建单项工程窗体(bool withBm)
        {
            Text = "新建单项工程";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, withBm ? 110 : 80);
            Controls.Add(new Label { Text = "名称", Location = new Point(12, 15), AutoSize = true });
            txtMc.SetBounds(70, 12, 215, 22);
            Controls.Add(txtMc);
            if (withBm)
            {
                Controls.Add(new Label { Text = "编码", Location = new Point(12, 45), AutoSize = true });
                txtBm.SetBounds(70, 42, 215, 22);
                Controls.Add(txtBm);
            }
            var ok = new Button { Text = "确定", Location = new Point(129, ClientSize.Height - 35), DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", Location = new Point(210, ClientSize.Height - 35), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    /// <summary>新建单项工程：只录入名称</summary>
    public class 新建单项工程窗体2 : 新建单项工程窗体
    {
        public 新建单项工程窗体2() : base(false) { }

        public IDocumentWorkspace Workspace { get; private set; }

        public void Init(IDocumentWorkspace doc)
        {
            Workspace = doc;
        }

        public string GetName()
        {
            return GcMc;
        }
    }
}
