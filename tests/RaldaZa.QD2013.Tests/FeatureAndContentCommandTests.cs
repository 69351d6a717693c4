using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using Xunit;
using 工作特征和工作内容;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The work features and contents commands on a bill of the shipped library, landed by 工程量.批量调用 on a project
    // made by the new-project window (pricing type 清单计价, under which the work-content list tab shows its list): the
    // bill screen's features and contents tab (工作特征2.*, 工作内容2.*), its work-content list tab (工作内容.*) and the
    // batch-call window's features dialog (工作特征.*). The library's feature tables ship empty, so the rows are made by
    // the tabs' own add commands; they have no name or value (no column of the tabs names a field), so rows are told
    // apart by identity.
    public class FeatureAndContentCommandTests
    {
        static object[] Tags(cxTreeList tree) => tree.Nodes.Cast<TreeListNode>().Select(n => n.Tag).ToArray();

        // A row clicked: focused and the only one selected.
        static void Click(cxTreeList tree, int row)
        {
            tree.FocusedNode = tree.Nodes[row];
            tree.Selection.Clear();
            tree.Selection.Add(tree.Nodes[row]);
        }

        static void OnABill(Action<DocumentWorkspace, BillQuantityForm, XmItem> job)
        {
            ProgramPath.NewProjectWithABill("清单计价", (ws, dw, bills, bill) => job(ws, bills, bill));
        }

        // The bill's tab, clicked.
        static WorkFeaturesAndWorkContentsFrm Tab(BillQuantityForm bills, XmItem bill) => PluginPath.ItemTab<WorkFeaturesAndWorkContentsFrm>(bills, bill);

        static global::工作内容.GzNrLstForm List(BillQuantityForm bills, XmItem bill) => PluginPath.ItemTab<global::工作内容.GzNrLstForm>(bills, bill);

        // Runs a command by name, with no dialog; returns how many undo steps it recorded.
        static int Steps(DocumentWorkspace ws, Func<bool> command)
        {
            int steps = ws.History.UndoStack.Count;
            Assert.True(Run<Form>(command, null));
            return ws.History.UndoStack.Count - steps;
        }

        // The tab's list clicked (again after a command: the bill screen's refresh shows the item's default tab), a row
        // clicked where one is given, the command run by name: the undo steps it recorded.
        static int Do(DocumentWorkspace ws, Func<cxTreeList> list, string command, int row = -1)
        {
            var tree = list();
            if (row >= 0)
                Click(tree, row);
            return Steps(ws, () => ws.InvokeAction(command));
        }

        // Answers the dialog of type T that opens above the others (CommandJobTests.Run answers the first modal form).
        static void Answer<T>(Action open, Action<T> answer) where T : Form
        {
            T seen = null;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Modal);
                    if (f == null || seen != null) return;
                    seen = f;
                    answer(f);
                };
                timer.Start();
                open();
            }
            Assert.NotNull(seen);
        }

        // The tab's prefix.复制 then prefix.粘贴 on the first of two items (a, b): a new item lands between them, shown on
        // the tab; one undo step takes it away.
        static void CopyPaste<T>(DocumentWorkspace ws, Func<cxTreeList> list, GcKeyValueList<T> items, string prefix) where T : GcKeyValue, new()
        {
            var a = items[0];
            var b = items[1];
            Assert.Equal(0, Do(ws, list, prefix + ".复制", 0));
            Assert.Equal(1, Do(ws, list, prefix + ".粘贴", 0));
            Assert.Equal(new[] { a, b }, new[] { items[0], items[2] });
            Assert.DoesNotContain(items[1], new[] { a, b });
            Assert.Equal(items.Cast<object>(), Tags(list()));
            ws.UnDo();
            Assert.Equal(new[] { a, b }, items.ToArray());
        }

        // prefix.复制全部, an item added by prefix.增加, then prefix.覆盖粘贴: the list becomes new copies of the copied items,
        // shown on the tab, in one undo step that gives the list back.
        static void CopyAllOverwrite<T>(DocumentWorkspace ws, Func<cxTreeList> list, GcKeyValueList<T> items, string prefix) where T : GcKeyValue, new()
        {
            int count = items.Count;
            Assert.Equal(0, Do(ws, list, prefix + ".复制全部"));
            Assert.Equal(1, Do(ws, list, prefix + ".增加"));
            var before = items.ToArray();
            Assert.Equal(1, Do(ws, list, prefix + ".覆盖粘贴"));
            Assert.Equal(count, items.Count);
            Assert.Empty(items.Intersect(before));
            Assert.Equal(items.Cast<object>(), Tags(list()));
            ws.UnDo();
            Assert.Equal(before, items.ToArray());
        }

        // 工作特征2.插入 puts a blank feature before the focused one, 工作特征2.下移 moves the focused one down,
        // 工作特征2.删除 deletes the selected one, each in one undo step shown on the tab.
        [Fact]
        public void FeaturesTab_InsertMoveDownDelete_EachOneUndoStep()
        {
            OnABill((ws, bills, bill) =>
            {
                var tzs = bill.XmTz.XmTzItems;
                cxTreeList Tzs() => Tab(bills, bill).OperatingTzTreeList;
                Assert.Equal(1, Do(ws, Tzs, "工作特征2.增加"));
                Assert.Equal(1, Do(ws, Tzs, "工作特征2.增加"));
                var a = tzs[0];
                var b = tzs[1];
                Assert.Equal(1, Do(ws, Tzs, "工作特征2.插入", 1));
                var c = tzs[1];
                Assert.Equal(new[] { a, c, b }, tzs.ToArray());
                Assert.Equal(new object[] { a, c, b }, Tags(Tab(bills, bill).OperatingTzTreeList));
                Assert.Equal(1, Do(ws, Tzs, "工作特征2.下移", 0));
                Assert.Equal(new[] { c, a, b }, tzs.ToArray());
                Assert.Equal(new object[] { c, a, b }, Tags(Tab(bills, bill).OperatingTzTreeList));
                Assert.Equal(1, Do(ws, Tzs, "工作特征2.删除", 2));
                Assert.Equal(new[] { c, a }, tzs.ToArray());
                Assert.Equal(new object[] { c, a }, Tags(Tab(bills, bill).OperatingTzTreeList));

                ws.UnDo();
                Assert.Equal(new[] { c, a, b }, tzs.ToArray());
                ws.UnDo();
                Assert.Equal(new[] { a, c, b }, tzs.ToArray());
                ws.UnDo();
                Assert.Equal(new[] { a, b }, tzs.ToArray());
            });
        }

        // 工作特征2.复制全部 then 工作特征2.覆盖粘贴 on a longer list of the bill's features: the list becomes copies of the
        // copied ones, in one undo step that gives the list back; 工作特征2.右移 of a selected feature (no name, no value)
        // adds nothing to the bill's feature text, in one undo step.
        [Fact]
        public void FeaturesTab_CopyAllThenOverwritePaste_ReplacesTheList_RightMoveOfABlankFeatureAddsNoText()
        {
            OnABill((ws, bills, bill) =>
            {
                var tzs = bill.XmTz.XmTzItems;
                cxTreeList Tzs() => Tab(bills, bill).OperatingTzTreeList;
                Assert.Equal(1, Do(ws, Tzs, "工作特征2.增加"));
                Assert.Equal(1, Do(ws, Tzs, "工作特征2.增加"));
                CopyAllOverwrite(ws, Tzs, tzs, "工作特征2");

                Assert.Equal(1, Do(ws, Tzs, "工作特征2.右移", 0));
                Assert.True(string.IsNullOrEmpty(bill.XmTz.Text));
            });
        }

        // The contents side of the tab: 工作内容2.增加 adds a line after the last, 工作内容2.插入 one before the focused
        // line, 工作内容2.上移/下移 move the focused line, 工作内容2.删除 deletes the selected one, each in one undo step.
        [Fact]
        public void ContentsTab_AddInsertMoveUpDownDelete_EachOneUndoStep()
        {
            OnABill((ws, bills, bill) =>
            {
                var nrs = bill.GZNRS.GzNrItems;
                cxTreeList Nrs() => Tab(bills, bill).OperatingNrTreeList;
                Assert.Equal(1, Do(ws, Nrs, "工作内容2.增加"));
                Assert.Equal(1, Do(ws, Nrs, "工作内容2.增加"));
                var a = nrs[0];
                var b = nrs[1];
                Assert.Equal(new object[] { a, b }, Tags(Nrs()));
                Assert.Equal(1, Do(ws, Nrs, "工作内容2.插入", 1));
                var c = nrs[1];
                Assert.Equal(new[] { a, c, b }, nrs.ToArray());
                Assert.Equal(1, Do(ws, Nrs, "工作内容2.上移", 1));
                Assert.Equal(new[] { c, a, b }, nrs.ToArray());
                Assert.Equal(1, Do(ws, Nrs, "工作内容2.下移", 1));
                Assert.Equal(new[] { c, b, a }, nrs.ToArray());
                Assert.Equal(new object[] { c, b, a }, Tags(Nrs()));
                Assert.Equal(1, Do(ws, Nrs, "工作内容2.删除", 0));
                Assert.Equal(new[] { b, a }, nrs.ToArray());
                Assert.Equal(new object[] { b, a }, Tags(Nrs()));

                ws.UnDo();
                Assert.Equal(new[] { c, b, a }, nrs.ToArray());
                ws.UnDo();
                ws.UnDo();
                Assert.Equal(new[] { a, c, b }, nrs.ToArray());
                ws.UnDo();
                Assert.Equal(new[] { a, b }, nrs.ToArray());
            });
        }

        // 工作内容2.复制 then 工作内容2.粘贴 put a copy of the selected line after the focused one; 工作内容2.复制全部 then
        // 工作内容2.覆盖粘贴 (on a longer list) make the list copies of the copied lines; each paste one undo step.
        [Fact]
        public void ContentsTab_CopyPaste_CopyAllOverwritePaste_EachOneUndoStep()
        {
            OnABill((ws, bills, bill) =>
            {
                var nrs = bill.GZNRS.GzNrItems;
                cxTreeList Nrs() => Tab(bills, bill).OperatingNrTreeList;
                Assert.Equal(1, Do(ws, Nrs, "工作内容2.增加"));
                Assert.Equal(1, Do(ws, Nrs, "工作内容2.增加"));
                CopyPaste(ws, Nrs, nrs, "工作内容2");
                CopyAllOverwrite(ws, Nrs, nrs, "工作内容2");
            });
        }

        // The work-content list tab (工作内容列表) on a bill of a 清单计价 project lists the bill's lines: 工作内容.插入 puts a
        // line before the focused one, 工作内容.上移/下移 move the focused line, 工作内容.复制/粘贴 put a copy after it,
        // 工作内容.复制全部/覆盖粘贴 (on a longer list) make the list copies of the copied lines; each change one undo step.
        [Fact]
        public void ContentListTab_InsertMoveCopyPasteOverwrite_EachOneUndoStep()
        {
            OnABill((ws, bills, bill) =>
            {
                var nrs = bill.GZNRS.GzNrItems;
                cxTreeList Nrs() => List(bills, bill).OperatingTreeList;
                Assert.Empty(Tags(Nrs()));
                Assert.Equal(1, Do(ws, Nrs, "工作内容.增加"));
                Assert.Equal(1, Do(ws, Nrs, "工作内容.增加"));
                var a = nrs[0];
                var b = nrs[1];
                Assert.Equal(new object[] { a, b }, Tags(Nrs()));
                Assert.Equal(1, Do(ws, Nrs, "工作内容.插入", 1));
                var c = nrs[1];
                Assert.Equal(new[] { a, c, b }, nrs.ToArray());
                Assert.Equal(1, Do(ws, Nrs, "工作内容.上移", 1));
                Assert.Equal(new[] { c, a, b }, nrs.ToArray());
                Assert.Equal(1, Do(ws, Nrs, "工作内容.下移", 1));
                Assert.Equal(new[] { c, b, a }, nrs.ToArray());
                Assert.Equal(new object[] { c, b, a }, Tags(Nrs()));
                ws.UnDo();
                ws.UnDo();
                ws.UnDo();
                Assert.Equal(new[] { a, b }, nrs.ToArray());

                CopyPaste(ws, Nrs, nrs, "工作内容");
                CopyAllOverwrite(ws, Nrs, nrs, "工作内容");
            });
        }

        // The display settings of the bill's features and work contents, each a dialog on the chosen bill (its scope
        // radios, 当前选中项 checked): 工作特征2.显示设置 with 工作特征 unticked hides the shown features, 工作内容2.内容显示设置2
        // with 工作内容 ticked shows the contents, and the list tab's 工作内容.内容显示设置 with it unticked hides them
        // again, each in one undo step.
        [Fact]
        public void DisplaySettings_HideTheFeatures_ShowAndHideTheContents_EachOneUndoStep()
        {
            OnABill((ws, bills, bill) =>
            {
                var tzs = bill.XmTz.XmTzItems;
                var nrs = bill.GZNRS.GzNrItems;
                Assert.Equal(1, Do(ws, () => Tab(bills, bill).OperatingTzTreeList, "工作特征2.增加"));
                Assert.Equal(1, Do(ws, () => Tab(bills, bill).OperatingNrTreeList, "工作内容2.增加"));
                Assert.True(tzs.Single().Shown);
                Assert.False(nrs.Single().Shown);

                void Set(Func<Control> view, string command, string box, bool tick, Func<bool> shown)
                {
                    view();
                    int steps = ws.History.UndoStack.Count;
                    Assert.True(Run<Form>(ws, command, f =>
                    {
                        Assert.True(All(f).OfType<RadioButton>().Single(r => r.Text == "当前选中项").Checked);
                        All(f).OfType<CheckBox>().Single(x => x.Text == box).Checked = tick;
                        f.AcceptButton.PerformClick();
                    }));
                    Assert.Equal(tick, shown());
                    Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                }
                Set(() => Tab(bills, bill), "工作特征2.显示设置", "工作特征", false, () => tzs.Single().Shown);
                Set(() => Tab(bills, bill), "工作内容2.内容显示设置2", "工作内容", true, () => nrs.Single().Shown);
                Set(() => List(bills, bill), "工作内容.内容显示设置", "工作内容", false, () => nrs.Single().Shown);
                ws.UnDo();
                Assert.True(nrs.Single().Shown);
                ws.UnDo();
                ws.UnDo();
                Assert.True(tzs.Single().Shown);
            });
        }

        // The batch-call window's features dialog (WorkFeaturesFrm), opened by double-clicking the features cell of the
        // picked bill, runs the 工作特征 commands on that bill (the library gives it no feature); OK lands the bill with the
        // features the dialog left it.
        static void InTheFeaturesDialog(Action<DocumentWorkspace, WorkFeaturesFrm> job)
        {
            OnABill((ws, bills, first) =>
            {
                XmItem bill = null;
                XmTzItem[] given = null;
                Assert.True(Run<NewBillRationNavigationFrm>(ws, "工程量.批量调用", nav =>
                {
                    NewProjectGuideTests.Find<TabControl>(nav, "tabQDData").SelectedIndex = 1;
                    nav.RationTree.Selection.Add(nav.RationTree.Nodes[0]);
                    NewProjectGuideTests.Find<DevExpress.XtraEditors.SimpleButton>(nav, "btnAdd").PerformClick();
                    var picked = NewProjectGuideTests.Find<cxTreeList>(nav, "cxTreeList1");
                    picked.FocusedNode = picked.Nodes[0];
                    picked.FocusedColumn = picked.Columns[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337030)];
                    Answer<WorkFeaturesFrm>(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picked, new object[] { EventArgs.Empty }), f =>
                    {
                        bill = f.BatchCallQdItem;
                        Assert.Same(picked.Nodes[0].Tag, bill);
                        Assert.Empty(Tags(f.OperatingTreeList));
                        job(ws, f);
                        given = f.XmTzItems.ToArray();
                        f.Close();
                    });
                    foreach (var node in picked.GetNodeList())
                        node.Checked = true;
                    NewProjectGuideTests.Find<Button>(nav, "button1").PerformClick();
                }));
                Assert.Equal(new[] { first, bill }, ws.Document.Catalogs[0].Catalogs[0].XmItems.ToArray());
                Assert.Equal(given, bill.XmTz.XmTzItems.ToArray());
            });
        }

        // In the dialog: 工作特征.增加 adds a feature after the last, 工作特征.插入 one before the focused one,
        // 工作特征.上移/下移 move the focused one, 工作特征.删除 deletes the selected one, each one undo step, shown in the
        // dialog; the landed bill has the dialog's features.
        [Fact]
        public void FeaturesDialog_AddInsertMoveUpDownDelete_TheLandedBillTakesTheFeatures()
        {
            InTheFeaturesDialog((ws, f) =>
            {
                var tzs = f.XmTzItems;
                var tree = f.OperatingTreeList;
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.增加")));
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.增加")));
                var a = tzs[0];
                var b = tzs[1];
                Click(tree, 1);
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.插入")));
                var c = tzs[1];
                Assert.Equal(new object[] { a, c, b }, Tags(tree));
                Click(tree, 1);
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.上移")));
                Assert.Equal(new[] { c, a, b }, tzs.ToArray());
                Click(tree, 1);
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.下移")));
                Assert.Equal(new[] { c, b, a }, tzs.ToArray());
                Assert.Equal(new object[] { c, b, a }, Tags(tree));
                Click(tree, 0);
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.删除")));
                Assert.Equal(new object[] { b, a }, Tags(tree));
            });
        }

        // In the dialog: 工作特征.复制/粘贴 put a copy of the selected feature after it, 工作特征.复制全部/覆盖粘贴 make the list
        // copies of the copied ones, each paste one undo step; 工作特征.右移 of a blank feature adds no text, and
        // 工作特征.全部右移 records an empty undo step and changes nothing (its text-building helper is called by nothing). The display
        // settings: 工作特征.显示设置's dialog acts on the bill page's chosen items, not on the dialog's bill, whose features
        // stay shown; 工作特征2.显示设置 (its copy for this view stops after reading the page's name) opens none.
        [Fact]
        public void FeaturesDialog_CopyPasteOverwrite_RightMoves_DisplaySettings()
        {
            InTheFeaturesDialog((ws, f) =>
            {
                var tzs = f.XmTzItems;
                var tree = f.OperatingTreeList;
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.增加")));
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.增加")));
                var a = tzs[0];
                var b = tzs[1];
                Click(tree, 0);
                Assert.Equal(0, Steps(ws, () => f.InvokeAction("工作特征.复制")));
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.粘贴")));
                Assert.Equal(3, tzs.Count);
                Assert.Equal(new[] { a, b }, new[] { tzs[0], tzs[2] });
                Assert.Equal(tzs.Cast<object>(), Tags(tree));

                Assert.Equal(0, Steps(ws, () => f.InvokeAction("工作特征.复制全部")));
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.增加")));
                var before = tzs.ToArray();
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.覆盖粘贴")));
                Assert.Equal(3, tzs.Count);
                Assert.Empty(tzs.Intersect(before));
                Assert.Equal(tzs.Cast<object>(), Tags(tree));

                Click(tree, 0);
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.右移")));
                Assert.Equal(1, Steps(ws, () => f.InvokeAction("工作特征.全部右移")));
                Assert.True(string.IsNullOrEmpty(f.XmTzText));

                Answer<FeatureDisplaySettings>(() => Assert.True(f.InvokeAction("工作特征.显示设置")), d => d.AcceptButton.PerformClick());
                Assert.Equal(0, Steps(ws, () => f.InvokeAction("工作特征2.显示设置")));
                Assert.True(tzs.All(x => x.Shown));
            });
        }
    }
}
