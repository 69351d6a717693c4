using System.Linq;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.CostSummary.Forms;
using RaldaZa.QD2013.MeasuresFee.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The measures page (措施) and the cost summary page (造价汇总) of a project made by 工程.新建工程,
    // its unit project chosen and the page's tab selected: the grid shows each fee row's values and
    // takes a typed cell back to the row.
    public class FeePageTests
    {
        static cxTreeList Grid<T>(DocumentWorkspace ws) where T : global::费用编辑.Forms.BaseFeeFormExpansion
        {
            ProgramPath.Choose(ws, ws.Document.Catalogs[0].Catalogs[0]);
            return ProgramPath.Page<T>(ws).OperatingTreeList;
        }

        static string Cell(cxTreeList tl, int row, string field)
        {
            return tl.Nodes[row].GetDisplayText(tl.Columns[field]);
        }

        // The page's grid lists the unit project's table of its kind, a row an item, each with its code and
        // name; the first row is the one given.
        static void ShowsTheTablesRows<T>(DocumentWorkspace ws, FyTableType kind, string first) where T : global::费用编辑.Forms.BaseFeeFormExpansion
        {
            var tl = Grid<T>(ws);
            var shown = Enumerable.Range(0, tl.Nodes.Count).Select(i => Cell(tl, i, "BH") + " " + Cell(tl, i, "MC")).ToArray();
            var items = ws.Document.Catalogs[0].Catalogs[0].FyTables.Get(kind).FyItems;
            Assert.Equal(items.Select(f => f.BH + " " + f.MC), shown);
            Assert.Equal(first, shown[0]);
        }

        [Fact]
        public void MeasuresPage_ShowsTheRowsCodeAndName()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                ShowsTheTablesRows<MeasuresFeeFrm>(ws, FyTableType.FyCs, "1 总价措施项目");
            });
        }

        [Fact]
        public void CostSummaryPage_ShowsTheRowsCodeAndName()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                ShowsTheTablesRows<CostSummaryFrm>(ws, FyTableType.FyZjhz, " 工程造价");
            });
        }

        // The user focuses a measures row's rate, types 2.5 and leaves the cell: the row takes it and the
        // grid shows it; one undo step puts the rate back.
        [Fact]
        public void MeasuresPage_TypedRateLandsInTheRow_OneUndoStepTakesItBack()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var tl = Grid<MeasuresFeeFrm>(ws);
                var item = (FyItem)tl.Nodes[0].Tag;
                double before = item.FL;
                int undo = ws.History.UndoStack.Count;
                tl.FocusedNode = tl.Nodes[0];
                tl.FocusedColumn = tl.Columns["FL"];
                tl.ShowEditor();
                tl.ActiveEditor.Text = "2.5";
                tl.CloseEditor();
                Assert.Equal(2.5, item.FL);
                Assert.Equal("2.5", Cell(tl, 0, "FL"));
                Assert.Equal(undo + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(before, item.FL);
                // The undo refreshes the page: its grid, bound again, shows the row in its place.
                Assert.Equal(item.MC, Cell(tl, 0, "MC"));
            });
        }
    }
}
