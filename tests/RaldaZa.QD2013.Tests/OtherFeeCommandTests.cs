using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.费用编辑.Forms.其他费;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The commands of the other-fee page's tabs (其他费用) on a project made by 工程.新建工程, its unit project chosen,
    // the tab selected and its first row focused.
    public class OtherFeeCommandTests
    {
        static void OnTab(Type tab, Action<DocumentWorkspace, Dwgc, TreeList> job)
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                var view = PluginPath.Tab(ProgramPath.Page<其他费用.其他费用窗体>(ws), tab);
                var tree = (TreeList)tab.GetProperty("OperatingTreeList").GetValue(view);
                tree.FocusedNode = tree.Nodes[0];
                job(ws, dw, tree);
            });
        }

        static IEnumerable<TreeListNode> Nodes(TreeListNodes nodes) =>
            nodes.Cast<TreeListNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        // 暂列金明细.增加默认费用 and 总承包服务费增加默认费用 open the default-fee dialog on their table of the province's
        // QTXMXXMB.xml; the fee it lists, ticked, is added to the tab's table for the unit project (the range the
        // data gives) when OK is pressed, and shown on the tab; one undo step takes it away.
        [Theory]
        [InlineData(typeof(暂列金额明细表.暂列金额明细表窗体), "暂列金明细.增加默认费用", FyTableType.FyZlj, "设计变更")]
        [InlineData(typeof(总承包服务费.总承包服务费窗体), "总承包服务费增加默认费用", FyTableType.FyZcbfwf, "总承包管理")]
        public void AddDefaultFee_AddsTheTickedFeeToTheTabsTable_OneUndoStep(Type tab, string command, FyTableType kind, string fee)
        {
            OnTab(tab, (ws, dw, tree) =>
            {
                var table = dw.FyTables.Get(kind);
                int steps = ws.History.UndoStack.Count;
                Assert.True(CommandJobTests.Run<AddDefaultFeeFrm>(ws, command, f =>
                {
                    var list = CommandJobTests.All(f).OfType<CheckedListBox>().Single();
                    Assert.Equal(new[] { fee }, list.CheckedItems.Cast<object>().Select(i => i.ToString()));
                    ((Button)f.AcceptButton).PerformClick();
                }));
                var added = table.FyItems.FindFyItemByMc(fee);
                Assert.NotNull(added);
                Assert.Contains(Nodes(tree.Nodes), n => n.Tag == added);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Null(table.FyItems.FindFyItemByMc(fee));
            });
        }

        // 其他费.增加默认费用 (the other-items tab, on the 暂列金额 row) and 签证及索赔.增加默认费用 add fees to sub-projects
        // (Fxgc), which a project made by the new-project window (summed by unit project) has none of: each is
        // refused with the program's error box (the other-fee one with its own message) and adds nothing.
        [Fact]
        public void AddDefaultFee_WithNoSubProject_IsRefused()
        {
            foreach (var (tab, command, message) in new[] {
                (typeof(其他项目.其他项目窗体), "其他费.增加默认费用", "s523158"),
                (typeof(签证及索赔计价表.签证及索赔计价表窗体), "签证及索赔.增加默认费用", null) })
            {
                OnTab(tab, (ws, dw, tree) =>
                {
                    string caption = null, said = null;
                    int steps = ws.History.UndoStack.Count;
                    int rows = dw.FyTables.Qtf().FyItems.Count + dw.FyTables.Spxcqz().FyItems.Count;
                    Assert.False(CommandJobTests.Run<Form>(ws, command, f => { caption = f.Text; said = OpenProjectTests.MessageText(f); f.Close(); }));
                    Assert.Equal("处理程序命令异常!", caption);
                    if (message != null) Assert.Contains(message, said);
                    Assert.Equal(rows, dw.FyTables.Qtf().FyItems.Count + dw.FyTables.Spxcqz().FyItems.Count);
                    Assert.Equal(steps, ws.History.UndoStack.Count);
                });
            }
        }

        // 其他费.统一其他费 opens the unify dialog (UnifyFyFrm) for the fee 其他费: it lists the project's other-fee rows.
        [Fact]
        public void UnifyOtherFee_TheDialogListsTheOtherFeeRows()
        {
            OnTab(typeof(其他项目.其他项目窗体), (ws, dw, tree) =>
            {
                Assert.True(CommandJobTests.Run<QdViewShare.Common.UnifyFyFrm>(ws, "其他费.统一其他费", f =>
                {
                    Assert.Equal("其他费", f.Text);
                    var rows = CommandJobTests.All(f).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>();
                    Assert.Equal(new[] { "暂列金额", "计日工" }, rows.Select(r => r.Cells[3].Value));
                    f.Close();
                }));
            });
        }

        // 签证及索赔.保存为模板 writes the tab's table to the .qch file chosen in its save dialog (the row 现场签证 in it) and
        // says so; 签证及索赔.载入模板 reads the file chosen in its open dialog back into the table: its rows are the
        // file's, shown on the tab.
        [Fact]
        public void ClaimsTemplate_SavedThenLoaded_TheTableTakesTheFilesRows()
        {
            OnTab(typeof(签证及索赔计价表.签证及索赔计价表窗体), (ws, dw, tree) =>
            {
                var table = dw.FyTables.Spxcqz();
                var before = table.FyItems.Single();
                string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qch"), said = null;
                try
                {
                    Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("签证及索赔.保存为模板"), BidImportTests.Answer(file, "Save"), f => { said = OpenProjectTests.MessageText(f); f.Close(); }));
                    Assert.Contains("模板保存成功", said);
                    Assert.Contains("现场签证", File.ReadAllText(file));

                    Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("签证及索赔.载入模板"), BidImportTests.Answer(file, "Open"), f => { said = OpenProjectTests.MessageText(f); f.Close(); }));
                    Assert.Contains("模板载入成功", said);
                    var read = table.FyItems.Single();
                    Assert.NotSame(before, read);
                    Assert.Equal(("1", "现场签证"), (read.BH, read.MC));
                    Assert.Same(read, tree.Nodes.Cast<TreeListNode>().Single().Tag);
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        // 签证及索赔.保存为模板 on a name typed without extension (claims, in a folder of its own) saves a template that
        // 签证及索赔.载入模板 offers: its open dialog, turned to that folder, lists the file.
        [Fact]
        public void ClaimsTemplate_SavedUnderABareName_TheLoadDialogListsIt()
        {
            OnTab(typeof(签证及索赔计价表.签证及索赔计价表窗体), (ws, dw, tree) =>
            {
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                string[] listed = null;
                try
                {
                    Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("签证及索赔.保存为模板"), BidImportTests.Answer(Path.Combine(folder, "claims"), "Save"), f => f.Close()));
                    Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("签证及索赔.载入模板"), f =>
                    {
                        bool turned = false;
                        var wait = new Timer { Interval = 1000 };
                        wait.Tick += (s, e) =>
                        {
                            var all = CommandJobTests.All(f).ToList();
                            if (!turned)
                            {
                                turned = true;
                                all.Last(c => c.GetType() == typeof(ComboBox)).Text = folder;
                                all.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                                return;
                            }
                            wait.Dispose();
                            listed = all.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                            f.Close();
                        };
                        wait.Start();
                    }));
                    Assert.Equal(new[] { "claims.qch" }, listed);
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            });
        }
    }
}
