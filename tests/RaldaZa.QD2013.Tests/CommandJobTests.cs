using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.WorkSpace.工程目录;
using RaldaZa.QD2013.材料汇总;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // Jobs that came into the build, run through the program's own entries: commands by name on an open document or the main window.
    public class CommandJobTests
    {
        internal static DocumentWorkspace Open(Document doc)
        {
            var ws = new DocumentWorkspace();
            ws.InitDocument(doc);
            return ws;
        }

        // Runs a command. The first modal dialog it opens goes to answer, which closes it; any other
        // dialog (such as an error box) is closed and fails the test, so nothing waits for a click.
        internal static bool Run<T>(Func<bool> invoke, Action<T> answer) where T : Form
        {
            Form seen = null, extra = null;
            bool result;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && x != seen);
                    if (f == null) return;
                    if (seen == null && answer != null && f is T t) { seen = f; answer(t); }
                    else { extra = extra ?? f; f.Close(); }
                };
                timer.Start();
                result = invoke();
            }
            Assert.True(extra == null, "unexpected dialog " + extra?.Text);
            Assert.True(answer == null || seen != null, "no dialog");
            return result;
        }

        internal static bool Run<T>(DocumentWorkspace ws, string cmd, Action<T> answer) where T : Form
        {
            return Run(() => ws.InvokeAction(cmd), answer);
        }

        // Runs a job whose modal dialogs are answered in turn (an answer may open the next one);
        // a dialog beyond the answers is closed and fails the test.
        internal static bool RunAll(Func<bool> invoke, params Action<Form>[] answers)
        {
            var seen = new List<Form>();
            Form extra = null;
            bool result;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && !seen.Contains(x));
                    if (f == null) return;
                    seen.Add(f);
                    if (seen.Count <= answers.Length) answers[seen.Count - 1](f);
                    else { extra = extra ?? f; f.Close(); }
                };
                timer.Start();
                result = invoke();
            }
            Assert.True(extra == null, "unexpected dialog " + extra?.Text);
            Assert.Equal(answers.Length, seen.Count);
            return result;
        }

        // Every modal dialog that the call opens goes to answer once, nested ones included; returns their types.
        internal static string[] Dialogs(Func<bool> invoke, Action<Form> answer)
        {
            var seen = new List<Form>();
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && !seen.Contains(x));
                    if (f == null) return;
                    seen.Add(f);
                    answer(f);
                };
                timer.Start();
                Assert.True(invoke());
            }
            return seen.Select(f => f.GetType().Name).ToArray();
        }

        internal static bool Run(DocumentWorkspace ws, string cmd)
        {
            return Run<Form>(ws, cmd, null);
        }

        // A fee page's add-sub-item command on the second row of its tree: a row lands under it, shown under its node,
        // in one undo step that takes it away.
        internal static void AddsASubItemUnderTheSecondRow(DocumentWorkspace ws, DevExpress.XtraTreeList.TreeList tree, FyItem row, string cmd)
        {
            tree.FocusedNode = tree.Nodes[1];
            int steps = ws.History.UndoStack.Count;
            Assert.True(ws.InvokeAction(cmd));
            var added = Assert.Single(row.FyItems);
            Assert.Same(added, Assert.Single(tree.Nodes[1].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>()).Tag);
            Assert.Equal(steps + 1, ws.History.UndoStack.Count);
            ws.UnDo();
            Assert.Empty(row.FyItems);
        }

        // Takes the workspace calculator's place and records what a job asks it to calculate.
        internal sealed class CalcSpy : ICalcer
        {
            public readonly List<object> Calced = new List<object>();
            public int Count(object what) => Calced.Count(c => Equals(c, what));
            public void Calc(CalcType type, bool force) { }
            public void CalcProject(bool force) { Calced.Add("project"); }
            public void CalcActiveCatalog(bool force) { Calced.Add("catalog"); }
            public void CalcRelationActiveCatalog(bool force) { }
            public void CalcElement(Element element, bool force) { Calced.Add(element); }
            public void CalcTopXm() { }
            public double CalcExp(string expression) => 0;
            public double CalcValue(string formula) => 0;
            public FyTable CalcZhdjByXmItem(XmItem xmItem) { Calced.Add("zhdj"); return null; }
        }

        // A control's controls, nested ones included.
        internal static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in All(child))
                    yield return d;
            }
        }

        internal static string[] Rows(Form f)
        {
            return f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[i.SubItems.Count - 1].Text).ToArray();
        }

        static CalcInfoVector Info(params string[] codes)
        {
            return new CalcInfoVector(codes.Select((c, i) => new InfoItem(c, "") { Value = i + 1 }));
        }

        [Fact]
        public void CatalogCoding_DialogChoiceSetsTheAutoCodingRule_CancelKeepsIt()
        {
            using (var ws = Open(DocumentModelTests.NewProject(out _, out _, out _)))
            {
                void Choose(string mode, DialogResult result) => Assert.True(Run<CatalogBmFrm>(ws, "目录.目录编码", f =>
                {
                    f.Controls.OfType<RadioButton>().Single(r => r.Text == mode).Checked = true;
                    f.DialogResult = result;
                }));
                Choose("FsPure", DialogResult.OK);
                Assert.True(CatalogBmSetting.OnlyAllowedAutoBm);
                Choose("Handwork", DialogResult.Cancel);
                Assert.True(CatalogBmSetting.OnlyAllowedAutoBm);
                Choose("Handwork", DialogResult.OK);
                Assert.False(CatalogBmSetting.OnlyAllowedAutoBm);
                Assert.Empty(ws.History.UndoStack);
            }
        }

        [Fact]
        public void AddSingleProject_AddsANamedSingleProjectUnderTheRoot_UndoRemovesIt_CancelAddsNothing()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var first = doc.Catalogs[0];
            using (var ws = Open(doc))
            {
                var tree = ws.CatalogView.TreeView;
                ws.GoTofocus(first.Catalogs[0]);
                Assert.True(Run<新建单项工程窗体>(ws, "目录.增加单项工程", f => f.DialogResult = DialogResult.Cancel));
                Assert.Single(doc.Catalogs);

                Assert.True(Run<新建单项工程窗体>(ws, "目录.增加单项工程", f =>
                {
                    f.Controls.OfType<TextBox>().First().Text = " Annex ";
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(2, doc.Catalogs.Count);
                var added = doc.Catalogs[1];
                Assert.IsType<Dxgc>(added);
                Assert.Equal("Annex", added.Name);
                Assert.Same(added, tree.SelectedNode.Tag);
                Assert.Same(tree.Nodes[0], tree.SelectedNode.Parent);
                Assert.Single(ws.History.UndoStack);
                ws.UnDo();
                Assert.Equal(new[] { first }, doc.Catalogs.ToArray());
            }
        }

        [Fact]
        public void CollapseSubItems_OpensTheTreeDownToSecondLevelSubItemsAndClosesDeeperOnes()
        {
            var doc = new Document { Name = "P" };
            var sub1 = doc.NewItem().NewItem().NewItem();
            var sub2 = sub1.NewItem();
            var sub3 = sub2.NewItem();
            sub3.NewItem();
            doc.OnAfterNewDocument();
            using (var ws = Open(doc))
            {
                var view = ws.CatalogView;
                view.TreeView.CollapseAll();
                view.GetTreeNode(sub3).Expand();
                Assert.True(Run(ws, "目录.收缩二级分项"));
                Assert.True(view.GetTreeNode(doc).IsExpanded && view.GetTreeNode(sub1).IsExpanded && view.GetTreeNode(sub2).IsExpanded);
                Assert.Equal(4, view.GetTreeNode(sub2).Level);
                Assert.False(view.GetTreeNode(sub3).IsExpanded);
            }
        }

        [Fact]
        public void VariableTables_ListTheActiveCatalogsVariables_PeriodDocumentShowsTheCurrentPeriodsWhenItHasOne()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            dw.CalcedInfo = Info("RGF", "ZJ");
            dw.Sd_CalcedInfos = new List<ICalcedInfo> { Info("SD") };
            string[] rows = null;
            using (var ws = Open(doc))
            {
                ws.ActiveCatalog = dw;
                Assert.True(Run<Form>(ws, "目录.计算变量表", f => { rows = Rows(f); f.Close(); }));
                Assert.Equal(new[] { "RGF=1", "ZJ=2" }, rows);

                var docType = AppSetting.CurDocType;
                var period = AppSetting.CurPeriodNo;
                try
                {
                    AppSetting.CurDocType = "严划线";
                    AppSetting.CurPeriodNo = 0;
                    Assert.True(Run<Form>(ws, "目录.计算变量表", f => { rows = Rows(f); f.Close(); }));
                    Assert.Equal(new[] { "SD=1" }, rows);
                    AppSetting.CurPeriodNo = 1;
                    Assert.True(Run<Form>(ws, "目录.计算变量表", f => { rows = Rows(f); f.Close(); }));
                    Assert.Equal(new[] { "RGF=1", "ZJ=2" }, rows);
                }
                finally
                {
                    AppSetting.CurDocType = docType;
                    AppSetting.CurPeriodNo = period;
                }
            }
        }

        [Fact]
        public void ProjectCostWindow_ListsTheProjectsFeesAndRefillsAfterEachChange()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var table = new FyTable { FyType = FyTableType.FyZhdj };
            doc.FyTables.Add(table);
            var fee = table.FyItems.NewItem();
            fee.MC = "Total";
            fee.HJ = 30;
            using (var ws = Open(doc))
            {
                ws.Show();
                Assert.True(Run(ws, "工程.实时工程造价显示"));
                var pop = Application.OpenForms.Cast<Form>().Single(f => f != ws && f.Text == "P");
                Assert.True(pop.Visible);
                Assert.Equal(new[] { "Total=30.00" }, Rows(pop));

                fee.HJ = 45.5;
                ws.Runer.PerformElementChange(qd, x => { x.SL = 1; return true; }, false);
                Assert.Equal(new[] { "Total=45.50" }, Rows(pop));
                pop.Close();
            }
        }

        [Fact]
        public void CutCatalog_PutsTheUnitProjectOnTheClipboardAndDeletesIt_Undoable_TheProjectItselfIsRefused()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dx = doc.Catalogs[0];
            var dw = dx.Catalogs[0];
            using (var ws = Open(doc))
            {
                var tree = ws.CatalogView.TreeView;
                // The refusal is shown in a message box and the command reports failure.
                Assert.False(Run<Form>(ws, "目录.剪切", f => f.Close()));
                Assert.Same(doc, tree.Nodes[0].Tag);

                ws.GoTofocus(dw);
                Assert.True(Run(ws, "目录.剪切"));
                Assert.Empty(dx.Catalogs);
                Assert.Null(ws.CatalogView.GetTreeNode(dw));
                Assert.Equal("U", ClipboardUtils.ReadFromClipboard<Dwgc>().Name);
                ws.UnDo();
                Assert.Equal(new[] { dw }, dx.Catalogs.ToArray());
            }
        }

        [Fact]
        public void CloseProject_FromTheMainWindow_CancelKeepsItOpen_TheCommandButtonSavesAndCloses()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            doc.FileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qd");
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                try
                {
                    Assert.True(Run<Form>(() => window.InvokeAction("工程.关闭"), f => f.DialogResult = DialogResult.Cancel));
                    Assert.Same(ws, window.ActiveDocumentWorkspace);
                    Assert.False(File.Exists(doc.FileName));

                    Assert.True(Run<Form>(() => window.InvokeAction("工程.关闭"), f => f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text != "取消").PerformClick()));
                    Assert.Null(window.ActiveDocumentWorkspace);
                    Assert.True(ws.IsDisposed);
                    Assert.True(new Document().ReadFrom(doc.FileName));
                }
                finally
                {
                    File.Delete(doc.FileName);
                }
                window.Close();
            }
        }

        [Fact]
        public void MaterialSummary_ListsTheUnitProjectsMaterials_LockMarketPriceLocksTheSelectedRowAndIsUndone()
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out _);
            var sand = de.HLItems.NewItem();
            sand.BH = "C2";
            sand.MC = "Sand";
            using (var page = new ShownPage<MaterialSummaryYgForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                var ws = page.Ws;
                var view = page.View;
                var tree = view.tlMain;
                Assert.Equal(new[] { "Cement", "Sand" }, tree.Nodes.Select(n => n.GetDisplayText(tree.Columns["Mc"])));

                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[1]);
                // the grid's menu item with the lock text: its click sets the menu text and runs 材料汇总.锁定市场价
                Assert.True(Run<Form>(() => { view.tlMain.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == AppString.Str7588).PerformClick(); return true; }, null));
                Assert.True(doc.HzCl.GetFinder(false).FinItem("C2").IsLockDj);
                Assert.Equal(new[] { false, true }, view.GetClHzList().Select(i => i.IsLockDj));
                ws.UnDo();
                Assert.Null(doc.HzCl.GetFinder(false).FinItem("C2"));
                Assert.False(view.GetClHzList()[1].IsLockDj);
            }
        }

        [Fact]
        public void BillImport_ReadsBillItemsSubItemsQuotaLinesAndOverridesTheCopiedFeeTable()
        {
            var root = XElement.Parse(@"<gc>
  <resource bh='R1' mc='Cement' dw='t' dj='300' GLODflag='2'/>
  <xm bh='010101001001' mc='Earthwork' dw='m3' sl='10' dj='25' fl='3' id='xishu=1.2;imported'>
    <subTree bh='010101001001-1' mc='Part' sl='2'/>
    <tree bh='R1' sl='0.5'/>
    <fylist bl='GLF' mc='Management' fl='12'/>
  </xm>
</gc>");
            var fx = new Document().NewItem().NewItem().NewItem();
            var fees = new FyTable { FyType = FyTableType.FyZhdj };
            fx.FyTables.Add(fees);
            foreach (var bl in new[] { "RGF", "GLF" })
                fees.FyItems.NewItem().BL = bl;
            var importer = new RaldaZa.QD2013.QDBusiness.文件类型转换.QgDzTranf();

            importer.AppendXms(root.Elements("xm"), fx.XmItems, fx, importer.GetAllResource(root));

            var bill = fx.XmItems.Single();
            Assert.Equal(new object[] { "010101001001", "Earthwork", "m3", 10.0, 25.0, 3.0, 1.2, "imported" }, new object[] { bill.BH, bill.MC, bill.DW, bill.SL, bill.DJ, bill.Rate, bill.RgSfXs, bill.Bz });
            Assert.Equal(new[] { "Part" }, bill.XmItems.Select(x => x.MC));
            var line = bill.HLItems.Single();
            Assert.Equal(new object[] { "Cement", "t", 300.0, 0.5, "材料" }, new object[] { line.MC, line.DW, line.DJ, line.SL, line.LB });
            Assert.Equal(new[] { "RGF", "GLF" }, bill.ZhdjFy.FyItems.Select(f => f.BL));
            Assert.Equal(new[] { 0, 12.0 }, bill.ZhdjFy.FyItems.Select(f => f.FL));
            Assert.Equal("Management", bill.ZhdjFy.FyItems[1].MC);
            Assert.Null(fees.FyItems[1].MC);
        }
    }
}
