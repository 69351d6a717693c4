using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>右键菜单的勾选窗体：一个勾选列表与确定、取消；以确定关闭时执行 OnConfirmed</summary>
    public abstract class 勾选列表窗体 : Form
    {
        protected readonly CheckedListBox CheckList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        protected 勾选列表窗体(string title)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Width = 480;
            Height = 360;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(CheckList);
            Controls.Add(pnl);
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) OnConfirmed(); };
        }

        protected abstract void OnConfirmed();
    }
}
