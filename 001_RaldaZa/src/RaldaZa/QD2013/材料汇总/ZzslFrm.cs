using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>输入要批量设置的增值税率</summary>
    public class ZzslFrm : Form
    {
        private readonly NumericUpDown numZzsl = new NumericUpDown { DecimalPlaces = 2, Maximum = 100, Width = 100 };

        public ZzslFrm()
        {
            Text = "批量设置增值税率";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 80);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            panel.Controls.AddRange(new Control[] { new Label { Text = "增值税率", AutoSize = true }, numZzsl, ok, new Button { Text = "取消", DialogResult = DialogResult.Cancel } });
            Controls.Add(panel);
            AcceptButton = ok;
        }

        public double Zzsl => (double)numZzsl.Value;
    }
}
