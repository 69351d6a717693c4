using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.装材汇总.Forms
{
    /// <summary>运距设置：按运距给装材定运杂费率；有选中的装材只改选中的，否则改全部</summary>
    public class 运距设置Form : Form
    {
        private readonly NumericUpDown numRate = new NumericUpDown { DecimalPlaces = 2, Maximum = 100, Width = 100 };

        public 运距设置Form()
        {
            Text = "运距设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 80);
            var ok = new Button { Text = "确定" };
            ok.Click += (s, e) => { Apply(); DialogResult = DialogResult.OK; };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            panel.Controls.AddRange(new Control[] { new Label { Text = "运杂费率(%)", AutoSize = true }, numRate, ok, new Button { Text = "取消", DialogResult = DialogResult.Cancel } });
            Controls.Add(panel);
            AcceptButton = ok;
        }

        public IDocumentWorkspace Workspace { get; set; }

        public ZpsClList AllItems { get; set; }

        public List<ZpsClItem> SelectItems { get; set; }

        private void Apply()
        {
            IEnumerable<ZpsClItem> items = SelectItems != null && SelectItems.Count > 0 ? SelectItems : (IEnumerable<ZpsClItem>)AllItems ?? new ZpsClItem[0];
            foreach (ZpsClItem item in items.ToList())
                item.YzfRate = (double)numRate.Value;
        }
    }
}
