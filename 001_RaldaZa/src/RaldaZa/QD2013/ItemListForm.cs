using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013
{
    /// <summary>列表窗：每行一项；可选时双击一项交给回调</summary>
    public class ItemListForm : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };

        protected ItemListForm(string title, bool readOnly, Action<object> onSelect, params (string Name, int Width)[] columns)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 420);
            foreach (var column in columns)
                list.Columns.Add(column.Name, column.Width);
            if (!readOnly && onSelect != null)
                list.DoubleClick += (s, e) =>
                {
                    if (list.SelectedItems.Count == 0) return;
                    onSelect(list.SelectedItems[0].Tag);
                    DialogResult = DialogResult.OK;
                };
            Controls.Add(list);
        }

        protected void AddRow(object tag, params string[] cells)
        {
            list.Items.Add(new ListViewItem(cells) { Tag = tag });
        }
    }
}
