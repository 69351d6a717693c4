using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>工程概况表：列出文档的各概况项；可选时双击一项交给回调</summary>
    public class GkInfoFrm : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };

        private GkInfoFrm(bool readOnly, IDocumentWorkspace workspace, Action<GcgkItem> onSelect)
        {
            Text = "工程概况";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 420);
            list.Columns.Add("名称", 200);
            list.Columns.Add("变量", 120);
            list.Columns.Add("值", 160);
            foreach (GcgkItem item in workspace.Document.Gcgk)
                list.Items.Add(new ListViewItem(new[] { item.Name, item.Bl, item.Value }) { Tag = item });
            if (!readOnly && onSelect != null)
                list.DoubleClick += (s, e) =>
                {
                    if (list.SelectedItems.Count == 0) return;
                    onSelect((GcgkItem)list.SelectedItems[0].Tag);
                    DialogResult = DialogResult.OK;
                };
            Controls.Add(list);
        }

        public static void ShowGcgkInfo(bool readOnly, IDocumentWorkspace workspace, IWin32Window owner, Action<GcgkItem> onSelect)
        {
            using (var form = new GkInfoFrm(readOnly, workspace, onSelect))
                form.ShowDialog(owner);
        }
    }
}
