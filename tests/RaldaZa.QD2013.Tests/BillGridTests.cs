using System;
using System.IO;
using System.Linq;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The bill screen's grid: its columns come from the shipped layout file (Layout/s243948.XML)
    // and its cells are typed into through the tree's own editor.
    public class BillGridTests
    {
        [Fact]
        public void BillPageOfAnOpenedProject_ShowsTheBillColumns_TypedQuantitySetsSlAndTheTotalFollows()
        {
            var doc = BillScreenTests.TwoBills(out var dw, out var qd1, out _);
            qd1.DW = "m3";
            var ws = ProgramPath.Open(doc, out var window);
            try
            {
                ws.Calcer.CalcProject(true);
                ProgramPath.Choose(ws, dw);
                var tl = ProgramPath.Page<BillQuantityForm>(ws).tlItems;
                var cols = tl.VisibleColumns;
                Assert.Equal(new[] { "编码", "名称", "单位", "工程量", "综合单价", "合价" }, cols.Select(c => c.Caption));
                var node = tl.FindNode(n => n.Tag == qd1);
                Func<TreeListColumn, string> cell = c => Convert.ToString(node.GetValue(c));
                Assert.Equal(new[] { "010101001001", "Earthwork", "m3", "10", "24", "240" }, cols.Select(cell));

                // The user focuses the quantity cell, types 3 and leaves the cell.
                tl.FocusedNode = node;
                tl.FocusedColumn = cols[3];
                tl.ShowEditor();
                tl.ActiveEditor.Text = "3";
                tl.CloseEditor();
                Assert.Equal(3, qd1.SL);

                ws.Calcer.CalcProject(true);
                Assert.Equal(72, qd1.HJ, 6);
                Assert.Equal("72", cell(cols[5]));
            }
            finally
            {
                ProgramPath.Close(window);
            }
        }

        // The page saves its layout over the file it read (on leaving the layout designer): read
        // back, the shipped columns stay as they are, each once.
        [Fact]
        public void BillPageLayoutSavedAndReadBack_KeepsTheSameColumns()
        {
            var doc = BillScreenTests.TwoBills(out var dw, out _, out _);
            var ws = ProgramPath.Open(doc, out var window);
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".XML");
            try
            {
                ProgramPath.Choose(ws, dw);
                var tl = ProgramPath.Page<BillQuantityForm>(ws).tlItems;
                var shown = tl.VisibleColumns.Select(c => c.FieldName).ToArray();
                CxTreeListUtils.SaveLayout(tl, file);
                CxTreeListUtils.RestoreLayout(tl, file);
                Assert.Equal(shown, tl.VisibleColumns.Select(c => c.FieldName));
            }
            finally
            {
                File.Delete(file);
                ProgramPath.Close(window);
            }
        }
    }
}
