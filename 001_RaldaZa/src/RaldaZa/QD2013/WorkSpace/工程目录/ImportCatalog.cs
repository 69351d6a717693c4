using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.WorkSpace.工程目录
{
    /// <summary>
    /// 导入(合并)工程：选一个工程文件，确定后把它的各单项工程逐个加到当前工程（每个一步，可撤销）
    /// </summary>
    public class ImportCatalog : Form
    {
        private readonly IDocumentWorkspace workspace;
        private readonly TextBox txtFile = new TextBox();

        public ImportCatalog(IDocumentWorkspace workspace)
        {
            this.workspace = workspace;
            Text = "导入(合并)工程";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 80);
            Controls.Add(new Label { Text = "工程文件", Location = new Point(12, 15), AutoSize = true });
            txtFile.SetBounds(80, 12, 250, 22);
            Controls.Add(txtFile);
            var browse = new Button { Text = "浏览...", Location = new Point(335, 11) };
            browse.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog())
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtFile.Text = dlg.FileName;
                }
            };
            Controls.Add(browse);
            var ok = new Button { Text = "确定", Location = new Point(250, 45) };
            var cancel = new Button { Text = "取消", Location = new Point(335, 45), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                if (Merge())
                    DialogResult = DialogResult.OK;
            };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string FileName { get { return txtFile.Text.Trim(); } set { txtFile.Text = value; } }

        //读不出的文件提示后留在窗口
        private bool Merge()
        {
            var source = new Document();
            bool read;
            try
            {
                read = FileName.Length > 0 && source.ReadFrom(FileName);
            }
            catch (Exception)
            {
                read = false;
            }
            if (!read)
            {
                MessageBox.Show(this, "不能读取工程文件：" + FileName, Text);
                return false;
            }
            foreach (GcCatalog catalog in source.Children.ToList())
            {
                catalog.RemoveThis();
                workspace.Document.Add(catalog);
                workspace.Runer.PerformElementAdd(catalog);
            }
            return true;
        }
    }
}
