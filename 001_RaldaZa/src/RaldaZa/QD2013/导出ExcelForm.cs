using System.Windows.Forms;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013
{
    /// <summary>把当前表格的可见列和各行导出为 Excel 文件</summary>
    public class 导出ExcelForm : Form
    {
        private readonly TextBox txtFile = new TextBox { Width = 300 };
        private readonly Button btnOk = new Button { Text = "导出" };

        public 导出ExcelForm()
        {
            Text = "导出Excel";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(480, 70);
            var browse = new Button { Text = "浏览..." };
            browse.Click += (s, e) =>
            {
                using (var dlg = new SaveFileDialog { Filter = @"Excel(*.xls)|*.xls", FileName = txtFile.Text })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtFile.Text = dlg.FileName;
            };
            txtFile.TextChanged += (s, e) => btnOk.Enabled = txtFile.Text.Trim().Length > 0;
            btnOk.Click += (s, e) =>
            {
                CurTreeList.ExportToXls(txtFile.Text.Trim());
                DialogResult = DialogResult.OK;
            };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { new Label { Text = "文件", AutoSize = true }, txtFile, browse, btnOk });
            Controls.Add(panel);
        }

        public cxTreeList CurTreeList { get; set; }

        public void Init()
        {
            txtFile.Text = "";
            btnOk.Enabled = false;
        }
    }
}
