using System.Windows.Forms;

namespace 工作特征和工作内容
{
    /// <summary>自定义特征显示的序号</summary>
    public class 显示规则序号自定义 : Form
    {
        private readonly TextBox txt = new TextBox { Dock = DockStyle.Top };

        public 显示规则序号自定义()
        {
            Text = "显示规则序号自定义";
            StartPosition = FormStartPosition.CenterParent;
            Height = 130;
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(txt);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string XhUserDefind
        {
            get { return txt.Text; }
        }

        public void Init(string xh)
        {
            txt.Text = xh;
        }
    }
}
