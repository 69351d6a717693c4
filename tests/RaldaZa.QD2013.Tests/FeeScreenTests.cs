using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataCenter.TemplateCenter.提取模板项目;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.QdViewShare.提取模板项目;
using RaldaZa.QD2013.费用编辑.Forms.措施费;
using RaldaZa.QD2013.费用编辑.Forms.造价分析;
using RaldaZa.QD2013.取费设置;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The fee-area screens that mix versions, each as the program opens it: the template-extraction
    // window (after a quota is added on the bill screen); the measures-fee template window (nothing opens it
    // yet: shown as a dialog on a workspace); the cost-analysis page the program shows; the batch fee-setting
    // dialog (nothing opens it yet: shown on a workspace).
    public class FeeScreenTests
    {
        [Fact]
        public void QuotaAddedInATemplatesRange_OffersTheTemplateWindowWithItsBill_ChoosingTheLocationConfirms()
        {
            string[] shown = null;
            string location = null;
            XmItem qd = null;
            InTemplateWindow(f =>
            {
                shown = f.tlMain.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => ((PickUpMbItemViewModel)n.Tag).BH).ToArray();
                location = Descendants(f).OfType<ComboBox>().Single().Text;
            }, bill => qd = bill);
            // The window lists the bill the quota went under, and first offers the sub-items as location.
            Assert.Equal(new[] { qd.BH }, shown);
            Assert.Equal("分部分项", location);
            // The quota is added; no template quota resolves in the (empty) library, so none is imported.
            Assert.Equal(new[] { "A4-1", "A1-5" }, qd.XmItems.Select(x => x.BH).ToArray());
        }

        // The template-extraction window as adding a quota under a bill (with one feature and one work-content
        // line) opens it, a template's quota range covering that quota (the province's list, as loaded); inWindow
        // gets the window, then the location 措施项目 is picked, which confirms it; afterwards gets the bill.
        static void InTemplateWindow(System.Action<提取模板项目窗体> inWindow, System.Action<XmItem> afterwards = null)
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            dw.XmItems.XmType = XmElementType.Qdx;
            var qd = dw.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = "010401001001";
            qd.SL = 5;
            qd.XmTz.XmTzItems.Add(new XmTzItem { Name = "Depth", Value = "2m" });
            qd.GZNRS.GzNrItems.Add(new Model.项目.GzNrItem { Name = "Dig", Value = "By hand" });
            var de = qd.NewItem();
            de.XmType = XmElementType.Dex;
            de.BH = "A4-1";
            qd.XmItems.XmType = XmElementType.Dex;
            var templates = PickUpMbItemHelper.GetPickUpMbItem();
            var template = new PickUpMbItem { DebmFw = "A1-5", CsdeBm = "A1-9", CsqdBh = "011701001001", Lb = "部位项" };
            templates.Add(template);
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                {
                    ws.ActiveCatalog = dw;
                    BillScreenTests.ShowBillPage(ws);
                    var view = Assert.IsType<BillQuantityForm>(ws.ActiveExpansionView);
                    Application.DoEvents();
                    ws.Activate();
                    var node = view.tlItems.FindNode(n => n.Tag == qd);
                    view.tlItems.FocusedNode = node;
                    view.tlItems.Selection.Clear();
                    view.tlItems.Selection.Add(node);
                    var ration = new RationData { BH = "A1-5", MC = "Dig trench", DW = "m3", DJ = 12 };
                    Assert.True(CommandJobTests.Run<提取模板项目窗体>(() => { ws.InvokeData(new QDCommon.InvokeDataObj(ration, QDCommon.InvokeDataActionKind.Add)); return true; }, f =>
                    {
                        inWindow(f);
                        Descendants(f).OfType<ComboBox>().Single().SelectedIndex = 2;
                    }));
                    afterwards?.Invoke(qd);
                }
            }
            finally
            {
                templates.Remove(template);
            }
        }

        // The bill's row shows its features and then its work content.
        [Fact]
        public void TemplateWindow_BillRowShowsTheFeaturesThenTheWorkContent()
        {
            string shown = null;
            InTemplateWindow(f => shown = ((PickUpMbItemViewModel)f.tlMain.Nodes[0].Tag).Xmtz);
            Assert.Equal("项目特征:\r\nDepth:2m\r\n工作内容:\r\nDig:By hand", shown);
        }

        // An amount typed in the 提取量 column is kept.
        [Fact]
        public void TemplateWindow_TypedAmountIsKept()
        {
            double amount = -1;
            InTemplateWindow(f =>
            {
                var row = f.tlMain.Nodes[0];
                row.SetValue(f.tlMain.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Single(c => (string)c.Tag == PmiField.AloneZj), "7");
                amount = ((PickUpMbItemViewModel)row.Tag).AloneZj;
            });
            Assert.Equal(7d, amount);
        }

        static FyItem Fee(FyTable table, string bh, string mc)
        {
            var item = table.FyItems.Add();
            item.BH = bh;
            item.MC = mc;
            return item;
        }

        // The measures-fee template window: a template file opened with its own button (the test's input, in a
        // temporary folder) is merged after the project's fees under free numbers, or else takes their place.
        [Fact]
        public void MeasuresTemplateWindow_OpenedTemplateMergedAppendsItsFeesUnderFreeNumbers_OtherwiseReplaces()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var fees = new FyTable { FyType = FyTableType.FyCs };
            dw.FyTables.Add(fees);
            Fee(fees, "1", "Safety");
            Fee(fees, "2", "Night work");
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                {
                    ws.ActiveCatalog = dw;
                    void Import(string name, bool merge)
                    {
                        var file = Path.Combine(dir, name + ".xls");
                        var template = new Template();
                        template.CostTemplates.CostTemplate = new System.Collections.Generic.List<CostTemplate> { new CostTemplate { BM = "1", Name = name } };
                        File.WriteAllText(file, RaldaZa.QD2013.Data.Common.Utils.XmlSerialize.SerializeXML(template), System.Text.Encoding.Unicode);
                        using (var window = new ImportTemPlateFrm(ws))
                        {
                            Assert.True(CommandJobTests.RunAll(() => window.ShowDialog() == DialogResult.OK,
                                w => w.BeginInvoke(() => Descendants(w).OfType<Button>().Single(b => b.Text == "打开...").PerformClick()),
                                f =>
                                {
                                    Descendants(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                                    Descendants(f).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                                },
                                box =>
                                {
                                    box.Close();
                                    window.BeginInvoke(() =>
                                    {
                                        Descendants(window).OfType<CheckBox>().Single(c => c.Text == "合并到现有费用").Checked = merge;
                                        Descendants(window).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                                    });
                                }));
                        }
                    }
                    // Merged: added after the project's fees, its code "1" taken, so it gets the first free number.
                    Import("Haulage", true);
                    Assert.Equal(new[] { "1 Safety", "2 Night work", "3 Haulage" }, fees.FyItems.Select(f => f.BH + " " + f.MC).ToArray());
                    // Not merged: the template's fees take the place of the project's, and the unit project is to be recalculated.
                    dw.Calced = fees.Calced = true;
                    Import("Winter work", false);
                    Assert.Equal(new[] { "1 Winter work" }, fees.FyItems.Select(f => f.BH + " " + f.MC).ToArray());
                    Assert.False(dw.Calced);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // A template opened in the window whose file holds several sub-templates: the tree shows the one the template is named after.
        [Fact]
        public void MeasuresTemplateWindow_OpenedTemplateShowsTheSubTemplateOfItsName()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Winter.xls");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "<Template><SubTemplate NAME='First'><F xmlns='Function' NAME='Heating'/></SubTemplate><SubTemplate NAME='Winter'><F xmlns='Function' NAME='Snow clearing'/></SubTemplate></Template>");
            string[] shown = null;
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                using (var window = new ImportTemPlateFrm(ws))
                {
                    CommandJobTests.RunAll(() => window.ShowDialog() == DialogResult.OK,
                        w => w.BeginInvoke(() => Descendants(w).OfType<Button>().Single(b => b.Text == "打开...").PerformClick()),
                        f =>
                        {
                            Descendants(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            Descendants(f).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                        },
                        box =>
                        {
                            box.Close();
                            window.BeginInvoke(() =>
                            {
                                shown = Descendants(window).OfType<DevExpress.XtraTreeList.TreeList>().Single().Nodes.Select(n => (string)(n.Tag as System.Xml.Linq.XElement)?.Attribute("NAME")).ToArray();
                                Descendants(window).OfType<Button>().Single(b => b.Text == "取消").PerformClick();
                            });
                        });
                }
                Assert.Equal(new[] { "Snow clearing" }, shown);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void CostAnalysisPage_ListsEachSectionWithItsUnitProjects_ThenTheirTotal()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var section = doc.Catalogs[0];
            var unit = section.Catalogs[0];
            section.Name = "Main";
            section.FeiItems.Gczj = 1200;
            unit.FeiItems.Gczj = 1200;
            unit.FBXMHJ = 800;
            unit.FeiItems.Csxmfhj = 300;
            unit.Jzmj = 100;
            var annex = doc.NewItem();
            annex.Name = "Annex";
            annex.FeiItems.Gczj = 300;
            doc.Calced = true; // the figures as set above: the page recalculates only a project not calculated
            using (var page = new ShownPage<CostAnalysisFrm>(doc, doc))
            {
                var grid = page.View.tlCostAnalysis;
                // A row as the page's grid shows it: the display text of the cells of the named fields.
                string Shown(DevExpress.XtraTreeList.Nodes.TreeListNode n, params string[] fields) => string.Join(" ", fields.Select(f => n.GetDisplayText(grid.Columns[f])));
                // One row a section, numbered by position, a separator row, then the total of the sections.
                Assert.Equal(new[] { "1 Main 1200", "2 Annex 300", "  0", "  1500" }, grid.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => Shown(n, "Bh", "Mc", "Je")).ToArray());
                Assert.Equal("ht", ((CostAnalysisViewModel)grid.Nodes[2].Tag).Type);
                // Under a section, its unit projects with their own figures: name, 工程造价, sub-items, measures, area, unit cost (the cost over the area).
                Assert.Equal("U 1200 800 300 100 12", Shown(grid.Nodes[0].Nodes[0], "Mc", "Je", "Fbfxgcf", "Csxmf", "Catalog", "Dfzj"));
            }
        }

        [Fact]
        public void BatchFeeSettingDialog_ListsTheCatalogs_InitialiseMenuPutsEveryRateBackToItsSystemRate()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var section = doc.Catalogs[0];
            var unit = section.Catalogs[0];
            var part = unit.NewItem();
            var rate = part.FlTable.FlItems.Add();
            rate.Name = "Overheads";
            rate.XtFl = 3;
            rate.Fl = 5;
            var sub = rate.Items.Add();
            sub.XtFl = 1;
            sub.Fl = 2;
            using (var ws = CommandJobTests.Open(doc))
            using (var dialog = new BatchSetFee_YN { DocumentWorkspace = ws })
            {
                try
                {
                    dialog.Init();
                    string[] rows = null;
                    System.Exception levelMenu = null;
                    Assert.True(CommandJobTests.Run<BatchSetFee_YN>(() => dialog.ShowDialog() == DialogResult.OK, f =>
                    {
                        rows = f.tlBatchConfigs.GetNodeList().Select(n => ((GcCatalog)n.Tag).Name).ToArray();
                        // The level list's menu with no level selected: nothing to apply, no crash.
                        levelMenu = Record.Exception(() => Descendants(f).OfType<CheckedListBox>().Single().ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "应用到同类工程").PerformClick());
                        f.tlBatchConfigs.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "初始化").PerformClick();
                        Descendants(f).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                    }));
                    // The document, its section and its unit project; the unit's parts are not listed.
                    Assert.Equal(new[] { doc.Name, section.Name, unit.Name }, rows);
                    // Every rate of every part, sub-rates too, is back at its system rate.
                    Assert.Equal(new[] { 3d, 1d }, new[] { rate.Fl, sub.Fl });
                    Assert.True(dialog.Modified);
                    Assert.Null(levelMenu);
                }
                finally
                {
                    dialog.Mementoes.Dispose();
                }
            }
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Descendants(child))
                    yield return d;
            }
        }
    }
}
