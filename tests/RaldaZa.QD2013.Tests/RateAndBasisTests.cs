using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.FeeConfig;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013.ValuationBasis;
using RaldaZa.QD2013.WorkSpace.价格指数;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The fee-setting page's unit-price table, the price-index commands, the review edit command and the
    // valuation page's dated file adjustments, on a project made by 工程.新建工程, its unit project chosen.
    public class RateAndBasisTests
    {
        static void OnUnitProject(Action<AppWorkspace1, DocumentWorkspace, Dwgc> job)
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                job(window, ws, dw);
            });
        }

        static void Click(Form f, string text) => CommandJobTests.All(f).OfType<Button>().Single(b => b.Text == text).PerformClick();

        // The unit project takes its unit-price table (code QDJF0081) from the shipped template: the fee-setting page lists
        // its rows under the rate table; 取费设置.统一综合单价 lists them, all ticked, the user gives them the rate 3 and
        // confirms: the rows take it, shown on the page, in one undo step.
        [Fact]
        public void FeeSettingPage_ListsTheUnitPriceTable_UnifyUnitPriceGivesItsRowsTheRate_OneUndoStep()
        {
            OnUnitProject((window, ws, dw) =>
            {
                var rows = dw.FyTables.Zhdj().FyItems;
                var tl = ProgramPath.Page<FeeConfigForm>(ws).OperatingTreeListForZhdj;
                string[] Shown(string field) => tl.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.GetDisplayText(tl.Columns[field])).ToArray();
                Assert.Equal("QDJF0081", dw.FyTables.Zhdj().Code);
                Assert.Equal(new[] { "管理费", "利润" }, Shown("MC"));
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<UnifyFyFrm>(ws, "取费设置.统一综合单价", f =>
                {
                    Assert.Equal(rows, CommandJobTests.All(f).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Tag));
                    CommandJobTests.All(f).OfType<NumericUpDown>().Single().Value = 3;
                    Click(f, "应用到勾选项");
                    Click(f, "确定");
                }));
                Assert.Equal(new[] { 3.0, 3.0 }, rows.Select(r => r.FL));
                Assert.Equal(new[] { "3", "3" }, Shown("FL"));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { 0.0, 0.0 }, rows.Select(r => r.FL));
            });
        }

        // A unit project gets a price-index table only in the province the template loader names for it, not the shipped
        // one: 工作区.调整价格指数 opens its window on the unit project's table with no row, and OK records nothing; 工程.价格指数
        // on the main window opens the same window.
        [Fact]
        public void PriceIndex_OpensTheUnitProjectsTableWithNoRow_OkRecordsNothing()
        {
            OnUnitProject((window, ws, dw) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<PriceIndexForm>(ws, "工作区.调整价格指数", f =>
                {
                    Assert.Empty(CommandJobTests.All(f).OfType<DataGridView>().Single().Rows);
                    f.AcceptButton.PerformClick();
                }));
                Assert.Equal(steps, ws.History.UndoStack.Count);
                Assert.True(CommandJobTests.Run<PriceIndexForm>(() => window.InvokeAction("工程.价格指数"), f => f.Close()));
            });
        }

        // 工作区.修改送审 edits the submitted (送审) document of a review in a window of its own; a project the program makes has
        // none (no review mode is reached), so it stops in the command error box and records nothing.
        [Fact]
        public void ModifySubmitted_WithNoSubmittedDocument_StopsInTheErrorBox()
        {
            OnUnitProject((window, ws, dw) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.False(CommandJobTests.Run<Form>(ws, "工作区.修改送审", f => { Assert.Equal("处理程序命令异常!", f.Text); f.Close(); }));
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // The valuation page lists the province's shipped file adjustment 人工费调整 (a "fyts" one dated 2026-01-01). Its menu
        // caption names the current date (执行当前时间…使用的文件); 计价依据.根据创建时间执行文件调整 and 根据编制时间执行文件调整 read a
        // date from captions of their own form, which the page never shows, so they execute nothing and record nothing;
        // 计价依据.根据当前时间执行文件调整 executes it: the unit project gains its property 人工费调整系数 (1), the project's
        // 计价依据 records it and the page ticks it, in one undo step.
        [Fact]
        public void FileAdjust_ByCreationOrCompileDateExecuteNothing_ByCurrentDateRunsTheShippedAdjustment()
        {
            OnUnitProject((window, ws, dw) =>
            {
                var page = ProgramPath.Page<ValuationBasisForm>(ws);
                var listed = CommandJobTests.All(page).OfType<ListView>().Single().Items;
                Assert.Equal("人工费调整", listed.Cast<ListViewItem>().Single().Text);
                Assert.Equal("执行当前时间" + DateTime.Today.ToString("yyyy-MM-dd") + "使用的文件", page.mi根据当前时间.Text);
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run(ws, "计价依据.根据创建时间执行文件调整"));
                Assert.True(CommandJobTests.Run(ws, "计价依据.根据编制时间执行文件调整"));
                Assert.Empty(ws.Document.Jjyj.WjtzXms);
                Assert.Equal(steps, ws.History.UndoStack.Count);
                Assert.True(CommandJobTests.Run(ws, "计价依据.根据当前时间执行文件调整"));
                Assert.Equal("1", dw.PropItems.Single(p => p.Name == "人工费调整系数").Value);
                Assert.Equal(new[] { "人工费调整" }, ws.Document.Jjyj.WjtzXms);
                Assert.True(listed.Cast<ListViewItem>().Single().Checked);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
            });
        }
    }
}
