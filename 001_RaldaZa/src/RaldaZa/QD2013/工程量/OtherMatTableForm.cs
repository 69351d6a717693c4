using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.DataProcess;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>
    /// 调用其它材料库：列出各材料库的材料（库名、编号、名称、规格、单位、单价），按文字筛选，勾选后确定
    /// </summary>
    public class OtherMatTableForm : Form
    {
        private readonly TextBox txt = new TextBox { Dock = DockStyle.Top };
        public readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly List<KeyValuePair<string, IMaterialData>> all = new List<KeyValuePair<string, IMaterialData>>();
        private readonly HashSet<IMaterialData> checkedItems = new HashSet<IMaterialData>();

        /// <summary>选材料：取消时为 null</summary>
        public static IEnumerable<IMaterialData> SelectOtherMaterial(string projectFile, IWin32Window owner)
        {
            using (var form = new OtherMatTableForm())
            {
                form.Init();
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return form.SelectedMaterials;
            }
        }

        public OtherMatTableForm()
        {
            Text = "调用其它材料库";
            Width = 720;
            Height = 460;
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "选择", HeaderText = "选择" });
            foreach (string c in new[] { "材料库", "编号", "名称", "规格", "单位", "单价" })
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = c, HeaderText = c, ReadOnly = true });
            grid.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex != 0)
                    return;
                var m = (IMaterialData)grid.Rows[e.RowIndex].Tag;
                if (true.Equals(grid.Rows[e.RowIndex].Cells[0].Value)) checkedItems.Add(m); else checkedItems.Remove(m);
            };
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            var body = new Panel();
            body.Controls.Add(grid);
            body.Controls.Add(txt);
            工程量.Forms.DialogParts.AddOkCancel(this, body);
            txt.TextChanged += (s, e) => Fill();
        }

        /// <summary>勾选的材料，按列出的先后</summary>
        public List<IMaterialData> SelectedMaterials => all.Select(p => p.Value).Where(checkedItems.Contains).ToList();

        public void Init()
        {
            all.Clear();
            foreach (BaseLibrary lib in QdDataCenter.GetMaterialLibrary())
            {
                var list = Consumption.Forms.MaterialSearchFrm.Materials(lib);
                all.AddRange(list.Select(m => new KeyValuePair<string, IMaterialData>(lib.DataName, m)));
            }
            Fill();
        }

        private void Fill()
        {
            string s = txt.Text.Trim();
            grid.Rows.Clear();
            foreach (var p in all.Where(p => s.Length == 0 || (p.Value.BH ?? "").Contains(s) || (p.Value.MC ?? "").Contains(s) || (p.Value.GG ?? "").Contains(s)))
            {
                int i = grid.Rows.Add(checkedItems.Contains(p.Value), p.Key, p.Value.BH, p.Value.MC, p.Value.GG, p.Value.DW, p.Value.DJ);
                grid.Rows[i].Tag = p.Value;
            }
        }
    }
}
