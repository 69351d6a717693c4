using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.装材汇总.Forms
{
    /// <summary>批量设置：给全部装材（含下级）统一设归属阶段</summary>
    public class frmPatchSet : Form
    {
        private readonly CheckBox chkGs = new CheckBox { Text = "归属阶段", AutoSize = true };
        private readonly ComboBox cbGs = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };

        public frmPatchSet()
        {
            Text = "批量设置";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(330, 80);
            var ok = new Button { Text = "确定" };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                Apply(AllItems);
                IsChangeGs = chkGs.Checked && cbGs.SelectedItem != null;
                DialogResult = DialogResult.OK;
            };
            var pnl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            pnl.Controls.AddRange(new Control[] { chkGs, cbGs, ok, cancel });
            Controls.Add(pnl);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public IDocumentWorkspace Workspace { get; set; }

        public ZpsClList AllItems { get; set; }

        public List<GSJDItem> GsjdItems { get; set; }

        public bool IsChangeGs { get; private set; }

        public void Init()
        {
            cbGs.Items.Clear();
            if (GsjdItems != null)
                cbGs.Items.AddRange(GsjdItems.Select(g => (object)g.Name).ToArray());
            if (cbGs.Items.Count > 0)
                cbGs.SelectedIndex = 0;
        }

        private void Apply(ZpsClList list)
        {
            if (list == null)
                return;
            foreach (ZpsClItem item in list)
            {
                if (chkGs.Checked && cbGs.SelectedItem != null)
                    item.GSJD = (string)cbGs.SelectedItem;
                item.SetCalcState(false);
                Apply(item.ZpsClItems);
            }
        }
    }
}
