using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using RaldaZa.QD2013.QDCommon;

namespace 信息价维护.OtherFrm
{
    /// <summary>
    /// 导入Excel: makes a price file of the area (Area) from an Excel sheet whose rows under the
    /// header hold code, name, specification, unit and price; the file takes the workbook's name.
    /// </summary>
    public class ExcelImportFrm : Form
    {
        private readonly TextBox txtFilePath = new TextBox { Dock = DockStyle.Fill };
        private readonly Button btnBrowse = new Button { Text = "浏览", Dock = DockStyle.Right };
        private readonly Button btnOk = new Button { Text = "导入", Dock = DockStyle.Bottom };

        public string Area { get; set; }

        public ExcelImportFrm()
        {
            var row = new Panel { Dock = DockStyle.Top, Height = 26 };
            row.Controls.Add(txtFilePath);
            row.Controls.Add(btnBrowse);
            Controls.Add(row);
            Controls.Add(btnOk);
            ClientSize = new System.Drawing.Size(420, 70);
            Text = "导入Excel";
            btnBrowse.Click += (s, e) =>
            {
                using (var ofd = new OpenFileDialog { Filter = "Excel(*.xls)|*.xls|Excel(*.xlsx)|*.xlsx" })
                {
                    if (ofd.ShowDialog() == DialogResult.OK)
                        txtFilePath.Text = ofd.FileName;
                }
            };
            btnOk.Click += (s, e) => Import();
        }

        public void SetMatPriceServiceLib(string area) => Area = area;

        private void Import()
        {
            string excel = txtFilePath.Text;
            if (!File.Exists(excel))
            {
                MessageBox.Show("请选择Excel文件！", "提示");
                return;
            }
            string file = Path.Combine(QdPath.GetSystemInfoPricePath(), Area, Path.GetFileNameWithoutExtension(excel) + ".xxj");
            using (FileStream stream = File.OpenRead(excel))
            using (var conn = new SQLiteConnection("Data Source=" + file))
            {
                ISheet sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
                conn.Open();
                using (var create = new SQLiteCommand("create table if not exists xxj (LB text, CLM text, MC text, GG text, DW text, CLINFOBH text, DJ real, SQDJ real, SHDJ real, Idx int, PP text, BZ text, FDJ text, SHFDJ text, BHSFDJ text, BH text, SQFDJ text)", conn))
                    create.ExecuteNonQuery();
                for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                {
                    IRow r = sheet.GetRow(i);
                    string name = Cell(r, 1);
                    if (string.IsNullOrEmpty(name))
                        continue;
                    double price;
                    double.TryParse(Cell(r, 4), out price);
                    using (var cmd = new SQLiteCommand("insert into xxj (LB, CLM, MC, GG, DW, CLINFOBH, DJ, SQDJ, SHDJ, Idx, BH) values ('', @clm, @mc, @gg, @dw, '', @dj, @dj, @dj, @idx, @bh)", conn))
                    {
                        cmd.Parameters.Add(new SQLiteParameter("@clm", name + Cell(r, 2)));
                        cmd.Parameters.Add(new SQLiteParameter("@mc", name));
                        cmd.Parameters.Add(new SQLiteParameter("@gg", Cell(r, 2)));
                        cmd.Parameters.Add(new SQLiteParameter("@dw", Cell(r, 3)));
                        cmd.Parameters.Add(new SQLiteParameter("@dj", price));
                        cmd.Parameters.Add(new SQLiteParameter("@idx", i));
                        cmd.Parameters.Add(new SQLiteParameter("@bh", Cell(r, 0)));
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        private static string Cell(IRow row, int index) => row?.GetCell(index)?.ToString().Trim() ?? "";
    }
}
