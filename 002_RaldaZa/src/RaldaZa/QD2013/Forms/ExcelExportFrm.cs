using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace RaldaZa.QD2013.Forms
{
    /// <summary>
    /// 导出到Excel: the columns its caller adds (caption, header cells, shown or not) are offered
    /// to tick; 导出 writes a workbook whose header row holds the ticked captions.
    /// </summary>
    public class ExcelExportFrm : Form
    {
        private readonly CheckedListBox lstColumns = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Button btnExport = new Button { Text = "导出", Dock = DockStyle.Bottom };
        private string kind;

        public ExcelExportFrm()
        {
            Controls.Add(lstColumns);
            Controls.Add(btnExport);
            Text = "导出到Excel";
            btnExport.Click += (s, e) => Export();
        }

        public void Init(string kind) => this.kind = kind;

        public void BeginInitColumns() => lstColumns.Items.Clear();

        public void AddColumn(string caption, string cells, bool check = true) => lstColumns.Items.Add(caption, check);

        public void EndInitColumns()
        {
        }

        public void BeginLoadData()
        {
        }

        private void Export()
        {
            using (var sfd = new SaveFileDialog { Filter = "Excel(*.xls)|*.xls", FileName = kind })
            {
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                var book = new HSSFWorkbook();
                IRow header = book.CreateSheet("Sheet1").CreateRow(0);
                var captions = new List<string>();
                foreach (object item in lstColumns.CheckedItems)
                    captions.Add((string)item);
                for (int i = 0; i < captions.Count; i++)
                    header.CreateCell(i).SetCellValue(captions[i]);
                using (FileStream stream = File.Create(sfd.FileName))
                    book.Write(stream);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
