using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>调价前确认：是否先备份工程、是否先做更新检查</summary>
    public class UpdateForm : Form
    {
        private readonly CheckBox chkBackup = new CheckBox { Text = "调整前备份工程文件", AutoSize = true, Checked = true };
        private readonly CheckBox chkUpdate = new CheckBox { Text = "调整前检查更新", AutoSize = true };

        public UpdateForm()
        {
            Text = "确认";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Width = 300;
            Height = 160;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            pnl.Controls.AddRange(new Control[] { chkBackup, chkUpdate });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(pnl);
            Controls.Add(buttons);
        }

        public bool IsBackup => chkBackup.Checked;
        public bool IsUpdate => chkUpdate.Checked;
    }
}
