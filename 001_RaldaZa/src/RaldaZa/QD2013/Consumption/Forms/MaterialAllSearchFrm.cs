using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.DataProcess;

namespace RaldaZa.QD2013.Consumption.Forms
{
    /// <summary>查阅信息价：列出各信息价库的全部材料（库名、编号、名称、规格、单位、单价），按文字筛选</summary>
    public class MaterialAllSearchFrm : Form
    {
        private readonly TextBox txt = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly List<KeyValuePair<string, IMaterialData>> all = new List<KeyValuePair<string, IMaterialData>>();

        public MaterialAllSearchFrm()
        {
            Text = "查阅信息价";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(700, 440);
            foreach (string c in new[] { "信息价", "编号", "名称", "规格", "单位", "单价" })
                grid.Columns.Add(c, c);
            Controls.Add(grid);
            Controls.Add(txt);
            txt.TextChanged += (s, e) => Fill();
        }

        public IDocumentWorkspace DocumentWorkspace { get; set; }

        public void Init()
        {
            all.Clear();
            foreach (BaseLibrary lib in QdDataCenter.GetXxjMaterialLibrary())
            {
                var list = MaterialSearchFrm.Materials(lib);
                all.AddRange(list.Select(m => new KeyValuePair<string, IMaterialData>(lib.DataName, m)));
            }
            Fill();
        }

        private void Fill()
        {
            string s = txt.Text.Trim();
            grid.Rows.Clear();
            foreach (var p in all.Where(p => s.Length == 0 || (p.Value.BH ?? "").Contains(s) || (p.Value.MC ?? "").Contains(s) || (p.Value.GG ?? "").Contains(s)))
                grid.Rows.Add(p.Key, p.Value.BH, p.Value.MC, p.Value.GG, p.Value.DW, p.Value.DJ);
        }
    }
}
