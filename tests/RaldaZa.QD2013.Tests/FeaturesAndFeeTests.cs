using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.取费设置;
using Xunit;
using static RaldaZa.QD2013.Tests.BillScreenTests;
using 工作特征和工作内容;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The work features and contents view, the unit-price window and the fee pages, run by their command names.
    public class FeaturesAndFeeTests
    {
        // The item page as the program makes it (its plug-in's GenerateControl), on the bill screen.
        static T Page<T>(DocumentWorkspace ws, Func<Control> create, XmItem item) where T : BaseExpansionView
        {
            var host = OpenBill(ws, (Dwgc)item.ReversalParent<Dwgc>(false));
            Focus(host, item);
            var view = (T)create();
            view.TopLevel = false;
            host.Controls.Add(view);
            view.Init((IDocumentWorkspace)ws);
            view.Visible = true;
            view.RefreshData();
            return view;
        }

        static string[] Names(IEnumerable<GcKeyValue> items) => items.Select(i => i.Name).ToArray();

        [Fact]
        public void WorkFeatures_AddMoveCopyAndPasteAFeatureLine_EachUndone()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var tzs = qd.XmTz.XmTzItems;
            tzs.Add().Name = "A";
            tzs.Add().Name = "B";
            using (var ws = Open(doc))
            {
                var view = Page<WorkFeaturesAndWorkContentsFrm>(ws, new 特征及内容().GenerateControl, qd);
                var tree = view.OperatingTzTreeList;
                Assert.Equal(2, tree.Nodes.Count);

                Assert.True(view.InvokeAction("工作特征2.增加"));
                Assert.Equal(3, tzs.Count);
                Assert.Equal(3, tree.Nodes.Count);
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));

                view.RefreshData();
                tree.FocusedNode = tree.Nodes[1];
                Assert.True(view.InvokeAction("工作特征2.上移"));
                Assert.Equal(new[] { "B", "A" }, Names(tzs));
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));

                view.RefreshData();
                tree.FocusedNode = tree.Nodes[0];
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                Assert.True(view.InvokeAction("工作特征2.复制"));
                Assert.True(view.InvokeAction("工作特征2.粘贴"));
                Assert.Equal(new[] { "A", "A", "B" }, Names(tzs));
                Assert.NotSame(tzs[0], tzs[1]);
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));
            }
        }

        // The features view of the navigation pane (the program makes it with new WorkFeaturesFrm()).
        [Fact]
        public void WorkFeaturesView_AddThenDeleteAFeatureLine_EachUndone()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var tzs = qd.XmTz.XmTzItems;
            tzs.Add().Name = "A";
            using (var ws = Open(doc))
            {
                var view = Page<QdViewShare.WorkFeaturesFrm>(ws, () => new QdViewShare.WorkFeaturesFrm(), qd);
                var tree = view.OperatingTreeList;
                Assert.Single(tree.Nodes);

                Assert.True(view.InvokeAction("工作特征.增加"));
                Assert.Equal(2, tzs.Count);
                Assert.Same(tzs[1], tree.FocusedNode.Tag);
                ws.UnDo();
                Assert.Equal(new[] { "A" }, Names(tzs));

                view.RefreshData();
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                Assert.True(view.InvokeAction("工作特征.删除"));
                Assert.Empty(tzs);
                Assert.Empty(tree.Nodes);
                ws.UnDo();
                Assert.Equal(new[] { "A" }, Names(tzs));
            }
        }

        // The unit-price window (a plug-in of the measures pages) beside a fee list whose rows are the table's.
        static UnitPriceFormation.Forms.综合单价窗体 UnitPriceWindow(DocumentWorkspace ws, FyTable table, int currentRow)
        {
            var dw = (Dwgc)table.ReversalParent<Dwgc>(false);
            ws.ActiveCatalog = dw;
            var list = (global::费用编辑.Forms.BaseFeeFormExpansion)new 材料_工程设备_暂估价.材料_工程设备_暂估价插件().GenerateControl();
            ws.AddExpansionView("list", list);
            var window = (UnitPriceFormation.Forms.综合单价窗体)new 总价措施费扩展.综合单价.综合单价插件().GenerateControl();
            window.TopLevel = false;
            list.Controls.Add(window);
            window.Init((IDocumentWorkspace)ws);
            list.OperatingTreeList.FocusedNode = list.OperatingTreeList.Nodes[currentRow];
            window.RefreshData();
            return window;
        }

        static FyTable TwoFees(out Document doc)
        {
            doc = DocumentModelTests.NewProject(out _, out _, out _);
            var table = new FyTable { FyType = FyTableType.FyClGcSbZgj };
            ((Dwgc)doc.Catalogs[0].Catalogs[0]).FyTables.Add(table);
            table.FyItems.NewItem().MC = "Labour";
            table.FyItems.NewItem().MC = "Plant";
            return table;
        }

        // It shows the fee table that holds the list's current row.
        [Fact]
        public void UnitPriceWindow_ShowsTheFeeTableOfTheFeeListsCurrentRow()
        {
            var table = TwoFees(out var doc);
            using (var ws = Open(doc))
            {
                var window = UnitPriceWindow(ws, table, 1);
                Assert.Same(table, window.FyTable);
                Assert.Equal(table.FyItems.Cast<object>(), window.OperatingTreeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag));
            }
        }

        // Its delete command asks first (the deletion cannot be undone): No keeps the rows, Yes deletes the selected row.
        [Fact]
        public void UnitPriceWindowDelete_NoKeepsTheRows_YesDeletesTheSelectedOne()
        {
            var table = TwoFees(out var doc);
            var labour = table.FyItems[0];
            var plant = table.FyItems[1];
            using (var ws = Open(doc))
            {
                var window = UnitPriceWindow(ws, table, 1);
                var tree = window.OperatingTreeList;
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                void Delete(DialogResult answer) => Assert.True(Run<Form>(() => window.InvokeAction("措施综合单价.删除"), f => f.DialogResult = answer));
                Delete(DialogResult.No);
                Assert.Equal(new[] { labour, plant }, table.FyItems.ToArray());
                Delete(DialogResult.Yes);
                Assert.Equal(new[] { plant }, table.FyItems.ToArray());
                Assert.Equal(new[] { plant }, tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag));
            }
        }

        // The notes page (registered by its plug-in factory) shows the selected item's remark.
        [Fact]
        public void NotesPage_ShowsTheSelectedItemsRemark()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            qd.Remark = "See drawing 3";
            using (var ws = Open(doc))
            {
                var plugin = new 说明信息.说明信息Expansions().GetExpansionInstances().Single();
                var view = Page<说明信息.说明信息视图>(ws, plugin.GenerateControl, qd);
                Assert.Equal("See drawing 3", view.Controls.OfType<TextBox>().Single().Text);
            }
        }

        // The site-visa and claims page (registered by its plug-in factory) lists the catalog's visa table.
        [Fact]
        public void VisaAndClaimsPage_ListsTheCatalogsVisaTable()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var table = new FyTable { FyType = FyTableType.FySpxcqz };
            dw.FyTables.Add(table);
            table.FyItems.NewItem().MC = "Visa 1";
            table.FyItems.NewItem().MC = "Claim 1";
            using (var ws = Open(doc))
            {
                ws.ActiveCatalog = dw;
                var plugin = new 签证及索赔计价表.项目内插件().GetExpansionInstances().Single();
                var view = (签证及索赔计价表.签证及索赔计价表窗体)plugin.GenerateControl();
                ws.AddExpansionView(plugin.GetName(), view);
                Assert.Same(table, view.FyTable);
                Assert.Equal(table.FyItems.Cast<object>(), view.OperatingTreeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag));
            }
        }

        // The specialist-work provisional sum page (registered by its plug-in factory) lists the catalog's table.
        [Fact]
        public void SpecialistWorkProvisionalSumPage_ListsTheCatalogsTable()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var table = new FyTable { FyType = FyTableType.FyZyzgj };
            dw.FyTables.Add(table);
            table.FyItems.NewItem().MC = "Lifts";
            table.FyItems.NewItem().MC = "Curtain wall";
            using (var ws = Open(doc))
            {
                ws.ActiveCatalog = dw;
                var plugin = new 专业工程暂估价.项目内插件().GetExpansionInstances().Single();
                var view = (专业工程暂估价.专业工程暂估价窗体)plugin.GenerateControl();
                ws.AddExpansionView(plugin.GetName(), view);
                Assert.Same(table, view.FyTable);
                Assert.Equal(table.FyItems.Cast<object>(), view.OperatingTreeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag));
            }
        }

        // Pasting features into a bill item of a frozen bill is refused with a message, and nothing changes.
        [Fact]
        public void WorkFeatures_PasteIntoAFrozenBill_IsRefusedWithAMessage()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var tzs = qd.XmTz.XmTzItems;
            tzs.Add().Name = "A";
            using (var ws = Open(doc))
            {
                var view = Page<WorkFeaturesAndWorkContentsFrm>(ws, new 特征及内容().GenerateControl, qd);
                var tree = view.OperatingTzTreeList;
                tree.FocusedNode = tree.Nodes[0];
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                Assert.True(view.InvokeAction("工作特征2.复制"));
                doc.FrozenZbQd = true;
                string caption = null;
                Assert.True(Run<Form>(() => view.InvokeAction("工作特征2.粘贴"), f => { caption = f.Text; f.Close(); }));
                Assert.Equal("粘贴", caption);
                Assert.Equal(new[] { "A" }, Names(tzs));
                Assert.Empty(ws.History.UndoStack);
            }
        }

        // The special-measures provisional sum page (a plug-in of the other-fee pages) lists its fee table of the unit project.
        [Fact]
        public void SpecialMeasuresProvisionalSumPage_ListsTheUnitProjectsTableRows()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var table = new FyTable { FyType = FyTableType.ZXJSCSZGJ };
            dw.FyTables.Add(table);
            table.FyItems.NewItem().MC = "Shoring";
            table.FyItems.NewItem().MC = "Dewatering";
            using (var ws = Open(doc))
            {
                var plugin = new 专项技术措施暂估价.专项技术措施暂估价明细插件();
                var view = (专项技术措施暂估价.专项技术措施暂估价窗体)plugin.GenerateControl();
                ws.ActiveCatalog = dw;
                ws.AddExpansionView(plugin.GetName(), view);
                Assert.Equal(table.FyItems.Cast<object>(), view.OperatingTreeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag));
            }
        }


        // The other-items page (registered by its plug-in factory): typing an amount makes it the row's own total, in one undo step.
        [Fact]
        public void OtherItemsPage_TypedAmountBecomesTheRowsOwnTotal_Undoable()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var table = new FyTable { FyType = FyTableType.FyQtxm };
            dw.FyTables.Add(table);
            var row = table.FyItems.NewItem();
            row.MC = "Sundries";
            using (var ws = Open(doc))
            {
                ws.ActiveCatalog = dw;
                var plugin = new 其他项目.项目内插件().GetExpansionInstances().Single();
                var view = (其他项目.其他项目窗体)plugin.GenerateControl();
                ws.AddExpansionView(plugin.GetName(), view);
                var tree = view.OperatingTreeList;
                Assert.Same(row, tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single().Tag);

                tree.Nodes[0].SetValue(tree.Columns[其他项目.LanHelper.sfxmsl], "1200");
                Assert.Equal(1200, row.HJ);
                Assert.True(row.IsCustomHj);
                Assert.Single(ws.History.UndoStack);
                ws.UnDo();
                Assert.Equal(0, row.HJ);
                Assert.False(row.IsCustomHj);
            }
        }

        // The fee-setting page's cloud commands need a signed-in account: the sign-in window's request is
        // refused (the account service is a refusing stand-in), its answer is shown, and cancelling leaves all
        // as it was.
        [Fact]
        public void CloudTemplateImport_SignInIsRefusedAndShown_NothingChanges()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var fx = (Fxgc)doc.Catalogs[0].Catalogs[0].NewItem();
            UserInfo.IsLogin = false;
            using (var page = new ShownPage<FeeConfig.FeeConfigForm>(doc, fx))
            {
                var ws = page.Ws;
                var seen = CommandJobTests.Dialogs(() => ws.InvokeAction("取费设置.导入云模板"), f =>
                {
                    if (f is LoginForm)
                    {
                        foreach (var box in f.Controls.OfType<TextBox>())
                            box.Text = "user1";
                        // Clicked after the timer's tick, so that the timer can answer the box it opens.
                        f.BeginInvoke(new Action(() =>
                        {
                            f.Controls.OfType<Button>().Single(b => b.Text == "登录").PerformClick();
                            f.DialogResult = DialogResult.Cancel;
                        }));
                    }
                    else
                        f.Close();
                });
                Assert.Equal(2, seen.Length);
                Assert.Equal(nameof(LoginForm), seen[0]);
                Assert.DoesNotContain(nameof(ExportCloudTemplate), seen);
                Assert.DoesNotContain(nameof(ImportCloudTemplate), seen);
                Assert.False(UserInfo.IsLogin);
                Assert.Equal(0, page.Steps);
            }
        }
    }
}
