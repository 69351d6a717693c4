using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    /// <summary>浮动价：按信息价的浮动价说明输入本次采用的单价</summary>
    public class 浮动价窗体 : Form
    {
        private readonly TextBox txtDj = new TextBox { Width = 120 };

        public 浮动价窗体(XXJMaterialData item)
        {
            Text = "浮动价";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 110);
            txtDj.Text = item.DJ.ToString();
            var ok = new Button { Text = "确定" };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                double v;
                if (!double.TryParse(txtDj.Text, out v)) { txtDj.Focus(); return; }
                DJ = v;
                DialogResult = DialogResult.OK;
            };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[]
            {
                new Label { Text = item.MC + " " + item.GG + " " + item.DW, AutoSize = true }, new Label { Text = item.FDJ, AutoSize = true },
                txtDj, ok, cancel
            });
            panel.SetFlowBreak(panel.Controls[1], true);
            Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public double DJ { get; private set; }
    }
}
