using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 自动匹配设置：清单编码（前九位）、名称、项目特征、单位各项是否参与匹配；确定时写回设置
    /// </summary>
    public class 自动匹配设置 : Form
    {
        private readonly AutoMatchSetting setting;
        private readonly CheckBox chkQd9Code = new CheckBox { Text = "清单编码前九位", AutoSize = true };
        private readonly CheckBox chkMC = new CheckBox { Text = "名称", AutoSize = true };
        private readonly CheckBox chkXMTZ = new CheckBox { Text = "项目特征", AutoSize = true };
        private readonly CheckBox chkDW = new CheckBox { Text = "单位", AutoSize = true };

        public 自动匹配设置(AutoMatchSetting setting)
        {
            this.setting = setting;
            chkQd9Code.Checked = setting.IsQd9Code;
            chkMC.Checked = setting.ChkMC;
            chkXMTZ.Checked = setting.ChkXMTZ;
            chkDW.Checked = setting.ChkDW;
            var checks = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            checks.Controls.AddRange(new Control[] { chkQd9Code, chkMC, chkXMTZ, chkDW });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                setting.IsQd9Code = chkQd9Code.Checked;
                setting.ChkMC = chkMC.Checked;
                setting.ChkXMTZ = chkXMTZ.Checked;
                setting.ChkDW = chkDW.Checked;
            };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(checks);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Text = "自动匹配设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(240, 170);
        }
    }
}
