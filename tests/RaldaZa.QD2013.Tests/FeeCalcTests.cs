using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Consumption;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.CostSummary.Forms;
using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The fee tables a unit project of a project made by the new-project window takes from the shipped
    // template (Setup/s156602/广西壮族自治区/Templates): the unit-project calculator finds them by their
    // codes and computes them; 造价汇总_重置 gives the cost summary its template's rows back.
    public class FeeCalcTests
    {
        // A cell of a grid typed as a user types it: focused, the editor shown, the text typed, the cell left.
        static string[] Rows(FyTable table)
        {
            var rows = new System.Collections.Generic.List<string>();
            table.FyItems.ForEachFyItems(f => rows.Add(f.MC + ":" + f.HJ));
            return rows.ToArray();
        }

        // The bill and quota picked by 工程量.批量调用 from the shipped libraries; 消耗量.增加 gives the quota the
        // material library's 中砂 (135), its content typed 4, and the bill's quantity is typed 2: the bills
        // total 1080. Recalculated through the workspace's calculator, the measures row takes 5% of it (54),
        // the cost summary gives 1080 / 54 / 0 under 工程造价 1134, which is the unit project's cost, shown on the
        // project's cost-analysis page and, row by row, on the unit project's.
        [Fact]
        public void NewProject_APricedBill_Recalculated_TheCostSummaryGivesTheUnitProjectsCost()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, bills, bill) =>
            {
                var lines = ProgramPath.AddSand(bills, bill.XmItems.Single());
                ProgramPath.Type(lines.tlMaterial, "SL", "4");
                BillScreenTests.Focus(bills, bill);
                ProgramPath.Type(bills.tlItems, "SL", "2");

                ws.Calcer.CalcProject(true);

                Assert.Equal(1080, bill.HJ);
                Assert.Equal(new[] { "总价措施项目:54", "单价措施项目:0" }, Rows(dw.FyTables.FyCs()));
                Assert.Equal(new[] { "工程造价:1134", "分部分项工程费:1080", "措施项目费:54", "其他项目费:0" }, Rows(dw.FyTables.ZjHz()));
                Assert.Equal(new[] { 1134.0, 54, 0 }, new[] { dw.FeiItems.Gczj, dw.FeiItems.Csxmfhj, dw.FeiItems.Qtxmfhj });
                // The unit project's 措施 and 造价汇总 pages show those amounts in their 金额 cells.
                ProgramPath.Choose(ws, dw);
                var grids = new[] { ProgramPath.Page<MeasuresFee.Forms.MeasuresFeeFrm>(ws).OperatingTreeList, ProgramPath.Page<CostSummaryFrm>(ws).OperatingTreeList };
                Assert.Equal(new[] { "总价措施项目:54", "工程造价:1134" }, grids.Select(tl => tl.Nodes[0].GetDisplayText(tl.Columns["MC"]) + ":" + tl.Nodes[0].GetDisplayText(tl.Columns["HJ"])));

                // The project chosen, its 造价分析 page lists the unit project under its section with that cost, its bills' total
                // and its measures fee; the section's row gives what its one unit project gives.
                ProgramPath.Choose(ws, ws.Document);
                var grid = ProgramPath.Page<RaldaZa.QD2013.费用编辑.Forms.造价分析.CostAnalysisFrm>(ws).tlCostAnalysis;
                foreach (var row in new[] { grid.Nodes[0].Nodes[0], grid.Nodes[0] })
                    Assert.Equal(new[] { "1134", "1080", "54" }, new[] { "Je", "Fbfxgcf", "Csxmf" }.Select(f => row.GetDisplayText(grid.Columns[f])));
                Assert.Equal(dw.Name, grid.Nodes[0].Nodes[0].GetDisplayText(grid.Columns["Mc"]));

                // The unit project chosen, its 造价分析单位工程 page shows the shipped items (Setup/Data/<province>/ConfigFileName),
                // the rows of its cost summary, with their fees.
                ProgramPath.Choose(ws, dw);
                var items = ProgramPath.Page<RaldaZa.QD2013.费用编辑.Forms.造价分析.CostAnalysisDwgcFrm>(ws).Controls.OfType<RaldaZa.UIControl.cxTreeList>().Single();
                Assert.Equal(new[] { "分部分项工程费|1080", "措施项目费|54", "其他项目费|0", "工程造价|1134" },
                    items.GetNodeList().Select(n => n.GetDisplayText(items.Columns["Mc"]) + "|" + n.GetDisplayText(items.Columns["Nr"])));
            });
        }

        // On the cost summary page of the new project's unit project, 造价汇总_增加 adds a row after the
        // focused one; 造价汇总_重置 gives back the template's rows.
        [Fact]
        public void CostSummaryReset_AfterAnAddedRow_GivesBackTheTemplatesRows()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                var table = dw.FyTables.ZjHz();
                var template = Rows(table);
                ProgramPath.Choose(ws, dw);
                var page = ProgramPath.Page<CostSummaryFrm>(ws);
                page.OperatingTreeList.FocusedNode = page.OperatingTreeList.Nodes[0];
                Assert.True(CommandJobTests.Run(ws, "造价汇总_增加"));
                Assert.Equal(template.Length + 1, Rows(table).Length);
                Assert.True(CommandJobTests.Run(ws, "造价汇总_重置"));
                Assert.Equal(template, Rows(table));
                Assert.Equal(new[] { "工程造价", "分部分项工程费", "措施项目费", "其他项目费" }, Rows(table).Select(r => r.Split(':')[0]));
            });
        }

        // 造价汇总_重置 gives a row the template still has the control-price and review totals it held (KZJ, SQ),
        // as the step 工程控制价 stores them.
        [Fact]
        public void CostSummaryReset_KeepsARowsControlPriceAndReviewTotals()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                var row = dw.FyTables.ZjHz().FyItems[0];
                row.KZJ.HJ = 1134;
                row.SQ.HJ = 1000;
                ProgramPath.Choose(ws, dw);
                ProgramPath.Page<CostSummaryFrm>(ws);
                Assert.True(CommandJobTests.Run(ws, "造价汇总_重置"));
                row = dw.FyTables.ZjHz().FyItems[0];
                Assert.Equal(new[] { 1134.0, 1000 }, new[] { row.KZJ.HJ, row.SQ.HJ });
            });
        }

        // With the summary's template file gone, 造价汇总_重置 leaves the summary's rows as they were.
        [Fact]
        public void CostSummaryReset_WithItsTemplateFileGone_KeepsTheRows()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                var table = dw.FyTables.ZjHz();
                var rows = Rows(table);
                var template = RaldaZa.QD2013.TemplateCenter.TemplateManager.GetTemplateByType(table.GUID);
                var path = template.Path;
                ProgramPath.Choose(ws, dw);
                ProgramPath.Page<CostSummaryFrm>(ws);
                try
                {
                    template.Path = path + ".gone";
                    Assert.True(CommandJobTests.Run(ws, "造价汇总_重置"));
                }
                finally
                {
                    template.Path = path;
                }
                Assert.Equal(rows, Rows(table));
            });
        }

        // With no row focused, 造价汇总_增加 adds its row at the table's top level.
        [Fact]
        public void CostSummaryAdd_WithNoRowFocused_AddsATopLevelRow()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                var table = dw.FyTables.ZjHz();
                int rows = table.FyItems.Count;
                ProgramPath.Choose(ws, dw);
                ProgramPath.Page<CostSummaryFrm>(ws).OperatingTreeList.FocusedNode = null;
                Assert.True(CommandJobTests.Run(ws, "造价汇总_增加"));
                Assert.Equal(rows + 1, table.FyItems.Count);
            });
        }
    }
}
