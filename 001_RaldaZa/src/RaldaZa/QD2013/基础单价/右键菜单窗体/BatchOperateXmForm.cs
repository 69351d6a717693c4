using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.基础单价.右键菜单窗体
{
    /// <summary>
    /// 批量处理项目：默认列出与当前项同编码的项，确定后把当前项的名称同步给勾选项；
    /// "批量删除"及 InitValueIsZero 列出的项确定后删去勾选项
    /// </summary>
    public class BatchOperateXmForm : Form
    {
        private readonly string operation;
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private bool delete;

        public BatchOperateXmForm() : this("名称同步修改")
        {
        }

        public BatchOperateXmForm(string operation)
        {
            this.operation = operation;
            Text = operation;
            StartPosition = FormStartPosition.CenterParent;
            Width = 640;
            Height = 440;
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "选择", FillWeight = 20 });
            foreach (string c in new[] { "编码", "名称", "单位", "工程量" })
                grid.Columns[grid.Columns.Add(c, c)].ReadOnly = true;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Apply();
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(pnl);
        }

        public IDocumentWorkspace WorkSpace { get; set; }
        public XmItem SelectItem { get; set; }

        /// <summary>确定后是否改动了项目</summary>
        public bool DoAction { get; private set; }

        public void Init()
        {
            delete = operation == "批量删除";
            GcCatalog catalog = WorkSpace?.ActiveCatalog;
            if (catalog == null) return;
            IEnumerable<XmItem> items = catalog.GetXmItems(XmListType.All, true);
            if (!delete)
                items = items.Where(x => SelectItem != null && x != SelectItem && x.BH == SelectItem.BH && x.MC != SelectItem.MC);
            Fill(items, !delete);
        }

        /// <summary>列出范围内工程量为零的清单项，确定后删去勾选项</summary>
        public void InitValueIsZero(XmSelectionType type)
        {
            delete = true;
            var selector = new XmSelector();
            selector.Init(type, XmListType.Fbfx, WorkSpace?.ActiveCatalog, null);
            Fill(selector.GetSelectXmItems(false).Where(x => x.SL == 0), true);
        }

        private void Fill(IEnumerable<XmItem> items, bool check)
        {
            grid.Rows.Clear();
            foreach (XmItem x in items)
                grid.Rows[grid.Rows.Add(check, x.BH, x.MC, x.DW, x.SL)].Tag = x;
        }

        private void Apply()
        {
            grid.EndEdit();
            List<XmItem> items = grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[0].Value)).Select(r => (XmItem)r.Tag).ToList();
            foreach (XmItem x in items)
            {
                if (delete)
                    x.RemoveThis();
                else
                    x.MC = SelectItem.MC;
                x.SetDocumentChanged();
            }
            DoAction = items.Count > 0;
        }
    }
}
