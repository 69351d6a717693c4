using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Data.Core.Material.Model;
using RaldaZa.QD2013.DataProcess;

namespace RaldaZa.QD2013.Consumption.Forms
{
    /// <summary>
    /// 补充材料：录入一条自定义材料（编号、名称、规格、单位、类别、单价、品牌）。
    /// 确定后 customCl 为录入的材料（归在 parentId 大类下），由调用者经 operate 存入补充材料库。
    /// </summary>
    public class AddCustomMaterialFrm : Form
    {
        private readonly TextBox txtBh = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox txtMc = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox txtGg = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox txtDw = new TextBox { Dock = DockStyle.Fill };
        private readonly ComboBox cbLb = new ComboBox { Dock = DockStyle.Fill };
        private readonly TextBox txtDj = new TextBox { Dock = DockStyle.Fill, Text = "0" };
        private readonly TextBox txtPp = new TextBox { Dock = DockStyle.Fill };

        /// <summary>材料大类</summary>
        public int parentId { get; set; }

        /// <summary>材料库的操作者（类别从它读）</summary>
        public MaterialNavigationManager operate { get; set; }

        /// <summary>录入的材料；取消时为 null</summary>
        public CustomCLB customCl { get; private set; }

        public AddCustomMaterialFrm()
        {
            Text = "补充材料";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 260);
            var grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            void Row(string label, Control c)
            {
                grid.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                grid.Controls.Add(c);
            }
            Row("编号", txtBh);
            Row("名称", txtMc);
            Row("规格", txtGg);
            Row("单位", txtDw);
            Row("类别", cbLb);
            Row("单价", txtDj);
            Row("品牌", txtPp);
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定" };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(pnl);
            Load += (s, e) => LoadCatalog();
        }

        /// <summary>类别取材料库的材料类别（无库时可手填）</summary>
        private void LoadCatalog()
        {
            var table = operate?.GetMaterialCatalog();
            if (table == null || table.Columns.Count == 0)
                return;
            var col = table.Columns.Contains("LBMC") ? table.Columns["LBMC"] : table.Columns[table.Columns.Count > 1 ? 1 : 0];
            cbLb.Items.AddRange(table.Rows.Cast<System.Data.DataRow>().Select(r => (object)Convert.ToString(r[col])).Distinct().ToArray());
        }

        private void Confirm()
        {
            decimal dj;
            if (txtBh.Text.Trim().Length == 0 || txtMc.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请输入材料编号和名称。", Text);
                return;
            }
            if (!decimal.TryParse(txtDj.Text.Trim(), out dj))
            {
                MessageBox.Show(this, "单价应为数字。", Text);
                return;
            }
            customCl = new CustomCLB
            {
                CLDLBID = parentId,
                CLBH = txtBh.Text.Trim(),
                CLMC = txtMc.Text.Trim(),
                CLGG = txtGg.Text.Trim(),
                CLDW = txtDw.Text.Trim(),
                CLLB = cbLb.Text.Trim(),
                LBMC = cbLb.Text.Trim(),
                CLDJ = dj,
                PP = txtPp.Text.Trim(),
                RegDate = DateTime.Now.ToString("yyyy-MM-dd"),
                IsDel = "0"
            };
            DialogResult = DialogResult.OK;
        }
    }
}
