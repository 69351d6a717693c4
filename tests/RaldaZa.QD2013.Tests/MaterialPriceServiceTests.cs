using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using Xunit;
using 信息价维护;

namespace RaldaZa.QD2013.Tests
{
    // The material-price window (信息价维护.MatPriceServiceFrm) on an area's local price file.
    public class MaterialPriceServiceTests : IDisposable
    {
        const string Area = "MaterialPriceServiceTests";
        readonly string areaDir = Path.Combine(QdPath.GetSystemInfoPricePath(), Area);
        readonly string file;
        // The information-price folder is made for the test and taken away after it (other jobs,
        // such as the new-project guide, read what it holds).
        readonly bool hadRoot = Directory.Exists(QdPath.GetSystemInfoPricePath());

        public MaterialPriceServiceTests()
        {
            Directory.CreateDirectory(areaDir);
            Directory.CreateDirectory(Path.Combine(QdPath.GetSystemInfoPricePath(), "信息价"));
            file = Path.Combine(areaDir, "2026-11.xxj");
            using (var conn = new SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                foreach (string sql in new[]
                {
                    "create table xxj (LB text, CLM text, MC text, GG text, DW text, CLINFOBH text, DJ real, SQDJ real, SHDJ real, Idx int, PP text, BZ text, FDJ text, SHFDJ text, BHSFDJ text, BH text, SQFDJ text)",
                    "insert into xxj values ('C', '钢筋HPB300', '钢筋', 'HPB300', 't', 'P1', 4200, 4200, 4746, 1, '', '', '', '', '', '0101', '')",
                    "insert into xxj values ('C', '水泥P.O42.5', '水泥', 'P.O42.5', 't', 'P2', 480, 480, 542.4, 2, '', '', '', '', '', '0201', '')",
                })
                    using (var cmd = new SQLiteCommand(sql, conn))
                        cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Directory.Delete(hadRoot ? areaDir : QdPath.GetSystemInfoPricePath(), true);
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static T Item<T>(Form f, Func<T, bool> which) where T : ToolStripItem =>
            All(f).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).OfType<T>().Single(which);

        // Opened as the window opens itself, then on the test's area, whose one price file it loads.
        static MatPriceServiceFrm Open()
        {
            var f = new MatPriceServiceFrm();
            f.Show();
            Item<ToolStripComboBox>(f, b => b.Name == "CbbArea").SelectedItem = Area;
            return f;
        }

        static cxTreeList Grid(Form f) => All(f).OfType<cxTreeList>().Single();

        static List<XXJMaterialData> Rows(Form f) => Grid(f).Nodes.Cast<TreeListNode>().Select(n => (XXJMaterialData)n.Tag).ToList();

        [Fact]
        public void TheAreasPriceFileIsShown_APriceTypedInIsWrittenToTheFile()
        {
            var f = Open();
            try
            {
                Assert.Equal("2026-11", Item<ToolStripComboBox>(f, b => b.Name == "toolStripComboBox1").Text);
                var rows = Rows(f);
                Assert.Equal(new[] { "0101 钢筋 HPB300 t 4200", "0201 水泥 P.O42.5 t 480" }, rows.Select(m => m.BH + " " + m.MC + " " + m.GG + " " + m.DW + " " + m.DJ));
                var grid = Grid(f);
                TreeListColumn price = grid.Columns.Cast<TreeListColumn>().Single(c => c.FieldName == "DJ");
                TreeListNode cement = grid.Nodes.Cast<TreeListNode>().Single(n => n.Tag == rows[1]);
                cement.SetValue(price, "515.5");
                Assert.Equal(515.5, rows[1].DJ);
                Assert.Equal(515.5, cement.GetValue(price));
            }
            finally
            {
                f.Close();
            }
            // The file holds the new price: the window opened again shows it.
            f = Open();
            try
            {
                Assert.Equal(new[] { 4200, 515.5 }, Rows(f).Select(m => m.DJ));
            }
            finally
            {
                f.Close();
            }
        }

        // 导入材料 reads a sheet laid out as the export writes it (number, code, name, spec, unit, then
        // the prices): name, spec and unit are text, the two tax prices and the price code are read.
        [Fact]
        public void ImportMaterials_NameSpecUnitAndBothTaxPricesAreReadFromTheirColumns()
        {
            string path = Path.Combine(areaDir, "import.xls");
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            object[][] rows =
            {
                new object[] { "序号", "材料编号", "名称", "规格型号", "单位", "含税单价", "税前单价", "价格信息编号", "品牌", "备注" },
                new object[] { 1.0, "钢筋HPB300", "钢筋", "HPB300", "t", 4746.0, 4200.0, "P1", "", "" },
            };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                {
                    var cell = (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c);
                    if (rows[r][c] is double d) cell.SetCellValue(d); else cell.SetCellValue((string)rows[r][c]);
                }
            using (var fs = File.Create(path))
                book.Write(fs);
            using (var f = new 信息价维护.OtherFrm.MaterialImprotFrm())
            {
                All(f).OfType<TextBox>().Single(t => t.Name == "txtPath").Text = path;
                var sheets = All(f).OfType<ComboBox>().Single(c => c.Name == "cbSheet");
                sheets.Items.Add("Sheet1");
                sheets.SelectedIndex = 0;
                var read = (List<IMaterialData>)f.GetType().GetMethod("ReadExcelData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, null);
                var m = read.Single(x => x.CLM != "材料编号");
                Assert.Equal("钢筋HPB300 钢筋 HPB300 t 4746 4200 P1", string.Join(" ", m.CLM, m.MC, m.GG, m.DW, m.DJ, m.SQDJ, m.CLINFOBH));
            }
        }

        // The import dialog's file chooser offers .xlsx files: their sheets are listed to pick from.
        [Fact]
        public void ImportMaterials_TheSheetsOfAnXlsxWorkbookAreListed()
        {
            string path = Path.Combine(areaDir, "import.xlsx");
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            book.CreateSheet("材料");
            using (var fs = File.Create(path))
                book.Write(fs);
            Assert.Equal(new[] { "材料" }, 信息价维护.OtherFrm.MaterialImprotFrm.读入页签列表(path));
        }
    }
}
