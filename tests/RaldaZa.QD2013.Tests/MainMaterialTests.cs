using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.材料汇总;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;
using static RaldaZa.QD2013.Tests.BillScreenTests;

namespace RaldaZa.QD2013.Tests
{
    // The main-material price page as the program registers it (its plug-in), with the 主要材料表
    // and 材料汇总 commands that run on it, by name, dialogs answered.
    public class MainMaterialTests
    {
        // The unit project of NewProject (cement: 3 per quota, quota quantity 2, price 4, so 6 at
        // 24) with a second material, sand (5 per quota, price 1, so 10 at 10), and the page the
        // program's plug-in makes, shown on the unit project.
        static ShownPage<NewZyClPriceTableFrom> PricePage(out NewZyClPriceTableFrom view, out Dwgc dw)
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out _);
            var sand = de.HLItems.NewItem();
            sand.BH = "S1";
            sand.MC = "Sand";
            sand.SL = 5;
            sand.DJ = 1;
            dw = doc.Catalogs[0].Catalogs[0];
            var page = new ShownPage<NewZyClPriceTableFrom>(doc, dw);
            view = page.View;
            return page;
        }

        static string[] Rows(NewZyClPriceTableFrom view) =>
            view.treeListCbrClHz.Nodes.Select(n => n.DataAs<ZYCL>()).Select(z => z.JFCLH + ":" + z.MC).ToArray();

        [Fact]
        public void SetContractorMainMaterials_TopByAmount_KeepsTheMostExpensiveMaterials_AndShowsThemNumbered()
        {
            using (var page = PricePage(out var view, out var dw))
            {
                var ws = page.Ws;
                SetTop1(ws);
                // cement's 24 beats sand's 10
                var zycl = Assert.Single(dw.ZyclPriceTable);
                Assert.Equal(new object[] { "Cement", "C1", 6.0, 4.0, "1" }, new object[] { zycl.MC, zycl.AssociatedMaBH, zycl.SL, zycl.DJ, zycl.JFCLH });
                Assert.Equal(new[] { "1:Cement" }, Rows(view));
            }
        }

        // Refreshed, each main material coded as a summary material takes its figures, and its share (比例) is its
        // own amount over the unit project's.
        [Fact]
        public void RefreshedPage_EachMainMaterialsShare_IsItsOwnAmountOverTheUnitProjects()
        {
            using (var page = PricePage(out var view, out var dw))
            {
                foreach (var bh in new[] { "C1", "S1" })
                    dw.ZyclPriceTable.Add(new ZYCL { BH = bh });
                dw.JE = 100;
                view.RefreshData();
                // cement 6 at 4 and sand 10 at 1, of 100
                Assert.Equal(new[] { 0.24, 0.1 }, dw.ZyclPriceTable.Select(z => z.B));
            }
        }

        static void SetTop1(DocumentWorkspace ws) => Assert.True(Run<SetCbrZyclForm>(ws, "主要材料表.设置承包人主要材料", f =>
        {
            All(f).OfType<RadioButton>().Single(r => r.Text == "是的").Checked = true;
            All(f).OfType<TextBox>().Single().Text = "1";
            All(f).OfType<Button>().Single(b => b.Text == "确定(&Y)").PerformClick();
        }));

        [Fact]
        public void ProvisionalPricePage_ChooseFromTheSummary_TheChosenMaterialBecomesANumberedProvisionalMaterial()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            using (var page = new ShownPage<ZGJClTableForm>(doc, dw))
            {
                var ws = page.Ws;
                var view = page.View;
                Assert.True(Run<RcjSummarySelectForm>(ws, "主要材料表.从人材机汇总中选择", f =>
                {
                    All(f).OfType<CheckBox>().Single(c => !(c.Parent is GroupBox)).Checked = true;
                    f.BandList.Single(i => i.MC == "Cement").Selected = true;
                    f.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                }));
                var zgcl = Assert.Single(dw.ZgclTable);
                // the employer's table takes the provisional-price mode: cement's 6 at 4, number 1
                Assert.Equal(new object[] { "C1", "Cement", 6.0, 4.0, "1" }, new object[] { zgcl.BH, zgcl.MC, zgcl.SL, zgcl.DJ, zgcl.XH });
                Assert.Empty(dw.ZyclPriceTable);
                Assert.Equal(new[] { zgcl }, view.treeListCbrClHz.Nodes.Select(n => n.Tag));
            }
        }

        // Typing in the summary picker's search box lists the materials whose name holds the text; clearing it lists all again.
        [Fact]
        public void ChooseFromTheSummary_TheSearchBoxFiltersTheListByName()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            using (var page = new ShownPage<ZGJClTableForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                var shown = new List<string[]>();
                Assert.True(Run<RcjSummarySelectForm>(page.Ws, "主要材料表.从人材机汇总中选择", f =>
                {
                    All(f).OfType<CheckBox>().Single(c => !(c.Parent is GroupBox)).Checked = true;
                    var box = All(f).OfType<TextBox>().Single();
                    var list = All(f).OfType<RaldaZa.UIControl.cxTreeList>().Single();
                    foreach (var text in new[] { "Cem", "Steel", "" })
                    {
                        box.Text = text;
                        shown.Add(list.Nodes.Select(n => ((RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem)n.Tag).MC).ToArray());
                    }
                    f.DialogResult = DialogResult.Cancel;
                }));
                Assert.Equal(new[] { new[] { "Cement" }, new string[0], new[] { "Cement" } }, shown);
            }
        }

        [Fact]
        public void TraceMaterial_ShowsTheItemsWindowOfTheFocusedMainMaterialsFirstSummaryRow()
        {
            using (var page = PricePage(out var view, out var dw))
            {
                var ws = page.Ws;
                SetTop1(ws);
                var tree = view.treeListCbrClHz;
                tree.FocusedNode = null;
                tree.FocusedNode = tree.Nodes[0];
                // the window lists the unit projects under the chosen catalog, each as "section:unit"
                dw.Parent.Name = "S";
                dw.Name = "U";
                ws.ActiveCatalog = dw.Parent;
                Assert.True(Run(ws, "材料汇总.材料汇总界面单击跟踪材料"));
                var window = Application.OpenForms.OfType<显示对应子目>().Single();
                try
                {
                    Assert.True(window.Visible);
                    Assert.Equal("Cement", window.SelectItem.MC);
                }
                finally
                {
                    // the closing is handled before the next test's dialogs run
                    window.Close();
                    Application.DoEvents();
                }
            }
        }

        [Fact]
        public void ChooseFromTheSummary_TheChosenMaterialReplacesTheTable_CancelKeepsIt()
        {
            using (var page = PricePage(out var view, out var dw))
            {
                var ws = page.Ws;
                var old = new ZYCL { MC = "Old" };
                dw.ZyclPriceTable.Add(old);
                Assert.True(Run<RcjSummarySelectForm>(ws, "主要材料表.从人材机汇总中选择", f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal(new[] { old }, dw.ZyclPriceTable.ToArray());

                Assert.True(Run<RcjSummarySelectForm>(ws, "主要材料表.从人材机汇总中选择", f =>
                {
                    // the all-types box lists every summary row; sand is ticked, then OK (the left one of the two bottom buttons)
                    All(f).OfType<CheckBox>().Single(c => !(c.Parent is GroupBox)).Checked = true;
                    f.BandList.Single(i => i.MC == "Sand").Selected = true;
                    f.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                }));
                var zycl = Assert.Single(dw.ZyclPriceTable);
                Assert.Equal(new object[] { "Sand", "S1", 10.0, "1" }, new object[] { zycl.MC, zycl.AssociatedMaBH, zycl.SL, zycl.JFCLH });
                Assert.Equal(new[] { "1:Sand" }, Rows(view));
            }
        }

        [Fact]
        public void ExportToExcel_WritesTheTableUnderItsHeaders_AndHidesTheFirstMaterialRowAsTheImportExample()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "主要材料.xls");
            try
            {
                using (var page = PricePage(out var view, out var dw))
                {
                    var ws = page.Ws;
                    Assert.True(Run<SetCbrZyclForm>(ws, "主要材料表.设置承包人主要材料", f =>
                    {
                        All(f).OfType<RadioButton>().Single(r => r.Text == "是的").Checked = true;
                        All(f).OfType<TextBox>().Single().Text = "2";
                        All(f).OfType<Button>().Single(b => b.Text == "确定(&Y)").PerformClick();
                    }));
                    string suggested = null;
                    Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("主要材料表.导出Excel文件"),
                        f =>
                        {
                            var name = All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                            suggested = name.Text;
                            name.Text = file;
                            All(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                        },
                        f => f.Close()));
                    // the contractor's page suggests the contractor's table's sample name
                    Assert.Equal("承包人主要材料表-导入示例.xls", suggested);
                }
                NPOI.SS.UserModel.ISheet sheet;
                using (var stream = File.OpenRead(file))
                    sheet = NPOI.SS.UserModel.WorkbookFactory.Create(stream).GetSheetAt(0);
                // a band row, the column captions, then cement (24) and sand (10) by amount
                int name = sheet.GetRow(1).Cells.Single(c => c.StringCellValue == "名称").ColumnIndex;
                Assert.Equal(new[] { "Cement", "Sand" }, new[] { 2, 3 }.Select(r => sheet.GetRow(r).GetCell(name).StringCellValue));
                Assert.Equal(0, sheet.GetRow(2).Height);
                Assert.NotEqual(0, sheet.GetRow(3).Height);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ExportToExcel_WithNoMainMaterials_AsksForNoFileAndChangesNothing()
        {
            using (var page = PricePage(out var view, out var dw))
            {
                var ws = page.Ws;
                // no dialog at all: Run fails on any window the command opens
                Assert.True(Run(ws, "主要材料表.导出Excel文件"));
                Assert.Empty(dw.ZyclPriceTable);
                Assert.Equal(0, page.Steps);
            }
        }

        [Fact]
        public void LabourMaterialMachineSummary_MergesTheBillItemsMaterialsByCode_LeavesOutThoseWithNoAmount()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out var de, out var cement);
            cement.HJ = 24;
            var sand = de.HLItems.NewItem();
            sand.BH = "S1";
            var de2 = qd.NewItem();
            de2.XmType = XmElementType.Dex;
            de2.SL = 5;
            var cement2 = de2.HLItems.NewItem();
            cement2.BH = "C1";
            cement2.SL = 1;
            cement2.HJ = 20;
            using (var page = new ShownPage<BillQuantity.BillQuantityForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                // the tab the program's plug-in makes on the bill screen
                var view = OpenProjectTests.BillTab<工料机汇总.GljGatherFrm>(page.View, qd);
                var rows = view.tlMaterial.Nodes.Select(n => (HLItem)n.Tag).ToList();
                // cement: 3 x 2 + 1 x 5 = 11, 24 + 20 = 44, from two lines; sand has no amount
                Assert.Equal(new[] { "C1|11|44|2" }, rows.Select(h => string.Join("|", h.BH, h.Amount, h.HJ, h.LeftCode)));
                Assert.Equal(new[] { cement, sand }, de.HLItems.ToArray());
            }
        }

        // 材料.xls in dir, one sheet row per array, a string cell as text and any other as a number.
        static string WriteSheet(string dir, params object[][] rows)
        {
            string file = Path.Combine(dir, "材料.xls");
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("材料");
            for (int r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] is string t) row.CreateCell(c).SetCellValue(t);
                    else row.CreateCell(c).SetCellValue(Convert.ToDouble(rows[r][c]));
            }
            using (var stream = File.Create(file))
                book.Write(stream);
            return file;
        }

        // 主要材料表.从Excel文件导入 on the page: the import dialog's 打开 picks file in the file dialog,
        // then beforeOk, if any, acts on the import dialog before its 确定. Returns what RunAll returns.
        static bool ImportFromExcel(ShownPage<NewZyClPriceTableFrom> page, string file, Action<Form> beforeOk = null)
        {
            return CommandJobTests.RunAll(() => page.Ws.InvokeAction("主要材料表.从Excel文件导入"),
                // the file dialog opens from the import dialog's button, after this tick
                f => f.BeginInvoke(() =>
                {
                    All(f).OfType<Button>().Single(b => b.Text == "打开").PerformClick();
                    beforeOk?.Invoke(f);
                    All(f).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                }),
                f =>
                {
                    All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    All(f).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                });
        }

        [Fact]
        public void ImportFromExcel_AutoRecognisedHeaderAndDataRows_BecomeNumberedMainMaterials()
        {
            // not in the temp folder itself, where the dialog copies the file it reads
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = WriteSheet(dir,
                new object[] { "承包人主要材料表" },
                new object[] { "名称", "规格型号", "单位", "数量", "单价" },
                new object[] { "Steel", "HRB400", "t", 2, 4000 },
                new object[] { "Wire", "", "m", 10, 3.5 });
            try
            {
                using (var page = PricePage(out var view, out var dw))
                {
                    Assert.True(ImportFromExcel(page, file));
                    Assert.Equal(new[] { "Steel|HRB400|t|2|4000", "Wire||m|10|3.5" },
                        dw.ZyclPriceTable.Select(z => string.Join("|", z.MC, z.GG, z.DW, z.GCL, z.DJ)));
                    Assert.Equal(new[] { "1:Steel", "2:Wire" }, Rows(view));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // A row marked 接上一行 (its name wrapped onto the next sheet row) joins its name to the row above,
        // which keeps its unit, quantity and price.
        [Fact]
        public void ImportFromExcel_ARowMarkedAsContinuation_JoinsTheNameOfTheRowAbove_WhichKeepsItsFigures()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = WriteSheet(dir,
                new object[] { "名称", "规格型号", "单位", "数量", "单价" },
                new object[] { "Steel", "HRB400", "t", 2, 4000 },
                new object[] { " plate" });
            try
            {
                using (var page = PricePage(out var view, out var dw))
                {
                    Assert.True(ImportFromExcel(page, file,
                        f => All(f).OfType<DataGridView>().Single()[1, 2].Value = "接上一行"));
                    Assert.Equal(new[] { "Steel plate|HRB400|t|2|4000" },
                        dw.ZyclPriceTable.Select(z => string.Join("|", z.MC, z.GG, z.DW, z.GCL, z.DJ)));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
