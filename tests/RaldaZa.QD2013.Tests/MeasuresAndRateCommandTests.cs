using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.FeeConfig;
using RaldaZa.QD2013.MeasuresFee.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013.取费设置.Actions.Derived_Actions.企管费等费率表;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The measures page's commands (措施.*, 费用编辑.增加子项, 费用.审定转送审/送审转审定) and the fee-setting page's
    // (费率表.*) on a project made by 工程.新建工程, its unit project chosen and the page selected.
    public class MeasuresAndRateCommandTests
    {
        static void OnMeasures(System.Action<DocumentWorkspace, Dwgc, cxTreeList> job)
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                job(ws, dw, ProgramPath.Page<MeasuresFeeFrm>(ws).OperatingTreeList);
            });
        }

        static string[] Names(TreeListNode node) => node.Nodes.Cast<TreeListNode>().Select(n => ((FyItem)n.Tag).MC).ToArray();

        static void Click(Form f, string text) => CommandJobTests.All(f).OfType<Button>().Single(b => b.Text == text).PerformClick();

        // 措施.统一措施费 lists the project's measures rows, all ticked; the user unticks the second, gives the rate 3 to the
        // ticked ones and confirms: the first row takes it, in one undo step.
        [Fact]
        public void UnifyMeasures_GivesTheTickedMeasuresRowsTheRate_OneUndoStep()
        {
            OnMeasures((ws, dw, tl) =>
            {
                var rows = dw.FyTables.FyCs().FyItems;
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<UnifyFyFrm>(ws, "措施.统一措施费", f =>
                {
                    var grid = CommandJobTests.All(f).OfType<DataGridView>().Single();
                    Assert.Equal(rows, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Tag));
                    grid.Rows[1].Cells[0].Value = false;
                    CommandJobTests.All(f).OfType<NumericUpDown>().Single().Value = 3;
                    Click(f, "应用到勾选项");
                    Click(f, "确定");
                }));
                Assert.Equal(new[] { 3.0, 0 }, rows.Select(r => r.FL));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(0, rows[0].FL);
            });
        }

        // 措施.选取措施 offers the province's measures (Setup/Data/广西壮族自治区/选择措施费.conf) of the trade matching the unit
        // project's norm set; the user ticks the group and confirms: it lands under the first measures row with its
        // measures, shown under its node; one undo step takes them away.
        [Fact]
        public void ChooseMeasures_AddsTheTickedGroupUnderTheFirstRow_OneUndoStep()
        {
            OnMeasures((ws, dw, tl) =>
            {
                var first = dw.FyTables.FyCs().FyItems[0];
                tl.FocusedNode = tl.Nodes[0];
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<Form>(ws, "措施.选取措施", f =>
                {
                    Assert.Equal("R1", CommandJobTests.All(f).OfType<ComboBox>().Single().SelectedItem);
                    var list = CommandJobTests.All(f).OfType<cxTreeList>().Single();
                    list.FocusedNode = list.Nodes[0];
                    list.FocusedColumn = list.Columns["Xz"];
                    list.ShowEditor();
                    ((CheckEdit)list.ActiveEditor).Checked = true;
                    list.CloseEditor();
                    Click(f, "确定");
                }));
                var group = Assert.Single(first.FyItems);
                Assert.Equal(new[] { "1.1", "安全文明施工费" }, new[] { group.BH, group.MC });
                Assert.Equal(new[] { "安全施工费", "文明施工费" }, group.FyItems.Select(f => f.MC));
                Assert.Equal(new[] { "安全文明施工费" }, Names(tl.Nodes[0]));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Empty(first.FyItems);
            });
        }

        // 费用编辑.增加子项 on the focused measures row adds a row under it, shown under its node; one undo step takes it away.
        [Fact]
        public void AddSubItem_AddsARowUnderTheFocusedMeasuresRow_OneUndoStep()
        {
            OnMeasures((ws, dw, tl) => CommandJobTests.AddsASubItemUnderTheSecondRow(ws, tl, dw.FyTables.FyCs().FyItems[1], "费用编辑.增加子项"));
        }

        // The review commands run on a project the program makes, which has no submitted (送审) document: 费用.审定转送审,
        // answered yes, gives the focused row its submitted copy (linked by id, held by no catalog: there is none), in
        // one undo step; the user types a rate into the row; 费用.送审转审定, answered yes, gives the row back the copy's rate
        // in one undo step.
        [Fact]
        public void ApprovedToSubmitted_GivesTheRowItsCopy_SubmittedToApproved_TakesItsValuesBack()
        {
            OnMeasures((ws, dw, tl) =>
            {
                var row = dw.FyTables.FyCs().FyItems[0];
                tl.FocusedNode = tl.Nodes[0];
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<Form>(ws, "费用.审定转送审", f => f.DialogResult = DialogResult.Yes));
                var copy = row.RelationalFyItem;
                Assert.NotSame(row, copy);
                Assert.Equal(new object[] { row.BH, row.MC, 0.0, copy.Ident }, new object[] { copy.BH, copy.MC, copy.FL, row.RelationalId });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);

                tl.FocusedNode = tl.Nodes[0];
                tl.FocusedColumn = tl.Columns["FL"];
                tl.ShowEditor();
                tl.ActiveEditor.Text = "2.5";
                tl.CloseEditor();
                Assert.True(CommandJobTests.Run<Form>(ws, "费用.送审转审定", f => f.DialogResult = DialogResult.Yes));
                Assert.Equal(0, row.FL);
                Assert.Equal(steps + 3, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(2.5, row.FL);
            });
        }

        // 费用.审定转送审 on a measures row with a sub-item gives the sub-item a copy under the row's copy; its undo step
        // takes the copies, not the row's sub-item.
        [Fact]
        public void ApprovedToSubmitted_OnARowWithASubItem_UndoKeepsTheSubItem()
        {
            OnMeasures((ws, dw, tl) =>
            {
                var row = dw.FyTables.FyCs().FyItems[0];
                tl.FocusedNode = tl.Nodes[0];
                Assert.True(CommandJobTests.Run(ws, "费用编辑.增加子项"));
                var child = Assert.Single(row.FyItems);
                tl.FocusedNode = tl.Nodes[0];
                Assert.True(CommandJobTests.Run<Form>(ws, "费用.审定转送审", f => f.DialogResult = DialogResult.Yes));
                Assert.Same(child.RelationalFyItem, Assert.Single(row.RelationalFyItem.FyItems));
                ws.UnDo();
                Assert.Same(child, Assert.Single(row.FyItems));
            });
        }

        // The fee-setting page on the new unit project (取费设置.统一综合单价: RateAndBasisTests): no template or path gives
        // a rate table (FlTable) rows; 费率表.管理费调整 opens its window beside the page on the catalog's rate table;
        // 费率表.应用于本单位工程 acts on a sub-section only and leaves the unit project as it is.
        [Fact]
        public void FeeSettingPage_RateAdjustOpensOnTheRateTable_ApplyLeavesAUnitProject()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                ProgramPath.Page<FeeConfigForm>(ws);
                int steps = ws.History.UndoStack.Count;
                Assert.True(ws.InvokeAction("费率表.管理费调整"));
                var adjust = Application.OpenForms.OfType<GlfManagerForm>().Single();
                try
                {
                    Assert.True(adjust.Visible);
                    Assert.Same(dw.FlTable.FlItems, adjust.FlList);
                }
                finally { adjust.Close(); }

                Assert.True(CommandJobTests.Run(ws, "费率表.应用于本单位工程"));
                Assert.Empty(dw.FlTable.FlItems);
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }
    }
}
