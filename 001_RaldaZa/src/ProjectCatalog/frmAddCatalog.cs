using System.Windows.Forms;

namespace ProjectCatalog
{
    /// <summary>输入新目录的名称</summary>
    public class frmAddCatalog : Form
    {
        private readonly TextBox txt = new TextBox { Dock = DockStyle.Top };

        public frmAddCatalog(string catalogName)
        {
            Text = "增加子分项工程";
            StartPosition = FormStartPosition.CenterParent;
            Height = 130;
            txt.Text = catalogName;
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(txt);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string CatalogName
        {
            get { return txt.Text.Trim(); }
        }
    }
}
