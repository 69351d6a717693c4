using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QdViewShare.Common
{
    /// <summary>统一费率：列出整个工程中同一费用（按编码、类别或名称 FyType，或编码为 FyType 的费用表、FyType 所指那类费用表）的各项，统一改其费率</summary>
    public class UnifyFyFrm : Form
    {
        public const string TEXT = nameof(TEXT);
        public const string MS = nameof(MS);

        // 统一措施费、其他费、造价汇总：命令所给的是那类费用表，列其各项
        private static readonly Dictionary<string, FyTableType> Kinds = new Dictionary<string, FyTableType> { { "统一措施费", FyTableType.FyCs }, { "其他费", FyTableType.FyQt }, { "造价汇总", FyTableType.FyZjhz } };

        private readonly IDocumentWorkspace workspace;
        private readonly Label lblMs = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly NumericUpDown numFl = new NumericUpDown { Minimum = -1000, Maximum = 1000, DecimalPlaces = 4, Width = 100 };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public UnifyFyFrm(IDocumentWorkspace workspace)
        {
            this.workspace = workspace;
            StartPosition = FormStartPosition.CenterParent;
            Width = 600;
            Height = 420;
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "选择", FillWeight = 20 });
            foreach (string c in new[] { "单位工程", "编号", "名称", "费率(%)" })
                grid.Columns[grid.Columns.Add(c, c)].ReadOnly = true;
            var set = new Button { Text = "应用到勾选项", AutoSize = true };
            set.Click += (s, e) => { foreach (DataGridViewRow r in Checked()) r.Cells[4].Value = (double)numFl.Value; };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { new Label { Text = "费率(%)", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, numFl, set });
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Apply();
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(top);
            Controls.Add(lblMs);
            Controls.Add(pnl);
            Load += (s, e) => Fill();
        }

        /// <summary>费用的编码、类别或名称</summary>
        public string FyType { get; set; }

        public string FyMs
        {
            get { return lblMs.Text; }
            set { lblMs.Text = value; }
        }

        /// <summary>改动的撤消记录加到此表</summary>
        public List<IMemento> MemoList { get; set; }

        private void Fill()
        {
            grid.Rows.Clear();
            Document doc = workspace?.Document;
            if (doc == null) return;
            Kinds.TryGetValue(FyType ?? "", out FyTableType kind);
            doc.ForEachFyItems(f =>
            {
                if (f.BH == FyType || f.FyLb == FyType || f.FyType == FyType || f.MC == FyType || f.FyTable?.Code == FyType || (kind != FyTableType.FyNone && f.FyTable?.FyType == kind))
                    grid.Rows[grid.Rows.Add(true, f.FindSelfOrParentType<Dwgc>(false)?.Name, f.BH, f.MC, f.FL)].Tag = f;
            });
            if (grid.Rows.Count > 0)
                numFl.Value = Math.Max(numFl.Minimum, Math.Min(numFl.Maximum, (decimal)((FyItem)grid.Rows[0].Tag).FL));
        }

        private IEnumerable<DataGridViewRow> Checked()
        {
            grid.EndEdit();
            return grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[0].Value)).ToList();
        }

        private void Apply()
        {
            foreach (DataGridViewRow r in Checked())
            {
                FyItem f = (FyItem)r.Tag;
                double fl = Convert.ToDouble(r.Cells[4].Value);
                if (fl == f.FL) continue;
                MemoList?.Add(f.GenerateMemento(MementoKind.ChangedPropValue, "FL"));
                f.FL = fl;
                f.SetCalced(false, true);
            }
        }
    }
}
