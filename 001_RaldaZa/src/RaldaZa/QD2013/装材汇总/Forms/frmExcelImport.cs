using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using NPOI.SS.UserModel;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.装材汇总.Forms
{
    /// <summary>从 Excel 导入装材：首行表头按当前表格的列标题对应字段，其后每行增一条</summary>
    public class frmExcelImport : Form
    {
        private readonly TextBox txtFile = new TextBox { Width = 300 };

        public frmExcelImport()
        {
            Text = "Excel导入";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(480, 70);
            var browse = new Button { Text = "浏览..." };
            browse.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog { Filter = @"Excel(*.xls;*.xlsx)|*.xls;*.xlsx" })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtFile.Text = dlg.FileName;
            };
            var ok = new Button { Text = "导入" };
            ok.Click += (s, e) =>
            {
                if (!File.Exists(txtFile.Text.Trim()))
                    return;
                Import(txtFile.Text.Trim());
                DialogResult = DialogResult.OK;
            };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { new Label { Text = "文件", AutoSize = true }, txtFile, browse, ok });
            Controls.Add(panel);
        }

        public 装材汇总Form view;

        public IDocumentWorkspace WorkSpace { get; set; }

        private void Import(string file)
        {
            IWorkbook book;
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = WorkbookFactory.Create(fs);
            ISheet sheet = book.GetSheetAt(0);
            IRow head = sheet.GetRow(sheet.FirstRowNum);
            if (head == null)
                return;
            var cols = view.OperatingTreeList.Columns.Cast<TreeListColumn>().ToList();
            var fields = head.Cells.ToDictionary(c => c.ColumnIndex, c => cols.FirstOrDefault(x => x.Caption == c.ToString().Trim())?.FieldName);
            for (int r = head.RowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null || row.Cells.All(c => string.IsNullOrWhiteSpace(c.ToString())))
                    continue;
                ZpsClItem item = view.ZpsClList.Add();
                item.GSJD = WorkSpace.GetGSJD(WorkSpace.ActiveCatalog);
                foreach (ICell c in row.Cells)
                {
                    string f;
                    if (fields.TryGetValue(c.ColumnIndex, out f) && f != null)
                        item.SetPropertyValue(f, c.ToString().Trim());
                }
                item.SetCalcState(false);
                WorkSpace.Runer.PerformElementAdd(item);
            }
        }
    }
}
