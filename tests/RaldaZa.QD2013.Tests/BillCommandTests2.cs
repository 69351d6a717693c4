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
    }
}
