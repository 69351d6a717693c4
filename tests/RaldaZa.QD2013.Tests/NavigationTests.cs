using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HsUI;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The navigation and conversion windows that bill-screen commands open, run by the command's
    // name on the bill page of an open document with two bill items.
    public class NavigationTests
    {
        static Document TwoBills(out Dwgc dw, out XmItem qd1, out XmItem qd2)
        {
            var doc = DocumentModelTests.NewProject(out qd1, out _, out _);
            dw = doc.Catalogs[0].Catalogs[0];
            qd2 = dw.XmItems.NewItem();
            qd2.XmType = XmElementType.Qdx;
            qd2.BH = "010401001001";
            qd2.SL = 5;
            return doc;
        }

        static BillQuantityForm OpenBill(DocumentWorkspace ws, GcCatalog catalog, XmItem focus)
        {
            var view = BillScreenTests.OpenBill(ws, catalog);
            BillScreenTests.Focus(view, focus);
            return view;
        }

        // In the batch-call window: with the bill library's first bill focused, the first quota of the quota
        // library's first chapter is picked on the quota tab (添加所选), both picked items are ticked and OK pressed.
        internal static void PickTheFirstQuota(NewBillRationNavigationFrm f)
        {
            NewProjectGuideTests.Find<TabControl>(f, "tabQDData").SelectedIndex = 1;
            f.RationTree.Selection.Add(f.RationTree.Nodes[0]);
            NewProjectGuideTests.Find<DevExpress.XtraEditors.SimpleButton>(f, "btnAdd").PerformClick();
            var picked = NewProjectGuideTests.Find<cxTreeList>(f, "cxTreeList1");
            foreach (var node in picked.GetNodeList())
                node.Checked = true;
            NewProjectGuideTests.Find<Button>(f, "button1").PerformClick();
        }

        // 工程量.批量调用 on the bill page of a project made by the new-project window, whose unit project reads
        // the template's norm set R1 and holds no bill yet: 工程量.增加, run twice, lands two bills in the unit
        // project, shown on the grid; with the first focused, the batch-call window lists the chapters of the
        // shipped bill library (Setup/s156602/<province>/广西清单库) and of the shipped quota library (广西定额库);
        // the picked bill and quota land after the focused bill, one undo step.
        [Fact]
        public void BatchCall_OnANewProject_ListsTheShippedLibrariesChapters_ThePickedBillAndQuotaLandAfterAnAddedBill()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                var view = ProgramPath.Page<BillQuantityForm>(ws);
                Assert.True(ws.InvokeAction("工程量.增加"));
                Assert.True(ws.InvokeAction("工程量.增加"));
                var added = dw.XmItems.ToArray();
                Assert.Equal(2, added.Length);
                Assert.Equal(added, view.tlItems.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag));
                BillScreenTests.Focus(view, added[0]);
                int undo = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<NewBillRationNavigationFrm>(ws, "工程量.批量调用", f =>
                {
                    Assert.Equal("土石方工程", NewProjectGuideTests.Find<TreeView>(f, "tvProject").Nodes[0].Text);
                    Assert.Equal(new[] { "土石方工程", "砌筑工程" }, NewProjectGuideTests.Find<TreeView>(f, "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Text));
                    PickTheFirstQuota(f);
                }));
                Assert.Equal(3, dw.XmItems.Count);
                Assert.Same(added[0], dw.XmItems[0]);
                Assert.Same(added[1], dw.XmItems[2]);
                var bill = dw.XmItems[1];
                Assert.Equal(new[] { "010101001", "平整场地", "m2" }, new[] { bill.BH.Substring(0, 9), bill.MC, bill.DW });
                var quota = bill.XmItems.Single();
                Assert.Equal(new[] { "A1-1", "人工平整场地", "100m2" }, new[] { quota.BH, quota.MC, quota.DW });
                Assert.Equal(undo + 1, ws.History.UndoStack.Count);
            });
        }

        // The conversion window's category tree: one row per fee type of the groups it was given.
        static XgFyItem[] Categories(GrHsForm2 f)
        {
            var trees = new List<cxTreeList>();
            void Walk(Control c) { foreach (Control x in c.Controls) { if (x is cxTreeList t) trees.Add(t); Walk(x); } }
            Walk(f);
            return trees.SelectMany(t => t.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>()).Select(n => n.Tag).OfType<XgFyItem>().ToArray();
        }

        // The conversion window lists the groups of the shipped group file (Setup/Config/GrHs.xml) under one
        // category per fee type; a unit project without a template gets no window.
        [Fact]
        public void InstallFees_OpensTheConversionWindowWithTheShippedGroups_NothingForAUnitProjectWithoutATemplate()
        {
            var doc = TwoBills(out var dw, out var qd1, out _);
            var de = qd1.XmItems[0];
            using (var ws = CommandJobTests.Open(doc))
            {
                ws.Calcer = new CommandJobTests.CalcSpy();
                OpenBill(ws, dw, de);
                Assert.True(CommandJobTests.Run(ws, "工程量.记取安装费用"));

                dw.Info.Ration = "T";
                XgFyItem[] categories = null;
                Assert.True(CommandJobTests.Run<GrHsForm2>(ws, "工程量.记取安装费用", f => { categories = Categories(f); f.Close(); }));
                var group = categories.Single().HsGroupList.Single();
                Assert.Equal("s5358", group.Name);
                var item = group.HsItems.Single();
                Assert.Equal(new object[] { "GR-1", "s180502", 0.5 }, new object[] { item.Bh, item.Lx, item.WorkW });
                Assert.Same(group, item.CgHsGroup);
                Assert.Empty(ws.History.UndoStack);
            }
        }

        // The shipped install-fee group (Setup/Config/GrHs.xml): ticking its category and the listed quota, then OK,
        // applies the group's conversion: the fee quota beside it that its code names takes its labour days and
        // fee, and the quota records the conversion's code and that quota's number. A row's category cell cleared
        // first (a value naming no group of the row) adds no group to the row: its cells still read and it keeps the
        // group it had.
        [Fact]
        public void InstallFees_TickingTheShippedGroupAndOK_GivesTheFeeQuotaTheConversionsNumbers()
        {
            var doc = TwoBills(out var dw, out var qd1, out _);
            var de = qd1.XmItems[0];
            var fee = qd1.NewItem();
            fee.XmType = XmElementType.Dex;
            fee.MC = "GR-1";
            fee.Szh = "Z1";
            dw.Info.Ration = "T";
            using (var ws = CommandJobTests.Open(doc))
            {
                ws.Calcer = new CommandJobTests.CalcSpy();
                OpenBill(ws, dw, de);
                Assert.True(NewProjectGuideTests.Dialogs(() => ws.InvokeAction("工程量.记取安装费用"), f =>
                {
                    var form = (GrHsForm2)f;
                    var category = NewProjectGuideTests.Find<cxTreeList>(form, "tlCategory");
                    var tick = category.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Single(c => c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit);
                    category.Nodes[0].SetValue(tick, true);
                    NewProjectGuideTests.Find<CheckBox>(form, "e1jTsCqWUBD").Checked = true;
                    // Only the quota with a quantity is listed (the fee quota has none).
                    Assert.Same(de, form.tlRations.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single().DataAs<XmItemCgHsGroup>().DeItem);
                    var node = form.tlRations.Nodes[0];
                    var cell = form.tlRations.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Last();
                    node.SetValue(cell, "");
                    Assert.Null(node.GetValue(cell));
                    Assert.Equal(new[] { "s5358" }, node.DataAs<XmItemCgHsGroup>().SelectedCgHsGroup.Select(g => g?.Name));
                    node.Checked = true;
                    form.BeginInvoke(new Action(() => { form.AcceptButton.PerformClick(); form.Close(); }));
                }, box => box.Close()));
                Assert.Equal(0.5, fee.WorkW);
                Assert.Equal(3, fee.Ysf);
                Assert.Equal("GR-1", de.Hsbh);
                Assert.Equal("Z1", de.HsText);
                Assert.Equal(0, de.WorkW);
                Assert.Equal(new[] { de, fee }, qd1.XmItems.ToArray());
                Assert.Single(ws.History.UndoStack);
            }
        }

        // With a 工日清单 known under the conversion's code, OK in the main window routes the conversion to that bill
        // (made in the unit project); a code the quota library does not hold adds nothing under the bill.
        [Fact]
        public void InstallFees_RoutedToAGrQdBill_ACodeWithNoQuotaAddsNoItemUnderTheBill()
        {
            var doc = TwoBills(out var dw, out var qd1, out _);
            var de = qd1.XmItems[0];
            var unticked = qd1.NewItem();
            unticked.XmType = XmElementType.Dex;
            unticked.SL = 2;
            dw.Info.Ration = "T";
            var grqd = new GrQd { Bh = "GR-1", Mc = "工日", Dw = "项" };
            Exception error = null;
            GrQd.Items.Add(grqd);
            var ws = ProgramPath.Open(doc, out var window);
            try
            {
                OpenBill(ws, dw, de);
                Assert.True(NewProjectGuideTests.Dialogs(() => ws.InvokeAction("工程量.记取安装费用"), f =>
                {
                    var form = (GrHsForm2)f;
                    var category = NewProjectGuideTests.Find<cxTreeList>(form, "tlCategory");
                    var tick = category.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Single(c => c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit);
                    category.Nodes[0].SetValue(tick, true);
                    NewProjectGuideTests.Find<CheckBox>(form, "e1jTsCqWUBD").Checked = true;
                    form.tlRations.Nodes[0].Checked = true;
                    form.BeginInvoke(new Action(() => { try { form.AcceptButton.PerformClick(); } catch (Exception ex) { error = ex; } finally { form.Close(); } }));
                }, box => box.Close()));
                Assert.Null(error);
                Assert.Empty(dw.XmItems.Single(x => x.Bh == "GR-1").Items);
                Assert.Equal("GR-1", de.Rwz);
                Assert.Null(unticked.Rwz);
            }
            finally { GrQd.Items.Remove(grqd); ProgramPath.Close(window); }
        }

        [Fact]
        public void HeightTransport_OpensTheConversionWindowOnlyForATemplateNamedForIt()
        {
            var doc = TwoBills(out var dw, out var qd1, out _);
            using (var ws = CommandJobTests.Open(doc))
            {
                ws.Calcer = new CommandJobTests.CalcSpy();
                OpenBill(ws, dw, qd1.XmItems[0]);
                dw.Info.Ration = "T";
                Assert.True(CommandJobTests.Run(ws, "工程量.超高垂直运输"));
                dw.Info.Ration = "T超高垂直运输";
                Assert.True(CommandJobTests.Run<GrHsForm2>(ws, "工程量.超高垂直运输", f => f.Close()));
                Assert.Equal(new[] { qd1, dw.XmItems[1] }, dw.XmItems.ToArray());
            }
        }
    }
}
