using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.工程目录
{
    /// <summary>
    /// 增加目录：录入目录名称；名称为空时不能确定
    /// </summary>
    public class frmAddCatalog : Form
    {
        private readonly TextBox txtName = new TextBox();

        public string CatalogName { get { return txtName.Text.Trim(); } }

        public frmAddCatalog(string catalogName)
        {
            Text = "增加目录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, 80);
            Controls.Add(new Label { Text = "名称", Location = new Point(12, 15), AutoSize = true });
            txtName.SetBounds(70, 12, 215, 22);
            txtName.Text = catalogName;
            Controls.Add(txtName);
            var ok = new Button { Text = "确定", Location = new Point(129, 45) };
            var cancel = new Button { Text = "取消", Location = new Point(210, 45), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                if (CatalogName.Length == 0)
                {
                    MessageBox.Show(this, "名称不能为空。", Text);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
