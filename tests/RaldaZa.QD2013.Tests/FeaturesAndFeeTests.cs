using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.取费设置;
using Xunit;
using RaldaZa.QD2013.BillQuantity;
using 工作特征和工作内容;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The work features and contents view, the unit-price window and the fee pages, run by their command names.
    public class FeaturesAndFeeTests
    {
        static string[] Names(IEnumerable<GcKeyValue> items) => items.Select(i => i.Name).ToArray();

        [Fact]
        public void WorkFeatures_AddMoveCopyAndPasteAFeatureLine_EachUndone()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var tzs = qd.XmTz.XmTzItems;
            tzs.Add().Name = "A";
            tzs.Add().Name = "B";
            using (var page = new ShownPage<BillQuantityForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                var ws = page.Ws;
                var view = PluginPath.ItemTab<WorkFeaturesAndWorkContentsFrm>(page.View, qd);
                var tree = view.OperatingTzTreeList;
                Assert.Equal(2, tree.Nodes.Count);

                Assert.True(ws.InvokeAction("工作特征2.增加"));
                Assert.Equal(3, tzs.Count);
                Assert.Equal(3, tree.Nodes.Count);
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));

                tree.FocusedNode = tree.Nodes[1];
                Assert.True(ws.InvokeAction("工作特征2.上移"));
                Assert.Equal(new[] { "B", "A" }, Names(tzs));
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));

                tree.FocusedNode = tree.Nodes[0];
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                Assert.True(ws.InvokeAction("工作特征2.复制"));
                Assert.True(ws.InvokeAction("工作特征2.粘贴"));
                Assert.Equal(new[] { "A", "A", "B" }, Names(tzs));
                Assert.NotSame(tzs[0], tzs[1]);
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));
            }
        }

        static FyTable TwoFees(out Document doc)
        {
            doc = DocumentModelTests.NewProject(out _, out _, out _);
            var table = new FyTable { FyType = FyTableType.FyCs };
            doc.Catalogs[0].Catalogs[0].FyTables.Add(table);
            table.FyItems.NewItem().MC = "Labour";
            table.FyItems.NewItem().MC = "Plant";
            return table;
        }

        static object[] Tags(DevExpress.XtraTreeList.TreeList tree) => tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag).ToArray();

        // The unit-price window (a plug-in of the measures page) shows the fee table that holds the list's current row.
        // Its delete command, run by name, asks first (the deletion cannot be undone): No keeps the rows, Yes deletes the selected row.
        [Fact]
        public void UnitPriceWindowDelete_NoKeepsTheRows_YesDeletesTheSelectedOne()
        {
            var table = TwoFees(out var doc);
            var labour = table.FyItems[0];
            var plant = table.FyItems[1];
            var ws = ProgramPath.Open(doc, out var window);
            try
            {
                var tab = PluginPath.UnitPriceTab(ws, table, 1);
                Assert.Same(table, tab.FyTable);
                var tree = tab.OperatingTreeList;
                Assert.Equal(new object[] { labour, plant }, Tags(tree));
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                void Delete(DialogResult answer) => Assert.True(Run<Form>(() => ws.InvokeAction("措施综合单价.删除"), f => f.DialogResult = answer));
                Delete(DialogResult.No);
                Assert.Equal(new[] { labour, plant }, table.FyItems.ToArray());
                Delete(DialogResult.Yes);
                Assert.Equal(new[] { plant }, table.FyItems.ToArray());
                Assert.Equal(new object[] { plant }, Tags(tree));
            }
            finally
            {
                ProgramPath.Close(window);
            }
        }

        // The notes page (registered by its plug-in factory) shows the selected item's remark.
        [Fact]
        public void NotesPage_ShowsTheSelectedItemsRemark()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            qd.Remark = "See drawing 3";
            using (var page = new ShownPage<BillQuantityForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                var view = PluginPath.ItemTab<说明信息.说明信息视图>(page.View, qd);
                Assert.Equal("See drawing 3", view.Controls.OfType<TextBox>().Single().Text);
            }
        }

        // The work-content list (registered by its plug-in factory) on the bill screen's tab: 工作内容.增加
        // adds a content line to the selected bill item, 工作内容.删除 removes the selected line.
        [Fact]
        public void WorkContentsTab_AddThenDeleteAContentLine()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            using (var page = new ShownPage<BillQuantityForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                var view = PluginPath.ItemTab<global::工作内容.GzNrLstForm>(page.View, qd);
                Assert.True(page.Ws.InvokeAction("工作内容.增加"));
                var items = qd.GZNRS.GzNrItems;
                Assert.Single(items);
                var tree = view.OperatingTreeList;
                Assert.Same(items[0], tree.FocusedNode.Tag);
                // the bill screen's refresh after the command shows the item's default tab: the user clicks the list's tab again
                PluginPath.ItemTab<global::工作内容.GzNrLstForm>(page.View, qd);
                tree.Selection.Clear();
                tree.Selection.Add(tree.FocusedNode);
                Assert.True(page.Ws.InvokeAction("工作内容.删除"));
                Assert.Empty(items);
            }
        }

        // Pasting features into a bill item of a frozen bill is refused with a message, and nothing changes.
        [Fact]
        public void WorkFeatures_PasteIntoAFrozenBill_IsRefusedWithAMessage()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var tzs = qd.XmTz.XmTzItems;
            tzs.Add().Name = "A";
            using (var page = new ShownPage<BillQuantityForm>(doc, doc.Catalogs[0].Catalogs[0]))
            {
                var view = PluginPath.ItemTab<WorkFeaturesAndWorkContentsFrm>(page.View, qd);
                var tree = view.OperatingTzTreeList;
                tree.FocusedNode = tree.Nodes[0];
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                Assert.True(page.Ws.InvokeAction("工作特征2.复制"));
                doc.FrozenZbQd = true;
                string caption = null;
                Assert.True(Run<Form>(() => page.Ws.InvokeAction("工作特征2.粘贴"), f => { caption = f.Text; f.Close(); }));
                Assert.Equal("粘贴", caption);
                Assert.Equal(new[] { "A" }, Names(tzs));
                Assert.Equal(0, page.Steps);
            }
        }

        // The other-items tab of the other-fee page: typing an amount makes it the row's own total, in one undo step.
        [Fact]
        public void OtherItemsPage_TypedAmountBecomesTheRowsOwnTotal_Undoable()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var table = new FyTable { FyType = FyTableType.FyQt };
            dw.FyTables.Add(table);
            var row = table.FyItems.NewItem();
            row.MC = "Sundries";
            var ws = ProgramPath.Open(doc, out var window);
            try
            {
                ProgramPath.Choose(ws, dw);
                var view = PluginPath.Tab<其他项目.其他项目窗体>(ProgramPath.Page<其他费用.其他费用窗体>(ws));
                var tree = view.OperatingTreeList;
                Assert.Same(row, tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single().Tag);

                int steps = ws.History.UndoStack.Count;
                tree.Nodes[0].SetValue(tree.Columns[其他项目.LanHelper.sfxmsl], "1200");
                Assert.Equal(1200, row.HJ);
                Assert.True(row.IsCustomHj);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(0, row.HJ);
                Assert.False(row.IsCustomHj);
            }
            finally
            {
                ProgramPath.Close(window);
            }
        }

        // The fee-setting page's cloud commands need a signed-in account: the sign-in window's request is
        // refused (the account service is a refusing stand-in), its answer is shown, and cancelling leaves all
        // as it was.
        [Fact]
        public void CloudTemplateImport_SignInIsRefusedAndShown_NothingChanges()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var fx = doc.Catalogs[0].Catalogs[0].NewItem();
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
