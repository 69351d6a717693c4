using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.ValuationBasis;
using RaldaZa.QD2013.材料汇总;
using RaldaZa.QD2013.装材汇总.Forms;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The material pages as the program shows them: the material summary page with its commands on
    // the grid's menu, the installation-material and valuation-basis pages with their commands by name.
    public class MaterialPageTests
    {
        // The unit project's material summary page as the program shows it, on a project whose one quota
        // line uses cement (3 per quota, quota quantity 2, price 4) and a labour row.
        static ShownPage<MaterialSummaryYgForm> SummaryPage(out MaterialSummaryYgForm view, out HLItem cement, out HLItem labour)
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out cement);
            labour = de.HLItems.NewItem();
            labour.BH = "R1";
            labour.MC = "Worker";
            labour.LB = "人工";
            labour.SL = 1;
            labour.DJ = 100;
            var page = new ShownPage<MaterialSummaryYgForm>(doc, doc.Catalogs[0].Catalogs[0]);
            view = page.View;
            return page;
        }

        static string[] Names(MaterialSummaryYgForm view) => view.tlMain.Nodes.Select(n => n.GetDisplayText(view.tlMain.Columns["Mc"])).ToArray();

        static void Select(MaterialSummaryYgForm view, int row)
        {
            view.tlMain.Selection.Clear();
            view.tlMain.Selection.Add(view.tlMain.Nodes[row]);
            view.tlMain.FocusedNode = view.tlMain.Nodes[row];
        }

        // Clicks the grid's menu item, which runs its command; the first dialog goes to answer.
        static void Menu(MaterialSummaryYgForm view, string text, Action<Form> answer)
        {
            Run(() => { view.tlMain.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == text).PerformClick(); return true; }, answer);
        }

        [Fact]
        public void SummaryPage_ListsTheUnitProjectsMaterials_TheLabourNodeOnlyLabour()
        {
            using (var page = SummaryPage(out var view, out _, out _))
            {
                var ws = page.Ws;
                Assert.Equal(new[] { "Cement", "Worker" }, Names(view));
                // the page holds the pages of its plug-ins (IClhzViewExpansion), such as the information-price page
                Assert.Single(All(view).OfType<材料汇总扩展.ClHzFrm>());
                var tree = (TreeView)view.Controls.Find("treeViewFilter", true).Single();
                Assert.Equal(5, tree.Nodes.Count);
                tree.SelectedNode = tree.Nodes[1];
                ws.RefreshActiveExpansionView(false);
                Assert.Equal(new[] { "Worker" }, Names(view));
                tree.SelectedNode = tree.Nodes[0];
                ws.RefreshActiveExpansionView(false);
                Assert.Equal(2, view.tlMain.Nodes.Count);
            }
        }

        [Fact]
        public void MarketPriceEqualsTaxPrice_ConfirmedTakesTheTaxInclusivePrice_RefusedKeepsIt_UndoRestores()
        {
            using (var page = SummaryPage(out var view, out var cement, out _))
            {
                var ws = page.Ws;
                cement.SHDJ = 5;
                ws.RefreshActiveExpansionView(false);
                Select(view, 0);
                Menu(view, "市场价等于含税价", f => f.DialogResult = DialogResult.No);
                Assert.Equal(4, cement.DJ);
                Menu(view, "市场价等于含税价", f => f.DialogResult = DialogResult.Yes);
                Assert.Equal(5, cement.DJ);
                Assert.Equal(5, view.GetClHzList()[0].DJ);
                // 合价 = quantity 3 x 2 at the new price
                Assert.Equal(30, view.GetClHzList()[0].HJ);
                ws.UnDo();
                Assert.Equal(4, cement.DJ);
            }
        }

        [Fact]
        public void CostAnalysis_ShowsTheItemsUsingTheSelectedMaterialWithTheirAmounts()
        {
            using (SummaryPage(out var view, out _, out _))
            {
                Select(view, 0);
                Menu(view, "成本分析", null);
                var form = Application.OpenForms.OfType<相关项目合计窗体>().Single();
                try
                {
                    var rows = form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToList();
                    Assert.Equal(2, rows.Count);
                    Assert.Equal(new[] { "Cement", "6", "24" }, new[] { rows[0].Text, rows[0].SubItems[4].Text, rows[0].SubItems[5].Text });
                    Assert.Equal("24", rows[1].SubItems[5].Text);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        // The project's cement is the shipped material library's 04010101 (水泥, 32.5, t) under its own name and unit.
        [Fact]
        public void ResetMaterial_TakesTheLibrarysNameUnitAndSpecification_UndoGivesTheRenamedOne()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out var cement);
            cement.BH = "04010101";
            cement.DW = "bag";
            using (var page = new ShownPage<MaterialSummaryYgForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                Select(page.View, 0);
                Assert.True(Run(page.Ws, "材料汇总.还原材料"));
                Assert.Equal(new[] { "水泥", "t", "32.5" }, new[] { cement.MC, cement.DW, cement.GG });
                page.Ws.UnDo();
                Assert.Equal(new[] { "Cement", "bag" }, new[] { cement.MC, cement.DW });
            }
        }

        // With no row checked the command says so (s490340) and sends nothing: no order number, no price changed.
        [Fact]
        public void LoadInfoPrices_WithNoRowChecked_IsRefusedAndSendsNothing()
        {
            using (var page = SummaryPage(out var view, out var cement, out _))
            {
                string said = null;
                Assert.True(Run<Form>(page.Ws, "材料汇总.批量载入信息价", f => { said = OpenProjectTests.MessageText(f); f.Close(); }));
                Assert.Contains("s490340", said);
                Assert.Equal("", view.on);
                Assert.Equal(4, cement.DJ);
                Assert.Equal(0, page.Steps);
            }
        }

        // 装材汇总.装材库 opens the material-library window for picking; cancelled, no installation material is added.
        [Fact]
        public void InstallationLibrary_OpensTheLibraryWindow_CancelAddsNothing()
        {
            var doc = new Document { Name = "P" };
            var fx = doc.NewItem().NewItem().NewItem();
            doc.OnAfterNewDocument();
            using (var page = new ShownPage<装材汇总Form>(doc, fx))
            {
                var ws = page.Ws;
                string title = null;
                Run<DlZcMaterialNavigationFrm>(ws, "装材汇总.装材库", f => { title = f.Text; f.DialogResult = DialogResult.Cancel; });
                Assert.Equal("装材库", title);
                Assert.Empty(fx.ZpsZcItems);
                Assert.Equal(0, page.Steps);
            }
        }

        [Fact]
        public void HaulDistance_SetsTheTransportRateOfTheChosenMaterial_CancelKeepsIt()
        {
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            var fx = dw.NewItem();
            var pipe = fx.ZpsZcItems.NewItem();
            var cable = fx.ZpsZcItems.NewItem();
            doc.OnAfterNewDocument();
            using (var page = new ShownPage<装材汇总Form>(doc, fx))
            {
                var ws = page.Ws;
                var view = page.View;
                void Set(decimal rate, string button) => Assert.True(Run<Form>(ws, "装材汇总.运距设置", f =>
                {
                    var pnl = f.Controls[0];
                    pnl.Controls.OfType<NumericUpDown>().Single().Value = rate;
                    pnl.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                }));
                Set(3, "取消");
                Assert.Equal(new[] { 0.0, 0.0 }, new[] { pipe.YzfRate, cable.YzfRate });
                Assert.False(view.IsChange);
                Set(3, "确定");
                // the focused first row is the chosen one
                Assert.Equal(new[] { 3.0, 0.0 }, new[] { pipe.YzfRate, cable.YzfRate });
                Assert.True(view.IsChange);
            }
        }

        [Fact]
        public void FileAdjustByCurrentDate_ExecutesAndRecordsTheLatestAdjustmentDueByToday_NotALaterOneNorAnotherAreas()
        {
            string dir = QdPath.GetGcWjTzFile();
            string file = Path.Combine(dir, "MaterialPageTests.xml");
            Directory.CreateDirectory(dir);
            File.WriteAllText(file, "<Wjtzs>" +
                "<Wjtz ID='a' Name='Old' Group='g' PerformDate='" + DateTime.Today.AddDays(-9).ToString("yyyy-MM-dd") + "'/>" +
                "<Wjtz ID='b' Name='Due' Group='g' PerformDate='" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "'/>" +
                "<Wjtz ID='c' Name='Later' Group='g' PerformDate='" + DateTime.Today.AddDays(5).ToString("yyyy-MM-dd") + "'/>" +
                "<Wjtz ID='d' Name='Elsewhere' Group='h' Area='OtherArea' PerformDate='" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "'/></Wjtzs>");
            try
            {
                var doc = DocumentModelTests.NewProject(out _, out _, out _);
                using (var page = new ShownPage<ValuationBasisForm>(doc, doc.Catalogs[0].Catalogs[0]))
                {
                    var ws = page.Ws;
                    Assert.True(Run(ws, "计价依据.根据当前时间执行文件调整"));
                    // each group's latest adjustment due by today is executed (the shipped 人工费调整 is one); only those of
                    // the project's area are recorded in its 计价依据
                    Assert.Equal(new[] { "Due", "Elsewhere" }, WjtzHelper.WjtzXms.Where(x => x.IsExec && x.Name != "人工费调整").Select(x => x.Name));
                    Assert.Equivalent(new[] { "人工费调整", "Due" }, doc.Jjyj.WjtzXms, true);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
