using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Units;

namespace RaldaZa.QD2013
{
    /// <summary>工程概况特征：按专业、工程类别列出概况项，填写后存入工程概况</summary>
    public class GkTzCtrl : UserControl
    {
        private readonly Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 30 };
        private readonly ComboBox cbbGcLb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 70, Top = 4, Width = 240 };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private string zymc;
        private GcKeyValueList<GcgkItem> source;

        public GkTzCtrl()
        {
            pnlTop.Controls.Add(new Label { Text = "工程类别", Left = 4, Top = 8, AutoSize = true });
            pnlTop.Controls.Add(cbbGcLb);
            grid.Columns.Add("Mc", "名称");
            grid.Columns.Add("Value", "内容");
            grid.Columns[0].ReadOnly = true;
            cbbGcLb.SelectedIndexChanged += (s, e) => LoadItems();
            Controls.Add(grid);
            Controls.Add(pnlTop);
        }

        public List<GkXm> CurGkTzList { get; set; }

        /// <summary>建设项目的概况</summary>
        public void Init()
        {
            zymc = null;
            source = null;
            pnlTop.Visible = false;
            CurGkTzList = ProjectOverviewDataManager.GetGkTzXmsOfBtCq();
            Show(CurGkTzList);
        }

        /// <summary>单位工程的概况：按专业 zymc 的工程类别取概况项，gcgk 给出已填的值</summary>
        public void InitCqDwgc(string zymc, GcKeyValueList<GcgkItem> gcgk, bool loadLbmc, bool keepGclb)
        {
            this.zymc = zymc;
            source = gcgk;
            string old = cbbGcLb.Text;
            if (loadLbmc)
            {
                cbbGcLb.Items.Clear();
                cbbGcLb.Items.AddRange(ProjectOverviewDataManager.GetLbmcByZymc(zymc).Cast<object>().ToArray());
            }
            if (keepGclb && cbbGcLb.Items.Contains(old))
                cbbGcLb.Text = old;
            else if (cbbGcLb.Items.Count > 0)
                cbbGcLb.SelectedIndex = 0;
            LoadItems();
        }

        private void LoadItems()
        {
            if (zymc == null) return;
            CurGkTzList = ProjectOverviewDataManager.GetGkTzXmsOfBtCqDwgc(zymc, cbbGcLb.Text);
            Show(CurGkTzList);
        }

        private void Show(List<GkXm> list)
        {
            grid.Rows.Clear();
            foreach (GkXm x in list ?? new List<GkXm>())
            {
                string v = source?[x.Mc]?.Value ?? x.DefVal;
                int i = grid.Rows.Add(string.IsNullOrEmpty(x.Caption) ? x.Mc : x.Caption, v);
                grid.Rows[i].Tag = x;
                grid.Rows[i].Cells[1].ReadOnly = !x.CanEdit;
            }
        }

        private IEnumerable<KeyValuePair<GkXm, string>> Values =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => new KeyValuePair<GkXm, string>((GkXm)r.Tag, (string)r.Cells[1].Value));

        public string GetGclbText() => cbbGcLb.Text;

        public void ChangeCbbGcLb(string gclb)
        {
            if (cbbGcLb.Items.Contains(gclb))
                cbbGcLb.Text = gclb;
        }

        public void SetPnlTopVisible() => pnlTop.Visible = true;

        public void SetPnlTopInVisible() => pnlTop.Visible = false;

        /// <summary>必填项都已填写</summary>
        public bool IsCheckTrue()
        {
            var empty = Values.FirstOrDefault(v => v.Key.IsBtx && string.IsNullOrWhiteSpace(v.Value));
            if (empty.Key == null) return true;
            MessageBox.Show("请填写" + (empty.Key.Caption ?? empty.Key.Mc), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        /// <summary>把填写的值写回概况</summary>
        public void SaveToGcgk(GcKeyValueList<GcgkItem> gcgk, bool isDwgc)
        {
            foreach (var v in Values)
                gcgk.FindOrCreate(v.Key.Mc).Value = v.Value;
        }
    }
}
