using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.目录;

namespace RaldaZa.QD2013.Actions
{
    /// <summary>选择要查看的验工期（期号从 1 起）</summary>
    public class ShowSeveralPeriosdFrm : Form
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public List<int> PeriosdList { get; private set; }

        public ShowSeveralPeriosdFrm(IDocumentWorkspace workspace, List<int> selected)
        {
            Text = "查看多期";
            StartPosition = FormStartPosition.CenterParent;
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(list);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            int i = 0;
            foreach (Periosd p in workspace.Document.Periosds)
            {
                i++;
                list.Items.Add(p.PeriosdName, selected != null && selected.Contains(i));
            }
            FormClosing += (s, e) =>
            {
                PeriosdList = new List<int>();
                foreach (int idx in list.CheckedIndices)
                    PeriosdList.Add(idx + 1);
            };
        }
    }
}
