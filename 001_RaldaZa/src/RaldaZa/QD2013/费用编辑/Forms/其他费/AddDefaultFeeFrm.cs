using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter;

namespace RaldaZa.QD2013.费用编辑.Forms.其他费
{
    /// <summary>从单价表转换库中选要添加的默认费用：勾选费用，填各录入项</summary>
    public class AddDefaultFeeFrm : Form
    {
        private readonly CheckedListBox lstFy = new CheckedListBox { Dock = DockStyle.Left, Width = 220, CheckOnClick = true };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly List<QtxmXxFyTable> tables;

        /// <param name="mbmc">单价表名称</param>
        /// <param name="bl">单价表编码</param>
        public AddDefaultFeeFrm(string mbmc, string bl)
        {
            Text = mbmc;
            StartPosition = FormStartPosition.CenterParent;
            Width = 640;
            Height = 420;
            QtxmXxTable table = QtxmXxMbHelper.QtxmXxMb.QtxmXxTables.FirstOrDefault(t => t.Mc == mbmc)
                ?? QtxmXxMbHelper.QtxmXxMb.QtxmXxTables.FirstOrDefault(t => t.Bl == bl);
            tables = table == null ? new List<QtxmXxFyTable>() : table.QtxmXxFyTables;
            foreach (QtxmXxFyTable t in tables)
                lstFy.Items.Add(new Item(t), t.Checked);
            grid.Columns.Add("Mc", "项目");
            grid.Columns.Add("Value", "内容");
            grid.Columns[0].ReadOnly = true;
            lstFy.SelectedIndexChanged += (s, e) => ShowInputs((lstFy.SelectedItem as Item)?.Table);
            grid.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == 1)
                    ((QtxmXxInputItem)grid.Rows[e.RowIndex].Tag).Value = Convert.ToString(grid.Rows[e.RowIndex].Cells[1].Value);
            };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(lstFy);
            Controls.Add(pnl);
            if (lstFy.Items.Count > 0)
                lstFy.SelectedIndex = 0;
        }

        private void ShowInputs(QtxmXxFyTable t)
        {
            grid.Rows.Clear();
            if (t == null) return;
            foreach (QtxmXxInputItem i in t.QtxmXxInputItems.Where(i => i.Visible))
            {
                var row = new DataGridViewRow { Tag = i };
                row.CreateCells(grid, i.Mc, i.Value);
                grid.Rows.Add(row);
            }
        }

        /// <summary>把勾选的费用交给 action</summary>
        public void AfterAccept(Action<List<QtxmXxFyTable>> action)
        {
            for (int i = 0; i < lstFy.Items.Count; i++)
                ((Item)lstFy.Items[i]).Table.Checked = lstFy.GetItemChecked(i);
            action(tables.Where(t => t.Checked).ToList());
        }

        private class Item
        {
            public readonly QtxmXxFyTable Table;
            public Item(QtxmXxFyTable t) { Table = t; }
            public override string ToString() => Table.Gcmc;
        }
    }
}
