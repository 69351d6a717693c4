using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.材料汇总;
using RaldaZa.QD2013.装材汇总.Actions.Derived_Actions;
using RaldaZa.QD2013.装材汇总.Forms;
using Xunit;
using 其他费扩展.材料检验试验费;
using 材料_工程设备_暂估价;
using 费用编辑.Forms;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // Commands that came into the build with the first commit's actions, run by name as the program does.
    public class NewJobTests
    {
        static void Click(Form f, string text)
        {
            f.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        static string Temp()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qd");
        }

        [Fact]
        public void BatchDelete_TickedCatalogsGoInOneUndoableStep_ATickedChildOfATickedParentIsNotDeletedTwice_CancelKeepsAll()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dx = doc.Catalogs[0];
            var dw = dx.Catalogs[0];
            dx.Name = "S1";
            var dx2 = doc.NewItem();
            dx2.Name = "S2";
            using (var ws = Open(doc))
            {
                void Tick(string[] names, string button) => Assert.True(Run<Form>(ws, "目录.批量操作", f =>
                {
                    var list = f.Controls.OfType<CheckedListBox>().Single();
                    for (int i = 0; i < list.Items.Count; i++)
                        list.SetItemChecked(i, names.Contains(list.Items[i].ToString().Trim()));
                    Click(f, button);
                }));
                Tick(new[] { "S1", "U" }, "取消");
                Assert.Equal(new[] { dx, dx2 }, doc.Catalogs.ToArray());
                Assert.Empty(ws.History.UndoStack);

                Tick(new[] { "S1", "U" }, "确定");
                Assert.Equal(new[] { dx2 }, doc.Catalogs.ToArray());
                Assert.Single(ws.History.UndoStack.Cast<HistoryMemento>().Single().Mementos);
                ws.UnDo();
                Assert.Equal(new[] { dx, dx2 }, doc.Catalogs.ToArray());
                Assert.Equal(new[] { dw }, dx.Catalogs.ToArray());
            }
        }

        // 工程.关闭全部 run by name on the main window, with two changed documents and an unchanged one.
        static void CloseAll(Action<Form> answer, Action<AppWorkspace1, DocumentWorkspace[], Document[]> check)
        {
            var docs = Enumerable.Range(0, 3).Select(i => DocumentModelTests.NewProject(out _, out _, out _)).ToArray();
            foreach (var d in docs)
                d.FileName = Temp();
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var wss = docs.Select(d => { var w = window.AddNewDocumentWorkspace(); w.InitDocument(d); w.Dirty = true; return w; }).ToArray();
                wss[2].Dirty = false;
                window.ActiveDocumentWorkspace = wss[2];
                try
                {
                    Assert.True(Run<Form>(() => window.InvokeAction("工程.关闭全部"), answer));
                    check(window, wss, docs);
                }
                finally
                {
                    foreach (var d in docs)
                        File.Delete(d.FileName);
                }
                foreach (var w in window.Cast<IDocumentWorkspace>().ToList())
                    window.RemoveDocumentWorkspace(w);
                window.Close();
            }
        }

        [Fact]
        public void CloseAll_WithTwoChangedDocuments_SaveAllSavesBothAndClosesEveryWorkspace()
        {
            CloseAll(f => f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text != "取消").PerformClick(), (window, wss, docs) =>
            {
                Assert.Empty(window.Cast<IDocumentWorkspace>());
                Assert.True(wss.All(w => w.IsDisposed));
                Assert.True(new Document().ReadFrom(docs[0].FileName) && new Document().ReadFrom(docs[1].FileName));
                Assert.False(File.Exists(docs[2].FileName));
            });
        }

        [Fact]
        public void CloseAll_CancelledPromptClosesNothingAndKeepsTheActiveDocument()
        {
            CloseAll(f => f.DialogResult = DialogResult.Cancel, (window, wss, docs) =>
            {
                Assert.Equal(wss, window.Cast<IDocumentWorkspace>());
                Assert.Same(wss[2], window.ActiveDocumentWorkspace);
                Assert.True(wss[0].Dirty && wss[1].Dirty);
                Assert.False(File.Exists(docs[0].FileName));
            });
        }

        // 工程.关闭全部 with two changed documents, saving both, where the first has no file yet and its save dialog
        // is cancelled: nothing is closed, and both documents stay open with their changes.
        [Fact]
        public void CloseAll_SaveAllWithACancelledSave_ClosesNothingAndLosesNoChanges()
        {
            var docs = Enumerable.Range(0, 2).Select(i => DocumentModelTests.NewProject(out _, out _, out _)).ToArray();
            docs[1].FileName = Temp();
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var wss = docs.Select(d => { var w = window.AddNewDocumentWorkspace(); w.InitDocument(d); w.Dirty = true; return w; }).ToArray();
                try
                {
                    Assert.True(RunAll(() => window.InvokeAction("工程.关闭全部"),
                        f => f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text != "取消").PerformClick(),
                        BidImportTests.Answer("", "Cancel")));
                    Assert.Equal(wss, window.Cast<IDocumentWorkspace>());
                    Assert.True(wss.All(w => !w.IsDisposed && w.Dirty));
                }
                finally
                {
                    File.Delete(docs[1].FileName);
                }
                foreach (var w in window.Cast<IDocumentWorkspace>().ToList())
                    window.RemoveDocumentWorkspace(w);
                window.Close();
            }
        }

        [Fact]
        public void EditDate_SetsTheCurrentPeriodsDates_AnEndBeforeTheStartIsRefused()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            doc.PeriosdTable.NewItem();
            var period = doc.PeriosdTable.NewItem();
            period.StartTime = "2024-01-01";
            period.EndTime = "2024-01-31";
            var no = AppSetting.CurPeriodNo;
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                try
                {
                    AppSetting.CurPeriodNo = 1;
                    void Edit(DateTime start, DateTime end, string button) => Assert.True(Run<Form>(() => window.InvokeAction("工程.修改时间"), f =>
                    {
                        var p = f.Controls.OfType<DateTimePicker>().ToArray();
                        p[1].Value = start;
                        p[0].Value = end;
                        Click(f, "确定");
                        if (f.Visible)
                            Click(f, button);
                    }));
                    Edit(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "取消");
                    var s = new DateTime(2024, 3, 1).ToShortDateString();
                    var e = new DateTime(2024, 3, 31).ToShortDateString();
                    Assert.Equal(new[] { s, e }, new[] { period.StartTime, period.EndTime });

                    Edit(new DateTime(2024, 5, 1), new DateTime(2024, 4, 1), "取消");
                    Assert.Equal(new[] { s, e }, new[] { period.StartTime, period.EndTime });
                }
                finally
                {
                    AppSetting.CurPeriodNo = no;
                }
                window.RemoveDocumentWorkspace(ws);
                window.Close();
            }
        }

        [Fact]
        public void ShowSeveralPeriods_StoresTheTickedPeriodNumbers_CancelKeepsTheEarlierChoice()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            foreach (var n in new[] { "Q1", "Q2", "Q3" })
                doc.PeriosdTable.NewItem().PeriosdName = n;
            doc.SelectedPeriosdList = new List<int> { 1 };
            using (var ws = Open(doc))
            {
                void Tick(int index, string button) => Assert.True(Run<Form>(ws, "工程.查看多期", f =>
                {
                    f.Controls.OfType<CheckedListBox>().Single().SetItemChecked(index, true);
                    Click(f, button);
                }));
                Tick(2, "确定");
                Assert.Equal(new[] { 1, 3 }, doc.SelectedPeriosdList);
                Tick(1, "取消");
                Assert.Equal(new[] { 1, 3 }, doc.SelectedPeriosdList);
            }
        }

        [Fact]
        public void MarketPriceSetting_SetsUnlockedMaterialsToTheBudgetPriceTimesTheFactor_LockedOnesKeepTheirPrice()
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out var cement);
            cement.JJ = 5;
            var sand = de.HLItems.NewItem();
            sand.BH = "C2";
            sand.MC = "Sand";
            sand.DJ = 7;
            sand.JJ = 6;
            using (var page = new ShownPage<MaterialSummaryYgForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                var ws = page.Ws;
                var view = page.View;
                var tree = view.tlMain;
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[1]);
                // the grid's menu item with the lock text: its click sets the menu text and runs 材料汇总.锁定市场价
                Assert.True(Run<Form>(() => { view.tlMain.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == AppString.Str7588).PerformClick(); return true; }, null));

                Assert.True(Run<Form>(ws, "材料汇总.市场价设置", f =>
                {
                    f.Controls[0].Controls.OfType<TextBox>().Single().Text = "2";
                    f.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                }));
                Assert.Equal(new[] { 10, 7.0 }, new[] { cement.DJ, sand.DJ });
                Assert.Equal(new[] { 10, 7.0 }, view.GetClHzList().Select(i => i.DJ));
            }
        }

        // A fee list's tab on the other-fee page the program made, on the unit project whose fee table of that
        // type holds the named rows.
        static ShownPage<其他费用.其他费用窗体> FeePage<T>(FyTableType type, out T view, out FyTable table, params string[] names) where T : BaseFeeFormExpansion
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            table = new FyTable { FyType = type };
            dw.FyTables.Add(table);
            for (int i = 0; i < names.Length; i++)
            {
                var f = table.FyItems.NewItem();
                f.MC = names[i];
                f.BH = (i + 1).ToString();
                f.BL = "P" + i;
            }
            var page = new ShownPage<其他费用.其他费用窗体>(doc, dw);
            view = PluginPath.Tab<T>(page.View);
            return page;
        }

        [Fact]
        public void OtherFeeAddChild_AddsANumberedChildUnderTheFocusedRow_Undoable()
        {
            using (var page = FeePage<材料_工程设备_暂估价窗体>(FyTableType.FyClGcSbZgj, out var view, out var table, "Steel"))
            {
                var tree = view.OperatingTreeList;
                var parent = table.FyItems[0];
                tree.FocusedNode = tree.Nodes[0];
                Assert.True(Run(page.Ws, "其他费_增加子项"));
                var child = parent.FyItems.Single();
                Assert.False(string.IsNullOrEmpty(child.BH));
                Assert.Same(child, tree.Nodes[0].Nodes.Single().Tag);
                page.Ws.UnDo();
                Assert.Empty(parent.FyItems);
            }
        }

        [Fact]
        public void OtherFeeAddChild_SyncedToOtherTables_PutsTheChildUnderTheRowWithTheSameVariable()
        {
            using (var page = FeePage<材料_工程设备_暂估价窗体>(FyTableType.FyClGcSbZgj, out var view, out _, "Steel"))
            {
                var other = new FyTable { FyType = FyTableType.FyClGcSbZgj };
                ((Dwgc)page.Ws.ActiveCatalog).NewItem().FyTables.Add(other);
                var steel = other.FyItems.NewItem();
                steel.BL = "P0";
                view.ChangeOtherFxgc = true;
                view.OperatingTreeList.FocusedNode = view.OperatingTreeList.Nodes[0];
                Assert.True(Run(page.Ws, "其他费_增加子项"));
                Assert.Same(steel, Assert.Single(other.FyItems));
                Assert.Single(steel.FyItems);
            }
        }


        // A user's cell edit reaches the page's band helper through the tree's OnSetNodeValue.
        [Fact]
        public void FeePages_EditingTheQuantityCellSetsTheQuantityAndItsExpression()
        {
            using (var page = FeePage<材料_工程设备_暂估价窗体>(FyTableType.FyClGcSbZgj, out var view, out var table, "Steel"))
            {
                var tree = view.OperatingTreeList;
                table.FyItems[0].DJ = 40;
                tree.Nodes[0].SetValue(tree.Columns["JSSL"], "2.5");
                Assert.Equal("2.5Q40", table.FyItems[0].JSS);
            }
            using (var page = FeePage<材料检验试验费窗体>(FyTableType.FyCljysyf, out var view, out var table, "Test"))
            {
                var tree = view.OperatingTreeList;
                tree.Nodes[0].SetValue(tree.Columns["SLJSS"], "2*3");
                Assert.Equal(6, table.FyItems[0].SL);
            }
        }

        [Fact]
        public void SetFormula_StoresTheNamedFormulaAndItsCodeForm_LongerNamesFirst_CancelKeepsIt()
        {
            using (var page = FeePage<材料检验试验费窗体>(FyTableType.FyCljysyf, out var view, out var table, "Labour", "Labour tax", "Total"))
            {
                var tree = view.OperatingTreeList;
                var total = table.FyItems[2];
                tree.FocusedNode = tree.Nodes[2];
                void Set(string text, string button) => Assert.True(Run<Form>(page.Ws, "费用编辑.设置公式", f =>
                {
                    f.Controls.OfType<TextBox>().Single().Text = text;
                    f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                }));
                Set("Labour tax+Labour*2", "确定");
                Assert.Equal("Labour tax+Labour*2", total.CExp);
                Assert.Equal("2+1*2", total.JSS);
                Set("Labour", "取消");
                Assert.Equal("2+1*2", total.JSS);
            }
        }

        [Fact]
        public void MainMaterialBatchSetting_GivesEveryMainMaterialAndItsPartsTheChosenStage_CancelChangesNothing()
        {
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            var fx = dw.NewItem();
            fx.Name = "F1";
            dw.NewItem().Name = "F2";
            var pipe = fx.ZpsZcItems.NewItem();
            var part = pipe.ZpsClItems.NewItem();
            doc.OnAfterNewDocument();
            using (var page = new ShownPage<装材汇总Form>(doc, fx))
            {
                var ws = page.Ws;
                var view = page.View;
                void Set(string button) => Assert.True(Run<Form>(ws, "装材汇总.批量设置", f =>
                {
                    var pnl = f.Controls[0];
                    pnl.Controls.OfType<CheckBox>().Single().Checked = true;
                    pnl.Controls.OfType<ComboBox>().Single().SelectedItem = "F2";
                    pnl.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                }));
                Set("取消");
                Assert.Null(pipe.GSJD);
                Assert.False(view.IsChange);
                Set("确定");
                Assert.Equal(new[] { "F2", "F2" }, new[] { pipe.GSJD, part.GSJD });
                Assert.True(view.IsChange);
            }
        }
    }
}
