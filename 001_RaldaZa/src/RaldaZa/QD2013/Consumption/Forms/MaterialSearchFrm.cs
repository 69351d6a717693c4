using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Consumption.Forms
{
    /// <summary>材料查找：在材料库中按编号、名称或规格筛选，返回选中的材料（含单价）</summary>
    public class MaterialSearchFrm : Form
    {
        private readonly ComboBox cboLib = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Width = 200 };
        private readonly TextBox txt = new TextBox { Width = 160 };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private List<IMaterialData> all = new List<IMaterialData>();

        private MaterialSearchFrm(string title, bool multi)
            : this(title)
        {
            grid.MultiSelect = multi;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
            LoadLibraries(QdDataCenter.GetXxjMaterialLibrary());
        }

        protected MaterialSearchFrm(string title)
        {
            Text = title;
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

        /// <summary>列出这些材料库，选中第一个</summary>
        protected void LoadLibraries(System.Collections.IEnumerable libraries)
        {
            cboLib.Items.Clear();
            cboLib.Items.AddRange(libraries.Cast<object>().ToArray());
            if (cboLib.Items.Count > 0)
                cboLib.SelectedIndex = 0;
        }

        protected bool MultiSelect
        {
            set { grid.MultiSelect = value; }
        }

        private void LoadLib(BaseLibrary lib)
        {
            all = Materials(lib);
            Fill();
        }

        /// <summary>一个材料库自己的材料（DatUtils 按编号共用一份缓存，先读的库的同编号材料会顶替后读的库的单价）</summary>
        internal static List<IMaterialData> Materials(BaseLibrary lib)
        {
            DataTable table = RationNavigationManager.MaterialEngine.GetMaterialData(lib.Path);
            if (table == null)
                return new List<IMaterialData>();
            return table.Rows.Cast<DataRow>().Select(r => (IMaterialData)new MaterialData
            {
                BH = r.FieldAs<string>("材料编号"), CLINFOBH = r.FieldAs<string>("材料编号"), MC = r.FieldAs<string>("材料名称"),
                GG = r.FieldAs<string>("规格型号"), DW = r.FieldAs<string>("单位"), DJ = r.FieldAs<double>("单价"), LB = r.FieldAs<string>("类型")
            }).ToList();
        }

        private void Fill()
        {
            string s = txt.Text.Trim();
            grid.Rows.Clear();
            foreach (IMaterialData m in all.Where(m => s.Length == 0 || (m.BH ?? "").Contains(s) || (m.MC ?? "").Contains(s) || (m.GG ?? "").Contains(s)))
                grid.Rows[grid.Rows.Add(m.BH, m.MC, m.GG, m.DW, m.DJ)].Tag = m;
        }

        protected List<IMaterialData> Selected() => grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (IMaterialData)r.Tag).ToList();

        /// <summary>选材料；取消时返回 null</summary>
        public static List<IMaterialData> SelectXXJMaterial(string title, IWin32Window owner, bool multi)
        {
            using (var f = new MaterialSearchFrm(title, multi))
                return f.ShowDialog(owner) == DialogResult.OK ? f.Selected() : null;
        }

        public static List<IMaterialData> SelectXXJMaterialList(string title, IWin32Window owner)
        {
            return SelectXXJMaterial(title, owner, true);
        }
    }
}
