using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.装材汇总.Forms
{
    /// <summary>装材库：在材料库中按编号、名称或规格筛选，把选中的材料作为装材返回</summary>
    public class DlZcMaterialNavigationFrm : Form
    {
        private readonly ComboBox cboLib = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly TextBox txt = new TextBox { Width = 160 };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private List<IMaterialData> all = new List<IMaterialData>();

        public DlZcMaterialNavigationFrm()
        {
            Text = "装材库";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 420);
            foreach (string c in new[] { "编号", "名称", "规格", "单位", "单价" })
                grid.Columns.Add(c, c);
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.AddRange(new Control[] { cboLib, txt });
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(top);
            Controls.Add(pnl);
            cboLib.Format += (s, e) => e.Value = ((BaseLibrary)e.ListItem).DataName;
            cboLib.SelectedIndexChanged += (s, e) => LoadLib((BaseLibrary)cboLib.SelectedItem);
            txt.TextChanged += (s, e) => Fill();
        }

        /// <summary>为真时只作浏览（导航），为假时选材料返回</summary>
        public bool NavigationModel { get; set; }

        public void Init()
        {
            grid.MultiSelect = !NavigationModel;
            cboLib.Items.Clear();
            cboLib.Items.AddRange(QdDataCenter.GetMaterialLibrary().Cast<object>().ToArray());
            if (cboLib.Items.Count > 0)
                cboLib.SelectedIndex = 0;
        }

        private void LoadLib(BaseLibrary lib)
        {
            all = new List<IMaterialData>();
            DatUtils.DataTable2MaterialData(RationNavigationManager.MaterialEngine.GetMaterialData(lib.Path), all);
            Fill();
        }

        private void Fill()
        {
            string s = txt.Text.Trim();
            grid.Rows.Clear();
            foreach (IMaterialData m in all.Where(m => s.Length == 0 || (m.BH ?? "").Contains(s) || (m.MC ?? "").Contains(s) || (m.GG ?? "").Contains(s)))
                grid.Rows[grid.Rows.Add(m.BH, m.MC, m.GG, m.DW, m.DJ)].Tag = m;
        }

        /// <summary>选中的材料，各成一条新装材</summary>
        public IEnumerable<ZpsClItem> GetZpsClItems()
        {
            return grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (IMaterialData)r.Tag)
                .Select(m => new ZpsClItem { BH = m.BH, CLMC = m.MC, CLGG = m.GG, CLDW = m.DW, DJ = m.DJ }).ToList();
        }
    }
}
