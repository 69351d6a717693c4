using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.CostSummary.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The cost summary page's (造价汇总, CostSummaryFrm) commands, run by name on the page of the unit project of a
    // project made by 工程.新建工程, a row focused as a user clicks it. The table is the template's: 工程造价 over
    // 1 分部分项工程费, 2 措施项目费 (variable s251934) and 3 其他项目费.
    public class CostSummaryCommandTests
    {
        // The unit project chosen and the page's tab selected; the job gets the page's grid and the unit project's table.
        static void OnThePage(Action<DocumentWorkspace, cxTreeList, FyTable> job)
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                job(ws, ProgramPath.Page<CostSummaryFrm>(ws).OperatingTreeList, dw.FyTables.ZjHz());
            });
        }

        // The rows under 工程造价, each "code name" with its own rows in brackets.
        static string[] Rows(FyTable table)
        {
            return table.FyItems[0].FyItems.Select(f => (f.BH + " " + f.MC).Trim() + (f.FyItems.Count == 0 ? "" : " [" + string.Join(", ", f.FyItems.Select(c => c.BH + " " + c.MC)) + "]")).ToArray();
        }

        // The grid's rows under 工程造价, as the items their nodes hold.
        static object[] Shown(cxTreeList tl)
        {
            return tl.Nodes[0].Nodes.Cast<TreeListNode>().Select(n => n.Tag).ToArray();
        }

        static void Focus(cxTreeList tl, string name)
        {
            tl.FocusedNode = tl.Nodes[0].Nodes.Cast<TreeListNode>().Single(n => ((FyItem)n.Tag).MC == name);
        }

        static readonly string[] Template = { "1 分部分项工程费", "2 措施项目费", "3 其他项目费" };

        // 造价汇总_上移 moves the focused row above the one before it, 造价汇总_下移 below the one after it, in the
        // table and on the page; each is one undo step.
        [Fact]
        public void MoveUpAndDown_TheFocusedRowChangesPlaceWithItsNeighbour_EachOneUndoStep()
        {
            OnThePage((ws, tl, table) =>
            {
                int steps = ws.History.UndoStack.Count;
                Focus(tl, "措施项目费");
                Assert.True(CommandJobTests.Run(ws, "造价汇总_上移"));
                Assert.Equal(new[] { "2 措施项目费", "1 分部分项工程费", "3 其他项目费" }, Rows(table));
                Assert.Equal(table.FyItems[0].FyItems.Cast<object>(), Shown(tl));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(Template, Rows(table));

                Focus(tl, "措施项目费");
                Assert.True(CommandJobTests.Run(ws, "造价汇总_下移"));
                Assert.Equal(new[] { "1 分部分项工程费", "3 其他项目费", "2 措施项目费" }, Rows(table));
                Assert.Equal(table.FyItems[0].FyItems.Cast<object>(), Shown(tl));
                ws.UnDo();
                Assert.Equal(Template, Rows(table));
            });
        }

        // 造价汇总_删除 asks first: No keeps the focused row, Yes deletes it from the table and the page; one undo
        // step brings it back.
        [Fact]
        public void Delete_AsksFirst_YesDeletesTheFocusedRow_OneUndoStepBringsItBack()
        {
            OnThePage((ws, tl, table) =>
            {
                Focus(tl, "措施项目费");
                Assert.True(CommandJobTests.Run<Form>(ws, "造价汇总_删除", f => f.DialogResult = DialogResult.No));
                Assert.Equal(Template, Rows(table));
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<Form>(ws, "造价汇总_删除", f => f.DialogResult = DialogResult.Yes));
                Assert.Equal(new[] { "1 分部分项工程费", "3 其他项目费" }, Rows(table));
                Assert.Equal(table.FyItems[0].FyItems.Cast<object>(), Shown(tl));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(Template, Rows(table));
            });
        }

        // 造价汇总_增加子项 adds a row under the focused one, numbered under it and given the table's next variable,
        // shown under its node; one undo step takes it away.
        [Fact]
        public void AddSubItem_AddsANumberedRowUnderTheFocusedOne_OneUndoStep()
        {
            OnThePage((ws, tl, table) =>
            {
                Focus(tl, "措施项目费");
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run(ws, "造价汇总_增加子项"));
                Assert.Equal(new[] { "1 分部分项工程费", "2 措施项目费 [2.1 ]", "3 其他项目费" }, Rows(table));
                var added = table.FyItems[0].FyItems[1].FyItems.Single();
                Assert.Equal("d1", added.BL);
                Assert.Same(added, tl.Nodes[0].Nodes[1].Nodes.Single().Tag);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(Template, Rows(table));
            });
        }

        // 造价汇总_插入 and 造价汇总_插入到所以分项 put a new row before the focused one, focused on the page; the unit
        // project has no sections (分项工程) with tables of their own, so the latter inserts in its table only.
        // Each is one undo step.
        [Fact]
        public void InsertAndInsertIntoAllSections_ANewRowBeforeTheFocusedOne_OneUndoStep()
        {
            OnThePage((ws, tl, table) =>
            {
                foreach (var cmd in new[] { "造价汇总_插入", "造价汇总_插入到所以分项" })
                {
                    Focus(tl, "措施项目费");
                    int steps = ws.History.UndoStack.Count;
                    Assert.True(CommandJobTests.Run(ws, cmd));
                    Assert.Equal(new[] { "1 分部分项工程费", "", "2 措施项目费", "3 其他项目费" }, Rows(table));
                    Assert.Equal(table.FyItems[0].FyItems.Cast<object>(), Shown(tl));
                    Assert.Same(table.FyItems[0].FyItems[1], tl.FocusedNode.Tag);
                    Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                    ws.UnDo();
                    Assert.Equal(Template, Rows(table));
                }
            });
        }

        // 造价汇总_复制 puts the focused row on the clipboard; 造价汇总_粘帖 on another row puts a copy after it (its
        // name and formula, a variable of its own), shown on the page; one undo step takes the copy away.
        [Fact]
        public void CopyThenPaste_ACopyOfTheRowAfterTheFocusedOne_OneUndoStep()
        {
            OnThePage((ws, tl, table) =>
            {
                var measures = table.FyItems[0].FyItems[1];
                Focus(tl, "措施项目费");
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run(ws, "造价汇总_复制"));
                Assert.Equal(steps, ws.History.UndoStack.Count);
                Focus(tl, "其他项目费");
                Assert.True(CommandJobTests.Run(ws, "造价汇总_粘帖"));
                Assert.Equal(new[] { "1 分部分项工程费", "2 措施项目费", "3 其他项目费", "措施项目费" }, Rows(table));
                var copy = table.FyItems[0].FyItems[3];
                Assert.NotSame(measures, copy);
                Assert.Equal(new[] { "措施费小计", "d1" }, new[] { copy.JSS, copy.BL });
                Assert.Equal("s251934", measures.BL);
                Assert.Equal(table.FyItems[0].FyItems.Cast<object>(), Shown(tl));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(Template, Rows(table));
            });
        }

        // 造价汇总_导入 reads the 造价表 .xml that 造价汇总_导出 wrote, chosen in its open dialog, into the unit project's
        // cost summary: a row deleted since is back, on the page too; its closing message box is answered.
        [Fact]
        public void Import_TheExportedFileGivesTheTableItsRowsBack()
        {
            OnThePage((ws, tl, table) =>
            {
                string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
                try
                {
                    Focus(tl, "措施项目费");
                    Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("造价汇总_导出"), BidImportTests.Answer(file, "Save"), box => box.Close()));
                    Assert.True(CommandJobTests.Run<Form>(ws, "造价汇总_删除", f => f.DialogResult = DialogResult.Yes));
                    Assert.Equal(2, table.FyItems[0].FyItems.Count);
                    Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("造价汇总_导入"), BidImportTests.Answer(file, "Open"), box => box.Close()));
                    Assert.Equal(Template, Rows(table));
                    Assert.Equal("1030001", table.FyId);
                    Assert.Equal(table.FyItems[0].FyItems.Cast<object>(), Shown(tl));
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        // 造价汇总.统一造价汇总 opens the unify dialog (UnifyFyFrm) for the fee 造价汇总: it lists the project's
        // cost-summary rows.
        [Fact]
        public void Unify_TheDialogListsTheCostSummaryRows()
        {
            OnThePage((ws, tl, table) =>
            {
                Assert.True(CommandJobTests.Run<RaldaZa.QD2013.QdViewShare.Common.UnifyFyFrm>(ws, "造价汇总.统一造价汇总", f =>
                {
                    Assert.Equal("造价汇总", f.Text);
                    var rows = CommandJobTests.All(f).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>();
                    Assert.Equal(new[] { "工程造价", "分部分项工程费", "措施项目费", "其他项目费" }, rows.Select(r => r.Cells[3].Value));
                    f.Close();
                }));
            });
        }
    }
}
