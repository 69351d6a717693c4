using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The screens, plug-ins and commands of the remaining WorkSpace files, opened or run as the program does it.
    public class WorkspaceFormsTests2
    {
        [Fact]
        public void UnitCostAnalysis_FromItsPlugin_ListsTheConfiguredItemsWithTheActiveUnitsFees()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var table = new FyTable();
            dw.FyTables.Add(table);
            var fee = table.FyItems.NewItem();
            fee.BH = "A";
            fee.MC = "Labour";
            fee.HJ = 150;
            var path = QdPath.GetCurProvinceConfigFile(费用编辑.Forms.造价分析.CostAnalysisDwgcFrm.ConfigFileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<Items><Item Mc=\"Labour share\" Bm=\"A\" Bl=\"30%\"/><Item Mc=\"Other\" Bm=\"Z\"/></Items>");
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                {
                    // A document-view plug-in (no factory offers it yet): its page as the workspace adds one.
                    var plugin = new Plug.造价分析单位工程();
                    var view = (费用编辑.Forms.造价分析.CostAnalysisDwgcFrm)plugin.GenerateControl();
                    ws.AddExpansionView(plugin.GetName(), view);
                    ws.ActiveCatalog = dw;
                    Assert.Equal(new[] { "Labour share|A|150|30%", "Other|Z|0|" },
                        view.Items.Select(x => x.Mc + "|" + x.Bm + "|" + x.Nr + "|" + x.Bl));
                    // Outside a unit project there is no fee to show.
                    ws.ActiveCatalog = doc;
                    Assert.All(view.Items, x => Assert.Equal("", x.Nr));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DetailedComparison_FromItsPlugin_ShowsTheActiveCatalogsItemsReadOnly()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out var de, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            using (var ws = CommandJobTests.Open(doc))
            {
                // Offered among the item view's pages.
                var plugin = Expansions<IXmViewExpansion>.GetExpansions(false, true).OfType<详细对比.详细对比>().Single();
                var view = (RaldaZa.Shell.MainForm)plugin.GenerateControl();
                ws.AddExpansionView(plugin.GetName(), view);
                ws.ActiveCatalog = dw;
                view.RefreshData();
                var top = view.OperatingTreeList.Nodes.Cast<TreeListNode>().ToList();
                Assert.Equal(new object[] { qd }, top.Select(n => n.Tag));
                Assert.Equal(new object[] { de }, top[0].Nodes.Cast<TreeListNode>().Select(n => n.Tag));
                Assert.False(view.OperatingTreeList.OptionsBehavior.Editable);
            }
        }

        [Fact]
        public void AppendDrawnExpression_WithoutTheDrawingLibrary_AddsNoLineAndKeepsTheQuantity()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            qd.JSS = "2*5";
            using (var ws = CommandJobTests.Open(doc))
            {
                var view = new 计算式.ExpressionForm();
                ws.AddExpansionView("计算式", view);
                dw.CurItem = qd;
                ws.ActiveCatalog = dw;
                view.RefreshData();
                Assert.Equal(new[] { 10d }, view._exphelper.Lines.Select(l => l.Result));
                // The command runs by its name on the view; the drawing dialog cannot open here, so nothing changes.
                Assert.True(CommandJobTests.Run<Form>(() => view.InvokeAction("计算式.追加图形计算式"), null));
                Assert.Single(view._exphelper.Lines);
                Assert.Equal("2*5", qd.JSS);
                Assert.Equal(10d, qd.SL);
            }
        }

        [Fact]
        public void AuditReport_FromItsPlugin_SwitchingToTheTemplateAsksBeforeDroppingTypedText_CancelKeepsIt()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var audit = doc.Gcms.GcAudit;
            audit.BzMode = BzsmMode.DirctEdit;
            audit.DataAsRtf = @"{\rtf1\ansi typed}";
            var typed = audit.Data;
            using (var ws = CommandJobTests.Open(doc))
            {
                var view = (PrepareExplanation.AuditForm)new Plug.审核报告().GenerateControl();
                ws.AddExpansionView("审核报告", view);
                var useTemplate = All(view).OfType<RadioButton>().Single(r => r.Text == "使用模板");
                Assert.False(useTemplate.Checked);
                // Cancel: mode and text stay.
                Assert.False(CommandJobTests.Run<Form>(() => { useTemplate.Checked = true; return false; }, f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal(BzsmMode.DirctEdit, audit.BzMode);
                Assert.Equal(typed, audit.Data);
                // OK: the typed text goes and the report uses the template.
                view.RefreshData();
                Assert.False(useTemplate.Checked);
                Assert.False(CommandJobTests.Run<Form>(() => { useTemplate.Checked = true; return false; }, f => f.DialogResult = DialogResult.OK));
                Assert.Equal(BzsmMode.UseTemplete, audit.BzMode);
                Assert.Equal("", audit.Data);
            }
        }

        [Fact]
        public void PrintSetupPanel_HandsItsOptionsToThePrintSetup_AndOffersTheDocumentsCatalogs()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            // The panel is internal to the program; it is made as the program makes it.
            var type = typeof(AppWorkspace1).Assembly.GetType("GridEditing.GridEditorPanel");
            using (var panel = (UserControl)System.Activator.CreateInstance(type))
            {
                T Field<T>(string name) => (T)type.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
                Field<CheckBox>("scaleValue").Checked = true;
                Field<CheckBox>("footerSource").Checked = true;
                var setup = (Report.GenerateData.PrintSetup)type.GetProperty("PrintSetup").GetValue(panel);
                Assert.True(setup.Iskxdesl);
                Assert.True(setup.IsXmtz);
                Assert.False(setup.Iskxqdsl);
            }
            Assert.Equal(new GcCatalog[] { doc, doc.Catalogs[0], doc.Catalogs[0].Catalogs[0] }, new Report.GenerateData.PrintSetup().GetCatalogScopeData(doc));
        }
    }
}
