using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Consumption;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.材料汇总;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using RaldaZa.QD2013.装材汇总.Forms;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The material summary page's commands (材料汇总.*) by name and from its grid's menu, on a project made by
    // 工程.新建工程 whose bill holds a quota priced with the libraries' 中砂; the installation-material
    // page's (装材汇总.*) on an opened project with a sub-project.
    public class MaterialCommandTests
    {
        // The new project's bill and quota picked by 工程量.批量调用, the quota given 中砂 (135, the information-price
        // library's) by 消耗量.增加 with content 4, recalculated; the job runs on its material summary page, the row focused.
        static void PricedSummary(Action<DocumentWorkspace, MaterialSummaryYgForm, HLItem> job)
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, bills, bill) =>
            {
                var quota = bill.XmItems.Single();
                ProgramPath.Type(ProgramPath.AddSand(bills, quota).tlMaterial, "SL", "4");
                ws.Calcer.CalcProject(true);
                var view = ProgramPath.Page<MaterialSummaryYgForm>(ws);
                Select(view);
                job(ws, view, quota.HLItems.Single());
            });
        }

        // The first row selected and focused, as a click on it does.
        static void Select(MaterialSummaryYgForm view)
        {
            var tree = view.tlMain;
            tree.Selection.Clear();
            tree.Selection.Add(tree.Nodes[0]);
            tree.FocusedNode = tree.Nodes[0];
        }

        // A click on the grid's menu item of that text, which runs its command; no dialog.
        static void Menu(MaterialSummaryYgForm view, string text)
        {
            Assert.True(Run<Form>(() => { view.tlMain.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick(); return true; }, null));
        }

        static Model.工具类.ClHz.ClHzItem Row(MaterialSummaryYgForm view) => view.GetClHzList().Single();

        static NPOI.SS.UserModel.ISheet Sheet(string file)
        {
            using (var stream = File.OpenRead(file))
                return NPOI.SS.UserModel.WorkbookFactory.Create(stream).GetSheetAt(0);
        }

        static string[] Cells(NPOI.SS.UserModel.IRow row) => row.Cells.Select(c => c.StringCellValue).ToArray();

        [Fact]
        public void ExportToExcel_WritesTheSummaryGridUnderItsCaptionsToTheTypedFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            try
            {
                PricedSummary((ws, view, line) => Assert.True(Run<导出ExcelForm>(ws, "材料汇总.导出excel", f =>
                {
                    All(f).OfType<TextBox>().Single().Text = file;
                    All(f).OfType<Button>().Single(b => b.Text == "导出").PerformClick();
                })));
                var sheet = Sheet(file);
                // the band row, the captions, then the one material: 4 m3 at 135
                Assert.Equal(new[] { "编码", "名称", "规格", "单位", "类别", "数量", "预算价", "市场价" }, Cells(sheet.GetRow(1)).Take(8));
                Assert.Equal(new[] { "04030101", "中砂", "", "m3", "材料", "4", "0", "135" }, Cells(sheet.GetRow(2)).Take(8));
                Assert.Equal(2, sheet.LastRowNum);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The typed budget (预算价) and information (信息价) prices become the market price of the summary row and
        // of the quota's line, each command asking first, each one undo step; under the project's general tax
        // mode the information price is the pre-tax price too.
        [Fact]
        public void MarketPriceEqualsBudgetAndInformationPrice_TheQuotaLineTakesTheTypedPrice_Undoable()
        {
            PricedSummary((ws, view, line) =>
            {
                ProgramPath.Type(view.tlMain, "JJ", "100");
                Assert.True(Run<Form>(ws, "材料汇总.市场价等于预算价", f => f.DialogResult = DialogResult.Yes));
                Assert.Equal(new[] { 100.0, 100 }, new[] { line.DJ, Row(view).DJ });
                Assert.Equal(400, Row(view).HJ);
                ws.UnDo();
                Assert.Equal(135, line.DJ);

                Select(view);
                ProgramPath.Type(view.tlMain, "XXJ", "150");
                Assert.True(Run<Form>(ws, "材料汇总.市场价等于信息价", f => f.DialogResult = DialogResult.Yes));
                Assert.Equal(new[] { 150.0, 150 }, new[] { line.DJ, line.SQDJ });
                ws.UnDo();
                Assert.Equal(new[] { 135.0, 0 }, new[] { line.DJ, line.SQDJ });
            });
        }

        [Fact]
        public void MarketPriceAdjust_RaisesTheSelectedMaterialsMarketPriceByTheRate_InOneUndoStep()
        {
            PricedSummary((ws, view, line) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<ScjTzForm>(ws, "材料汇总.市场价调整", f =>
                {
                    All(f).OfType<RadioButton>().Single(r => r.Text == "选中材料").Checked = true;
                    All(f).OfType<NumericUpDown>().Single().Value = 10;
                    All(f).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                }));
                Assert.Equal(148.5, line.DJ, 6);
                Assert.Equal(594, Row(view).HJ, 6);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(135, line.DJ, 6);
            });
        }

        // The menu's 机械 sets the category of the row and of its quota line (one undo step); the machine window then
        // lists it, a machine now, with its quantity and price.
        [Fact]
        public void SetCategory_TheMaterialBecomesAMachine_WhichTheMachineWindowLists()
        {
            PricedSummary((ws, view, line) =>
            {
                int steps = ws.History.UndoStack.Count;
                Menu(view, ClUtils.JxClLb);
                Assert.Equal(new[] { "机械", "机械" }, new[] { line.LB, Row(view).LB });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                string[] rows = null;
                Assert.True(Run<机械一体化窗体>(ws, "材料汇总.机械一体化", f =>
                {
                    rows = All(f).OfType<ListView>().Single().Items.Cast<ListViewItem>()
                        .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(new[] { "04030101|中砂|m3|4|135" }, rows);
                ws.UnDo();
                Assert.Equal("材料", line.LB);
            });
        }

        // The menu's main-material item marks the row, its extended info and its quota line; the supply-method item
        // gives both its method; each one undo step.
        [Fact]
        public void SetMainMaterialAndSupplyMethod_MarkTheRowAndItsQuotaLine_EachUndoable()
        {
            PricedSummary((ws, view, line) =>
            {
                Menu(view, RaldaZa.Framework.FWText.GetWord(377318));
                Assert.True(line.Zycl);
                Assert.True(ws.Document.HzCl.GetFinder(false).FinItem("04030101").IsZycl);
                Menu(view, RaldaZa.Framework.FWText.GetWord(180640));
                Assert.Equal("s180640", line.Gyfs);
                ws.UnDo();
                Assert.Null(line.Gyfs);
                Assert.True(line.Zycl);
                ws.UnDo();
                Assert.False(line.Zycl);
            });
        }

        [Fact]
        public void BatchSelect_SelectsThenDeselectsTheRow_KeptInTheExtendedInfo_Undoable()
        {
            PricedSummary((ws, view, line) =>
            {
                var info = ws.Document.HzCl;
                Menu(view, "批量选h");
                Assert.True(Row(view).XZ);
                Assert.True(info.GetFinder(false).FinItem("04030101").XZ);
                Select(view);
                Menu(view, "批量取消选择");
                Assert.False(Row(view).XZ);
                Assert.False(info.GetFinder(false).FinItem("04030101").XZ);
                ws.UnDo();
                Assert.True(info.GetFinder(false).FinItem("04030101").XZ);
            });
        }

        // The related-items window: the material with its total, the unit project, the bill and the quota using 4.
        [Fact]
        public void RelatedItems_ShowsTheUnitProjectBillAndQuotaUsingTheFocusedMaterial()
        {
            PricedSummary((ws, view, line) =>
            {
                Assert.True(Run(ws, "材料汇总.查询相关子目"));
                var window = Application.OpenForms.OfType<对应子目明细>().Single();
                try
                {
                    Assert.True(window.Visible);
                    var rows = window.treeListHzclXgde.GetNodeList().Select(n => (Dyzm)n.Tag).ToList();
                    Assert.Equal(new[] { "中砂|4", ws.Document.Catalogs[0].Catalogs[0].Name + "|4", "平整场地|4", "人工平整场地|4" },
                        rows.Select(d => d.MC + "|" + d.SL));
                    Assert.Same(line.XmItem, rows[3].XmItem);
                }
                finally
                {
                    window.Close();
                    Application.DoEvents();
                }
            });
        }

        // After the information price (150, the pre-tax price under the general tax mode): 批量设置增值税率 gives the row and
        // its line the typed rate and the tax-inclusive price 163.5 in one undo step; 按增值税率计算 by name has no rate (its
        // rate is a menu text) and changes nothing; a typed tax-inclusive price is recomputed by 计算税后单价 from the
        // pre-tax price.
        [Fact]
        public void VatRate_SetForTheSelectedRow_GivesTheTaxInclusivePrice_WhichAfterTaxCalculationRecomputes()
        {
            PricedSummary((ws, view, line) =>
            {
                ProgramPath.Type(view.tlMain, "XXJ", "150");
                Assert.True(Run<Form>(ws, "材料汇总.市场价等于信息价", f => f.DialogResult = DialogResult.Yes));
                Select(view);
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<ZzslFrm>(ws, "材料汇总.批量设置增值税率", f =>
                {
                    All(f).OfType<NumericUpDown>().Single().Value = 9;
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(new[] { 9, 163.5 }, new[] { line.ZZSL, Math.Round(line.SHDJ, 6) });
                Assert.Equal(163.5, Row(view).SHDJ, 6);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                Assert.True(Run(ws, "材料汇总.按增值税率计算"));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ProgramPath.Type(view.tlMain, "SHDJ", "170");
                Assert.True(Run(ws, "材料汇总.计算税后单价"));
                Assert.Equal(163.5, Row(view).SHDJ, 6);
                // the rate and the typed cell; the recomputation records no step (the model records no plain property change)
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                ws.UnDo();
                Assert.Equal(new[] { 0, 150.0 }, new[] { line.ZZSL, line.SHDJ });
            });
        }

        // The tax-inclusive price typed on the summary row goes to its quota line, asked first, in one undo step.
        [Fact]
        public void UpdateTaxInclusivePrice_TheTypedPriceGoesToTheQuotaLine_Undoable()
        {
            PricedSummary((ws, view, line) =>
            {
                ProgramPath.Type(view.tlMain, "SHDJ", "160");
                Assert.True(Run<Form>(ws, "材料汇总.更新含税价", f => f.DialogResult = DialogResult.Yes));
                Assert.Equal(160, line.SHDJ);
                ws.UnDo();
                Assert.Equal(0, line.SHDJ);
            });
        }

        // 补充编码 asks, then gives only rows with no code one (the new project's material has its library code, which it
        // keeps: no step); 清空修改标记 asks and clears the rows' modification marks in one undo step.
        [Fact]
        public void SupplementCode_KeepsAnExistingCode_ClearMarks_AsksAndClearsInOneStep()
        {
            PricedSummary((ws, view, line) =>
            {
                int steps = ws.History.UndoStack.Count;
                string asked = null;
                Assert.True(Run<Form>(ws, "材料汇总.补充编码", f => { asked = OpenProjectTests.MessageText(f); f.DialogResult = DialogResult.Yes; }));
                Assert.Contains("【材料编码】", asked);
                Assert.Equal(new[] { "04030101", "04030101" }, new[] { line.BH, Row(view).BH });
                Assert.Equal(steps, ws.History.UndoStack.Count);

                Assert.True(Run<Form>(ws, "材料汇总.清空修改标记", f => { asked = OpenProjectTests.MessageText(f); f.DialogResult = DialogResult.Yes; }));
                Assert.Contains("【修改标记】", asked);
                Assert.Null(line.XGBJ);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
            });
        }

        // The information-price service's commands on a project that loaded no information-price order: 批量查看出处 asks for
        // one to be imported, 批量设置信息价 has no order to fetch and does nothing; 应用价格 with no row selected says so.
        [Fact]
        public void InformationPriceCommands_WithNoLoadedOrderOrSelection_SayWhatIsMissingAndChangeNothing()
        {
            PricedSummary((ws, view, line) =>
            {
                int steps = ws.History.UndoStack.Count;
                string said = null;
                Assert.True(Run<Form>(ws, "材料汇总.批量查看出处", f => { said = OpenProjectTests.MessageText(f); f.Close(); }));
                Assert.Contains("请先导入信息价汇总文件", said);
                Assert.True(Run(ws, "材料汇总.批量设置信息价"));
                view.tlMain.Selection.Clear();
                Assert.True(Run<Form>(ws, "材料汇总.应用价格", f => { said = OpenProjectTests.MessageText(f); f.Close(); }));
                Assert.Contains("当前选择了0行", said);
                Assert.Equal(new[] { 135.0, 0 }, new[] { line.DJ, line.XXJ });
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // On the employer's main-material page (发包人主要材料表), with 中砂 picked into its table as number 1: 重置序号
        // renumbers only on a page titled 分机码, which no page of the program is, so it changes nothing.
        [Fact]
        public void ResetNumbers_OnTheEmployersMainMaterialPage_ChangesNothing()
        {
            PricedSummary((ws, summary, line) =>
            {
                var page = ProgramPath.Page<ZGJClTableForm>(ws);
                Assert.True(Run<RcjSummarySelectForm>(ws, "主要材料表.从人材机汇总中选择", f =>
                {
                    All(f).OfType<CheckBox>().Single(c => !(c.Parent is GroupBox)).Checked = true;
                    f.BandList.Single(i => i.MC == "中砂").Selected = true;
                    f.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                }));
                var zgcl = ((Dwgc)ws.ActiveCatalog).ZgclTable.Single();
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run(ws, "材料汇总.重置序号"));
                Assert.Equal("1", zgcl.XH);
                Assert.Same(zgcl, page.treeListCbrClHz.Nodes.Single().Tag);
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // An opened project whose sub-project's quota (quantity 2, under a bill of 10) uses a main material, pipe: 3 at 4.
        static ShownPage<装材汇总Form> InstallationPage(out Fxgc fx, out HLItem pipe)
        {
            var doc = new Document { Name = "P" };
            fx = doc.NewItem().NewItem().NewItem();
            fx.Name = "F1";
            var bill = fx.XmItems.NewItem();
            bill.XmType = XmElementType.Qdx;
            bill.SL = 10;
            var quota = bill.NewItem();
            quota.XmType = XmElementType.Dex;
            quota.SL = 2;
            pipe = quota.HLItems.NewItem();
            pipe.BH = "Z1";
            pipe.MC = "Pipe";
            pipe.LB = ClUtils.ZcClLb;
            pipe.SL = 3;
            pipe.DJ = 4;
            doc.OnAfterNewDocument();
            return new ShownPage<装材汇总Form>(doc, fx);
        }

        // 提取定额主材设备 lists the quota's main material, ticked; confirmed (the pipe kept), it becomes an installation
        // material of the sub-project with its quantity 3 x 2 and price, in one undo step; 增子项 adds a part under it.
        [Fact]
        public void ExtractQuotaMainMaterials_TheQuotasPipeBecomesAnInstallationMaterial_AddChildAddsAPartUnderIt()
        {
            using (var page = InstallationPage(out var fx, out var pipe))
            {
                var ws = page.Ws;
                string[] listed = null;
                Assert.True(Run<提取定额主材设备Form>(ws, "装材汇总.提取定额主材设备", f =>
                {
                    listed = All(f).OfType<CheckedListBox>().Single().CheckedItems.Cast<HLItem>().Select(h => h.MC).ToArray();
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(new[] { "Pipe" }, listed);
                var zc = fx.ZpsZcItems.Single();
                Assert.Equal(new object[] { "Pipe", 6.0, 4.0, "定额" }, new object[] { zc.CLMC, zc.SL, zc.DJ, zc.CC });
                Assert.Equal(4, pipe.DJ);
                Assert.Equal(1, page.Steps);
                var tree = page.View.OperatingTreeList;
                Assert.Same(zc, tree.Nodes.Single().Tag);

                tree.FocusedNode = tree.Nodes[0];
                Assert.True(Run(ws, "装材汇总.增子项"));
                Assert.Same(zc.ZpsClItems.Single(), tree.Nodes[0].Nodes.Single().Tag);
                ws.UnDo();
                Assert.Empty(zc.ZpsClItems);
                ws.UnDo();
                Assert.Empty(fx.ZpsZcItems);
            }
        }

        // 消耗量主材设备设置 with the quota's main materials set to 删除 takes the pipe off the quota, in one undo step.
        [Fact]
        public void QuotaMainMaterialSetting_DeleteRemovesThePipeFromTheQuota_Undoable()
        {
            using (var page = InstallationPage(out var fx, out var pipe))
            {
                var quota = pipe.XmItem;
                Assert.True(Run<提取定额主材设备Form>(page.Ws, "装材汇总.消耗量主材设备设置", f =>
                {
                    Assert.Equal("消耗量主材设备设置", f.Text);
                    All(f).OfType<ComboBox>().Last().SelectedItem = "删除";
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Empty(quota.HLItems);
                Assert.Empty(fx.ZpsZcItems);
                page.Ws.UnDo();
                Assert.Same(pipe, quota.HLItems.Single());
            }
        }

        // 装材汇总.Excel导出 writes the page's captions and rows to the typed file; 装材汇总.Excel导入 reads a workbook whose first
        // row names the page's columns, each further row a new installation material of the sub-project.
        [Fact]
        public void InstallationExcel_ExportWritesThePagesRows_ImportAddsTheWorkbooksRows()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string exported = Path.Combine(dir, "out.xls"), imported = Path.Combine(dir, "in.xls");
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("装材");
            foreach (var (r, cells) in new[] { (0, new[] { "名称", "单位", "数量", "单价" }), (1, new[] { "Cable", "m", "20", "2.5" }) })
                for (int c = 0; c < cells.Length; c++)
                    (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c).SetCellValue(cells[c]);
            using (var stream = File.Create(imported))
                book.Write(stream);
            try
            {
                using (var page = InstallationPage(out var fx, out _))
                {
                    var ws = page.Ws;
                    Assert.True(Run<提取定额主材设备Form>(ws, "装材汇总.提取定额主材设备", f => f.DialogResult = DialogResult.OK));
                    Assert.True(Run<导出ExcelForm>(ws, "装材汇总.Excel导出", f =>
                    {
                        All(f).OfType<TextBox>().Single().Text = exported;
                        All(f).OfType<Button>().Single(b => b.Text == "导出").PerformClick();
                    }));
                    var rows = Sheet(exported);
                    Assert.Equal(new[] { "编码", "名称", "规格", "单位", "物资分类", "供应方式", "数量", "单价" }, Cells(rows.GetRow(rows.LastRowNum - 1)).Take(8));
                    Assert.Equal(new[] { "", "Pipe", "", "", "主材", "", "6", "4" }, Cells(rows.GetRow(rows.LastRowNum)).Take(8));

                    Assert.True(Run<frmExcelImport>(ws, "装材汇总.Excel导入", f =>
                    {
                        All(f).OfType<TextBox>().Single().Text = imported;
                        All(f).OfType<Button>().Single(b => b.Text == "导入").PerformClick();
                    }));
                    Assert.Equal(new[] { "Pipe||6|4", "Cable|m|20|2.5" }, fx.ZpsZcItems.Select(z => string.Join("|", z.CLMC, z.CLDW, z.SL, z.DJ)));
                    Assert.Equal(2, page.View.OperatingTreeList.Nodes.Count);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}