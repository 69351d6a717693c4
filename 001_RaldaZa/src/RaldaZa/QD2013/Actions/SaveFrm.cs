using System;
using System.IO;
using System.Windows.Forms;

namespace RaldaZa.QD2013.Actions
{
    /// <summary>另存为：选文件路径，是否关闭当前工程、是否打开新文件</summary>
    public class SaveFrm : Form
    {
        private readonly TextBox txtPath = new TextBox { Dock = DockStyle.Top };
        private readonly CheckBox chkClose = new CheckBox { Text = "关闭当前工程", Dock = DockStyle.Top };
        private readonly CheckBox chkOpen = new CheckBox { Text = "打开新文件", Dock = DockStyle.Top };

        public string Path { get { return txtPath.Text; } }

        public bool IsCloseCurrentDocument { get { return chkClose.Checked; } }

        public bool IsOpenNewDocument { get { return chkOpen.Checked; } }

        public SaveFrm(IDocumentWorkspace workspace, string caption)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            Height = 180;
            string file = workspace.FileName ?? string.Empty;
            var browse = new Button { Text = "...", Dock = DockStyle.Top };
            browse.Click += (s, e) =>
            {
                using (var dlg = new SaveFileDialog())
                {
                    string ext = System.IO.Path.GetExtension(file);
                    if (ext.Length > 0)
                        dlg.Filter = "*" + ext + "|*" + ext;
                    if (file.Length > 0)
                        dlg.InitialDirectory = System.IO.Path.GetDirectoryName(file);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtPath.Text = dlg.FileName;
                }
            };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(chkOpen);
            Controls.Add(chkClose);
            Controls.Add(browse);
            Controls.Add(txtPath);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
