using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The remaining workspace screens and commands, opened or run as the program does it.
    public class WorkspaceFormsTests
    {
        // The file holds each item's periods up to the current one: a bill with periods past it keeps its first ones, a
        // quota line with fewer keeps its own and gets an empty one added.
        [Fact]
        public void CurrentPeriodFile_SavesTheCheckedUnitProjectsUnderTheChosenName_OfferingTheProjectsFileType()
        {
            // A progress project: its items carry period data up to the current period.
            var periodNo = AppSetting.CurPeriodNo;
            var doc = DocumentModelTests.NewProject(out var qd, out _, out var hl);
            var dx = doc.Catalogs[0];
            var dropped = dx.NewItem();
            dropped.Name = "Dropped";
            doc.AddElementPeriod(AppSetting.CurPeriodNo);
            while (qd.YG.Periods.Count < 4)
                qd.YG.Periods.NewItem();
            for (int i = 0; i < 4; i++)
                qd.YG.Periods[i].Sb_Sl = i + 1;
            hl.YG.Periods[0].YG_BL_DqSl = 7;
            doc.FileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qd");
            var target = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qd");
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                string[] offered = null;
                try
                {
                    AppSetting.CurPeriodNo = 1;
                    CommandJobTests.RunAll(() => window.InvokeAction("工程.生成当前期进度文件"),
                        f =>
                        {
                            var nodes = All(((CatalogTree)f).tvCatalogs.Nodes).ToList();
                            foreach (var node in nodes)
                                node.Checked = node.Tag != dropped;
                            CommandJobTests.All(f).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                        },
                        f =>
                        {
                            var boxes = CommandJobTests.All(f).OfType<ComboBox>().ToList();
                            offered = boxes.Select(c => c.Text).ToArray();
                            boxes.Single(c => c.Text.StartsWith("P")).Text = target;
                            CommandJobTests.All(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                        });
                    // The file is named for the next period, in the open project's file type.
                    Assert.Contains("P当明期进度" + (AppSetting.CurPeriodNo + 1) + "报表", offered);
                    Assert.Contains(offered, t => t.EndsWith("(*.qd)"));
                    var saved = new Document();
                    Assert.True(saved.ReadFrom(target));
                    Assert.Equal(new[] { "U" }, saved.Catalogs[0].Catalogs.Select(c => c.Name));
                    Assert.Equal(2, dx.Catalogs.Count);
                    XmItem bill = null;
                    HLItem line = null;
                    saved.ForEachXmItems(x => { if (x.BH == qd.BH) bill = x; }, true, true);
                    saved.ForEachHlItems(h => line = h, true, true);
                    Assert.Equal(new double[] { 1, 2 }, bill.YG.Periods.Select(p => p.Sb_Sl));
                    Assert.Equal(new double[] { 7, 0 }, line.YG.Periods.Select(p => p.YG_BL_DqSl));
                }
                finally
                {
                    AppSetting.CurPeriodNo = periodNo;
                    File.Delete(target);
                }
                window.RemoveDocumentWorkspace(ws);
                window.Close();
            }
        }

        static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (var d in All(n.Nodes))
                    yield return d;
            }
        }

        [Fact]
        public void IndicatorAnalysis_PastTheLock_ListsEachCatalogsCostAreaAndCostPerArea()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            dw.JE = 1000;
            dw.Jzmj = 400;
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                // The command is [CheckDog]: the main window lets it run only with the lock present, so it is run as the window runs it then.
                var cmd = ActionUtils.CreateActionByAssembly<AppWorkspaceAction>(typeof(AppWorkspace1).Assembly, "工程.指标分析", 0, new object[0]);
                string[] row = null;
                CommandJobTests.RunAll(() => { cmd.PerformAction(window); return true; }, f =>
                {
                    var grid = CommandJobTests.All(f).OfType<DataGridView>().Single();
                    row = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value).Trim()).ToArray()).Single(r => r[0] == "U");
                    f.Close();
                });
                Assert.Equal(new[] { "U", "1000", "400", "2.5" }, row);
                window.RemoveDocumentWorkspace(ws);
                window.Close();
            }
        }

        [Fact]
        public void YunnanUnitProjectSetup_ANewUnitCancelledAddsNothing()
        {
            AppSetting.Init();
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dx = doc.Catalogs[0];
            var dw = dx.Catalogs[0];
            Dwgc added = null;
            CommandJobTests.RunAll(() => { added = DWGCConfigForm_yn.GetNewDwgc(dx); return true; }, f => f.DialogResult = DialogResult.Cancel);
            Assert.Null(added);
            Assert.Equal(new[] { dw }, dx.Catalogs.ToArray());
        }
    }
}
