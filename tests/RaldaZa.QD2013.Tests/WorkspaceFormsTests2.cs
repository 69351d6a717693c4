using System.Collections.Generic;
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
        public void UnitCostAnalysis_FromItsPlugin_ListsTheConfiguredItems_NoFeeOutsideAUnitProject()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            // the shipped province's items (Setup/Data/<province>/ConfigFileName): the cost summary's rows, whose fees on
            // a priced unit project FeeCalcTests reads.
            // The page of the document-view plug-in, as the program shows it on the unit project: its grid's rows.
            using (var page = new ShownPage<费用编辑.Forms.造价分析.CostAnalysisDwgcFrm>(doc, dw))
            {
                var grid = page.View.Controls.OfType<RaldaZa.UIControl.cxTreeList>().Single();
                string[] Rows() => grid.GetNodeList().Select(n => n.GetDisplayText(grid.Columns[0]) + "|" + n.GetDisplayText(grid.Columns[1])).ToArray();
                // Outside a unit project there is no fee to show.
                ProgramPath.Choose(page.Ws, doc);
                Assert.Equal(new[] { "分部分项工程费|", "措施项目费|", "其他项目费|", "工程造价|" }, Rows());
            }
        }

        [Fact]
        public void DetailedComparison_FromItsPlugin_ShowsTheActiveCatalogsItemsReadOnly()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out var de, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            // Offered among the bill screen's tabs (an item-view plug-in).
            using (var page = new ShownPage<BillQuantity.BillQuantityForm>(doc, dw))
            {
                var view = OpenProjectTests.BillTab<RaldaZa.Shell.MainForm>(page.View, qd);
                var top = view.OperatingTreeList.Nodes.Cast<TreeListNode>().ToList();
                Assert.Equal(new object[] { qd }, top.Select(n => n.Tag));
                Assert.Equal(new object[] { de }, top[0].Nodes.Cast<TreeListNode>().Select(n => n.Tag));
                Assert.False(view.OperatingTreeList.OptionsBehavior.Editable);
            }
        }

        // The expression tab of the bill screen shows the expression of the item chosen there, with its result.
        [Fact]
        public void ExpressionTab_ShowsTheChosenItemsExpressionWithItsResult()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            qd.JSS = "2*5";
            using (var page = new ShownPage<BillQuantity.BillQuantityForm>(doc, dw))
            {
                var view = OpenProjectTests.BillTab<计算式.ExpressionForm>(page.View, qd);
                Assert.Same(qd, view._xmitem);
                Assert.Equal(new[] { "2*5|10" }, view._exphelper.Lines.Select(l => l.Exp + "|" + l.Result));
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
            using (var page = new ShownPage<PrepareExplanation.AuditForm>(doc, doc))
            {
                var view = page.View;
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
        public void PrintSetupPanel_HandsItsOptionsToThePrintSetup()
        {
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
        }
    }
}
