using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.取费设置;
using Xunit;
using 工作特征和工作内容;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The work features and contents view, the unit-price window and the fee pages, run by their command names.
    public class FeaturesAndFeeTests
    {
        // Stands for the bill screen (not in the build yet), which hosts the item pages and is the
        // workspace's selection: its selected item is the bill item.
        sealed class BillHost : BaseDocumentExpansionView, IElementSelection, IXmSelectionFilter
        {
            public XmItem Item;
            public IXmSelectionFilter XmFilter => this;
            public IElementSelector Selector => null;
            public XmItem SelectItem => Item;
            public XmItem SelectDeItem => null;
            public XmItem SelectQdItem => Item;
            public GcCatalog SelectGcCatalog => null;
            public List<XmItem> SelectItems => new List<XmItem> { Item };
            public List<XmItem> SelectDeItems => new List<XmItem>();
            public List<XmItem> SelectDistinctItems => SelectItems;
            public IEnumerable<XmItem> SelectTopItemsPlus => SelectItems;
            public List<XmItem> DeItems => new List<XmItem>();
            public List<XmItem> QdItems => SelectItems;
        }

        // The item page as the program makes it (its plug-in's GenerateControl), on the bill screen.
        static T Page<T>(DocumentWorkspace ws, IViewExpansion plugin, XmItem item) where T : BaseExpansionView
        {
            var host = new BillHost { Item = item };
            ws.AddExpansionView("bill", host);
            var view = (T)plugin.GenerateControl();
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
                var view = Page<WorkFeaturesAndWorkContentsFrm>(ws, new 特征及内容(), qd);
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

        // Pasting features into a bill item of a frozen bill is refused with a message, and nothing changes.
        [Fact]
        public void WorkFeatures_PasteIntoAFrozenBill_IsRefusedWithAMessage()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var tzs = qd.XmTz.XmTzItems;
            tzs.Add().Name = "A";
            using (var ws = Open(doc))
            {
                var view = Page<WorkFeaturesAndWorkContentsFrm>(ws, new 特征及内容(), qd);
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

        // Every modal dialog that the call opens goes to answer once, nested ones included; returns their types.
        static string[] Dialogs(Func<bool> invoke, Action<Form> answer)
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

        // Both cloud commands need a signed-in account: the sign-in window's request is refused (the
        // account service is a refusing stand-in), its answer is shown, and cancelling leaves all as it was.
        [Theory]
        [InlineData("综合单价.导出到云平台")]
        [InlineData("取费设置.导入云模板")]
        public void CloudCommands_SignInIsRefusedAndShown_NothingChanges(string command)
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var fx = (Fxgc)doc.Catalogs[0].Catalogs[0].NewItem();
            UserInfo.IsLogin = false;
            using (var ws = Open(doc))
            {
                ws.AddExpansionView("取费设置", new BaseFeeConfigForm());
                ws.ActiveCatalog = fx;
                var seen = Dialogs(() => ws.InvokeAction(command), f =>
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
                Assert.Empty(ws.History.UndoStack);
            }
        }
    }
}
