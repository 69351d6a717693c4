using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Data.Core.Material.Model;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Consumption.Forms
{
    /// <summary>
    /// 调用补充库：列出用户补充材料库中的材料，选中的按“子目”（追加到末尾）或“主定额”（插在当前行前）调入。
    /// 确定后 HlItems 为由选中材料生成的工料机，ActionName 为调入方式。
    /// </summary>
    public class CallSupplementaryLibraryFrm : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly RadioButton rbZm = new RadioButton { Text = "子目", Checked = true, AutoSize = true };
        private readonly RadioButton rbZde = new RadioButton { Text = "主定额", AutoSize = true };

        public string ActionName => rbZm.Checked ? rbZm.Text : rbZde.Text;

        public List<HLItem> HlItems { get; } = new List<HLItem>();

        public CallSupplementaryLibraryFrm()
        {
            Text = "调用补充库";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 420);
            foreach (string c in new[] { "编号", "名称", "规格", "单位", "类别", "单价" })
                grid.Columns.Add(c, c);
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.AddRange(new Control[] { rbZm, rbZde });
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定" };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(top);
            Controls.Add(pnl);
        }

        /// <summary>读补充材料库</summary>
        public void Init()
        {
            grid.Rows.Clear();
            foreach (CustomCLB cl in new MaterialNavigationManager().GetCustomCl() ?? new List<CustomCLB>())
                grid.Rows[grid.Rows.Add(cl.CLBH, cl.CLMC, cl.CLGG, cl.CLDW, cl.CLLB, cl.CLDJ)].Tag = cl;
        }

        private void Confirm()
        {
            HlItems.Clear();
            foreach (DataGridViewRow row in grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index))
            {
                var cl = (CustomCLB)row.Tag;
                double dj = (double)(cl.CLDJ ?? 0m);
                HlItems.Add(new HLItem { BH = cl.CLBH, MC = cl.CLMC, GG = cl.CLGG, DW = cl.CLDW, LB = cl.CLLB, PP = cl.PP, DJ = dj, JJ = dj });
            }
            if (HlItems.Count == 0)
            {
                MessageBox.Show(this, "请选择要调用的材料。", Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
