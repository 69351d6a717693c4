using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // More of the bill screen's commands (工程量.*), each run by its name on the bill page of a project made by
    // 工程.新建工程, whose unit project takes its bills through 工程量.批量调用 from the shipped libraries.
    public class BillCommandTests2
    {
        // The unit project of a new project chosen, its bill page shown, and `bills` bills landed by 工程量.批量调用,
        // each after the last: the bill library's 010101001 平整场地 with the quota library's A1-1 人工平整场地
        // (quantities 1); with quotas 2, each bill takes that quota twice (添加所选 pressed twice).
        static void OnBills(string pricingType, int bills, int quotas, Action<DocumentWorkspace, Dwgc, BillQuantityForm> job)
        {
            ProgramPath.NewProject(pricingType, (window, ws) =>
            {
                var dw = (Dwgc)ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                var view = ProgramPath.Page<BillQuantityForm>(ws);
                for (int i = 0; i < bills; i++)
                {
                    if (i > 0)
                        BillScreenTests.Focus(view, dw.XmItems.Last());
                    Assert.True(Run<NewBillRationNavigationFrm>(ws, "工程量.批量调用", f => Pick(f, quotas)));
                }
                Assert.Equal(bills, dw.XmItems.Count);
                job(ws, dw, view);
            });
        }

        static void OnBills(int bills, Action<DocumentWorkspace, Dwgc, BillQuantityForm> job) => OnBills("J", bills, 1, job);

        static void Pick(NewBillRationNavigationFrm f, int quotas)
        {
            NewProjectGuideTests.Find<TabControl>(f, "tabQDData").SelectedIndex = 1;
            f.RationTree.Selection.Add(f.RationTree.Nodes[0]);
            for (int i = 0; i < quotas; i++)
                NewProjectGuideTests.Find<DevExpress.XtraEditors.SimpleButton>(f, "btnAdd").PerformClick();
            foreach (var node in NewProjectGuideTests.Find<RaldaZa.UIControl.cxTreeList>(f, "cxTreeList1").GetNodeList())
                node.Checked = true;
            NewProjectGuideTests.Find<Button>(f, "button1").PerformClick();
        }

        static object[] Shown(BillQuantityForm view) => view.tlItems.Nodes.Cast<TreeListNode>().Select(n => n.Tag).ToArray();

        // 工程量.下移 (the twin of 工程量.上移): the focused first bill goes below the second, in the list and on the
        // grid, in one undo step; on the last bill it does nothing.
        [Fact]
        public void MoveDown_TheFocusedBillGoesBelowTheNext_OneUndoStep()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.下移"));
                Assert.Equal(new[] { bills[1], bills[0] }, dw.XmItems.ToArray());
                Assert.Equal(new object[] { bills[1], bills[0] }, Shown(view));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.下移"));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(bills, dw.XmItems.ToArray());
            });
        }

        // 工程量.勾选主要项目 marks the selected bill as a main item, 工程量.不勾选主要项目 takes the mark off; each is one
        // undo step (the other bill is left as it is).
        [Fact]
        public void MainItemTickAndUntick_MarkTheSelectedBillAndTakeTheMarkOff_EachOneUndoStep()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.勾选主要项目"));
                Assert.Equal(new[] { true, false }, bills.Select(b => b.Zyxm));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.不勾选主要项目"));
                Assert.Equal(new[] { false, false }, bills.Select(b => b.Zyxm));
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.True(bills[0].Zyxm);
            });
        }

        // 工程量.临时删除 marks the selected bill, its quota and the quota's lines as deleted for now; 工程量.取消临时删除
        // takes the marks off; each is one undo step.
        [Fact]
        public void TemporaryDeleteAndItsCancel_MarkTheSelectedBillAndItsQuota_AndTakeTheMarksOff()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                var quota = bills[0].XmItems.Single();
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.临时删除"));
                Assert.Equal(new[] { true, true, false }, new[] { bills[0].TempDel, quota.TempDel, bills[1].TempDel });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.取消临时删除"));
                Assert.Equal(new[] { false, false }, new[] { bills[0].TempDel, quota.TempDel });
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.True(bills[0].TempDel);
            });
        }

        static void Log(string s) => System.IO.File.AppendAllText("/tmp/h10-probe.txt", s + "\n");

        // The bill nodes the grid collapsed (AfterCollapse) and expanded (AfterExpand) while the command ran.
        static (object[] collapsed, object[] expanded) Folds(BillQuantityForm view, DocumentWorkspace ws, string command)
        {
            var collapsed = new System.Collections.Generic.List<object>();
            var expanded = new System.Collections.Generic.List<object>();
            DevExpress.XtraTreeList.NodeEventHandler c = (s, e) => collapsed.Add(e.Node.Tag), x = (s, e) => expanded.Add(e.Node);
            view.tlItems.AfterCollapse += c;
            view.tlItems.AfterExpand += x;
            try { Assert.True(ws.InvokeAction(command)); }
            finally { view.tlItems.AfterCollapse -= c; view.tlItems.AfterExpand -= x; }
            return (collapsed.ToArray(), expanded.ToArray());
        }

        // 工程量.展开一级分部 and 工程量.展开三级分部 on a unit project (no section above it, and a bill list holds no
        // catalog nodes) collapse every bill; 工程量.全部展开 expands a bill the user collapsed. The workspace's
        // refresh after each command rebinds the grid, which expands every bill again.
        [Fact]
        public void ExpandLevels_OneAndThreeCollapseEveryBill_AllExpandsTheCollapsedOne()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray<object>();
                Assert.Equal(bills, Folds(view, ws, "工程量.展开一级分部").collapsed);
                Assert.Equal(bills, Folds(view, ws, "工程量.展开三级分部").collapsed);
                Assert.All(view.tlItems.Nodes.Cast<TreeListNode>(), n => Assert.True(n.Expanded));
                var node = view.tlItems.Nodes[1];
                node.Expanded = false;
                Assert.Contains(node, Folds(view, ws, "工程量.全部展开").expanded);
            });
        }

        // 工程量.合并定额项: of the same quotas under a bill, the first takes their quantities in its quantity formula
        // and the others go, in one undo step.
        [Fact]
        public void MergeQuotaItems_TheSameQuotasUnderABillBecomeOne_OneUndoStep()
        {
            OnBills("J", 1, 2, (ws, dw, view) =>
            {
                var bill = dw.XmItems.Single();
                var quotas = bill.XmItems.ToArray();
                Assert.Equal(2, quotas.Length);
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bill);
                Assert.True(ws.InvokeAction("工程量.合并定额项"));
                var kept = Assert.Single(bill.XmItems);
                Assert.Same(quotas[0], kept);
                Assert.Equal("2", kept.SlExp);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(quotas, bill.XmItems.ToArray());
                Assert.Equal("", kept.SlExp ?? "");
            });
        }

        // 工程量(定额).合并 lists the groups of same-code quotas under a bill in its dialog; the ticked group, confirmed,
        // becomes its first quota with the group's quantity, in one undo step.
        [Fact]
        public void QuotaMerge_TheDialogListsTheSameCodeQuotas_ConfirmedTheyBecomeOne()
        {
            OnBills("J", 1, 2, (ws, dw, view) =>
            {
                var bill = dw.XmItems.Single();
                var quotas = bill.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<工程量.右键菜单窗体.定额合并窗体>(ws, "工程量(定额).合并", f =>
                {
                    var list = All(f).OfType<CheckedListBox>().Single();
                    Assert.Equal(new[] { "010101001 平整场地：A1-1 人工平整场地 ×2" }, list.CheckedItems.Cast<object>().Select(g => g.ToString()));
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(new object[] { quotas[0], 2.0 }, new object[] { bill.XmItems.Single(), quotas[0].SL });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(quotas, bill.XmItems.ToArray());
            });
        }

        // 工程量.合并清单项 on a 市政 project: the same bills become the first, which takes their quantities in its
        // quantity formula and their quotas, in one undo step.
        [Fact]
        public void MergeBillItems_OnAMunicipalProject_TheSameBillsBecomeOne_OneUndoStep()
        {
            OnBills("市政", 2, 1, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                var quota = bills[0].XmItems.Single();
                Assert.True(ws.InvokeAction("工程量.合并清单项"));
                Assert.Equal(new[] { bills[0] }, dw.XmItems.ToArray());
                Assert.Equal(new object[] { quota, "2", "2" }, new object[] { bills[0].XmItems.Single(), bills[0].SlExp, quota.SlExp });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(bills, dw.XmItems.ToArray());
            });
        }

        // 工程量.增加分部小计不合计工程量 puts a subtotal row after the focused bill, 工程量.增加分部小计合计工程量 one that
        // counts the quantities; each is one undo step.
        [Fact]
        public void SectionSubtotals_ARowAfterTheFocusedBill_OneCountingQuantities_EachOneUndoStep()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.增加分部小计不合计工程量"));
                BillScreenTests.Focus(view, bills[1]);
                Assert.True(ws.InvokeAction("工程量.增加分部小计合计工程量"));
                var rows = dw.XmItems.ToArray();
                Assert.Equal(new[] { bills[0], bills[1] }, new[] { rows[0], rows[2] });
                Assert.Equal(new[] { "Fbxj 小计 False", "Fbxj 分部小计 True" }, new[] { rows[1], rows[3] }.Select(x => x.XmType + " " + x.MC + " " + x.IsIncludeGcl));
                Assert.Equal(rows, Shown(view));
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                ws.UnDo();
                Assert.Equal(bills, dw.XmItems.ToArray());
            });
        }
    }
}
