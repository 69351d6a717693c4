using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.FeeConfig;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.UnitPriceFormation.Forms;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The unit-price window's commands (综合单价*) on a project made by the new-project window: its unit project
    // chosen, the measures page's unit-price tab selected, a row of the measures table current; the commands run on
    // the window, as its toolbar runs them.
    public class UnitPriceCommandTests
    {
        static string[] Names(FyTable table) => table.FyItems.Select(f => f.MC).ToArray();

        static string[] Shown(综合单价窗体 tab) => tab.OperatingTreeList.Nodes.Cast<TreeListNode>().Select(n => ((FyItem)n.Tag).MC).ToArray();

        // The text a message box showed.
        static string Said(Form box) => string.Join(" ", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(box)));

        static void OnTheWindow(Action<DocumentWorkspace, FyTable, 综合单价窗体> job)
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var table = ws.Document.Catalogs[0].Catalogs[0].FyTables.FyCs();
                job(ws, table, PluginPath.UnitPriceTab(ws, table, 0));
            });
        }

        // 综合单价下移: the focused row goes one place down in the table and in the window, in one undo step.
        [Fact]
        public void MoveDown_TheFocusedRowGoesDownInTheTableAndTheWindow_OneUndoStep()
        {
            OnTheWindow((ws, table, tab) =>
            {
                var template = Names(table);
                int steps = ws.History.UndoStack.Count;
                Assert.True(tab.InvokeAction("综合单价下移"));
                Assert.Equal(Enumerable.Reverse(template), Names(table));
                Assert.Equal(Enumerable.Reverse(template), Shown(tab));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(template, Names(table));
            });
        }

        // The commands that act on the bill item beside the window (its own unit-price table) find none under the
        // measures page: 综合单价删除 asks, then deletes nothing; 综合单价粘帖 on a focused row fails in the command
        // error box; 综合单价.取消独立取费 does nothing; 综合单价.同步, its scope confirmed, says how many items took
        // the table. On the fee-setting page, 综合单价.导出到云平台 exports a sub-work's template only: the new
        // project's unit project has none, so no window (sign-in or export) opens.
        [Fact]
        public void WithNoBillItemBesideTheWindow_ItsItemCommandsChangeNoRow_TheCloudExportOpensNothing()
        {
            OnTheWindow((ws, table, tab) =>
            {
                var rows = table.FyItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                string asked = null;
                Assert.True(Run<Form>(() => tab.InvokeAction("综合单价删除"), f => { asked = Said(f); f.DialogResult = DialogResult.Yes; }));
                Assert.Contains("确认要删除选择的行项目？", asked);
                Assert.False(Run<Form>(() => tab.InvokeAction("综合单价粘帖"), f => { Assert.Equal("处理程序命令异常!", f.Text); f.Close(); }));
                Assert.True(tab.InvokeAction("综合单价.取消独立取费"));
                Assert.Equal(rows, table.FyItems.ToArray());
                Assert.Equal(steps, ws.History.UndoStack.Count);
                Assert.Equal(new[] { "模板同步窗体", "MessageBoxForm" }, Dialogs(() => tab.InvokeAction("综合单价.同步"), f =>
                {
                    if (f.AcceptButton != null) f.AcceptButton.PerformClick();
                    else f.Close();
                }));
                Assert.Equal(rows, table.FyItems.ToArray());

                ProgramPath.Page<FeeConfigForm>(ws);
                Assert.True(Run(ws, "综合单价.导出到云平台"));
            });
        }
    }
}
