using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Report.FastReport1;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.工程量.Forms;
using RaldaZa.UIControl;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;
using static RaldaZa.QD2013.Tests.NewProjectGuideTests;

namespace RaldaZa.QD2013.Tests
{
    // The catalog commands (目录.*) and the project commands (工程.*, 打开工程, 报表.批量打印, 重庆定额说明_*) run by
    // name on a project made by the new-project window, as the program runs them.
    public class CatalogAndProjectCommandTests
    {
        // 目录.增加单位工程 on the focused unit project, its dialog answered with the name.
        static void AddUnit(DocumentWorkspace ws, string name)
        {
            Assert.True(NewProjectGuideTests.Dialogs(() => ws.InvokeAction("目录.增加单位工程"), f =>
            {
                Find<TextBox>(f, "txtBdgc").Text = name;
                Find<Button>(f, "btnChange").PerformClick();
            }));
        }

        // A message box answered 是 (Yes); its text goes to seen.
        static Action<Form> Yes(Action<string> seen)
        {
            return f =>
            {
                seen(OpenProjectTests.MessageText(f));
                All(f).OfType<Button>().Single(b => b.Text == "Yes").PerformClick();
            };
        }

        // Runs a job in an empty folder of its own, so that the file dialogs list nothing else.
        static void InFolder(Action<string> job)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(folder).FullName;
            try { job(folder); }
            finally
            {
                Environment.CurrentDirectory = current;
                Directory.Delete(folder, true);
            }
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (var c in Nodes(n.Nodes)) yield return c;
            }
        }

        // The bill page of the new project's unit project with the bill and quota that 工程量.批量调用 picks.
        static BillQuantityForm PricedBill(DocumentWorkspace ws, out XmItem bill)
        {
            var dw = ws.Document.Catalogs[0].Catalogs[0];
            ProgramPath.Choose(ws, dw);
            var page = ProgramPath.Page<BillQuantityForm>(ws);
            Assert.True(Run<NewBillRationNavigationFrm>(ws, "工程量.批量调用", NavigationTests.PickTheFirstQuota));
            bill = dw.XmItems.Single();
            return page;
        }

        // Standard pricing (工程量.标准组价) of the unit project, its quotas carried: the merged bill under the temporary
        // catalog.
        static XmItem MergedBill(DocumentWorkspace ws, out XmItem bill, out BillQuantityForm page)
        {
            page = PricedBill(ws, out bill);
            var dw = (Dwgc)ws.ActiveCatalog;
            Assert.True(Run<BzzjFrm>(ws, "工程量.标准组价", f =>
            {
                var node = f.tlMain.FindNode(n => (n.Tag as BzzjItem)?.GcCatalog == dw);
                node.SetValue(ENode.IsCarryDe, true);
                f.tlMain.FocusedNode = node;
                Find<Button>(f, "btnOption1").PerformClick();
                Find<Button>(f, "btnOk").PerformClick();
            }));
            return dw.Catalogs.Single(c => c.IsTemporaryCatalog).XmItems.Single();
        }

        // The merged bill of standard pricing loses its quota through 工程量.删除 on the bill page.
        static void MergedBillWithoutItsQuota(DocumentWorkspace ws, out XmItem bill)
        {
            var merged = MergedBill(ws, out bill, out var page);
            Assert.False(ws.CatalogView.Visible);
            Assert.Equal(bill.XmItems.Select(q => q.BH), merged.XmItems.Select(q => q.BH));
            BillScreenTests.Focus(page, merged.XmItems.Single());
            Assert.True(Run<Form>(ws, "工程量.删除", f => f.DialogResult = DialogResult.Yes));
            Assert.Empty(merged.XmItems);
        }

        [Fact]
        public void CatalogMoveDown_PutsTheUnitProjectAfterItsNextSibling_TheLastStaysPut_OneUndoStep()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dx = ws.Document.Catalogs[0];
                var first = dx.Catalogs[0];
                ws.GoTofocus(first);
                AddUnit(ws, "U2");
                var second = dx.Catalogs[1];
                ws.GoTofocus(first);
                int steps = ws.History.UndoStack.Count;

                Assert.True(Run(ws, "目录.下移"));
                Assert.Equal(new[] { second, first }, dx.Catalogs.ToArray());
                var tree = ws.CatalogView.TreeView;
                Assert.Equal(new[] { "U2", first.Name }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Same(first, tree.SelectedNode.Tag);

                // The last entry stays put and records nothing.
                Assert.True(Run(ws, "目录.下移"));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { first, second }, dx.Catalogs.ToArray());
            });
        }

        [Fact]
        public void CatalogCopy_PutsACopyOfTheChosenUnitProjectWithItsFeeTablesOnTheClipboard_RecordsNothing()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ws.GoTofocus(dw);
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run(ws, "目录.复制"));
                var copy = ClipboardUtils.ReadFromClipboard<Dwgc>();
                Assert.NotSame(dw, copy);
                Assert.Equal(dw.Name, copy.Name);
                Assert.Equal(dw.FyTables.Select(t => t.FyId), copy.FyTables.Select(t => t.FyId));
                Assert.Same(dw, ws.Document.Catalogs[0].Catalogs.Single());
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // From a closed tree (the project node, level 0; the single project, 1; its unit projects, 2): each command opens
        // the levels its name gives; 收缩一级分项 opens the levels above the first-level sections (3), which a new project
        // has none of.
        [Fact]
        public void CatalogExpandCommands_OpenTheTreeDownToTheirLevel()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                ws.GoTofocus(ws.Document.Catalogs[0].Catalogs[0]);
                AddUnit(ws, "U2");
                var tree = ws.CatalogView.TreeView;
                int[] Open(string cmd)
                {
                    tree.CollapseAll();
                    Assert.True(Run(ws, cmd));
                    return Nodes(tree.Nodes).Where(n => n.IsExpanded).Select(n => n.Level).ToArray();
                }
                Assert.Equal(new[] { 0, 1 }, Open("目录.展开单项工程"));
                Assert.Equal(new[] { 0, 1, 2, 2 }, Open("目录.展开单位工程"));
                Assert.Equal(new[] { 0, 1, 2, 2 }, Open("目录.展开二级分项"));
                Assert.Equal(new[] { 0, 1, 2, 2 }, Open("目录.收缩一级分项"));
            });
        }

        // The export window shows the catalog with the chosen unit project ticked; 确定 asks for a folder and writes the
        // unit project, as a project of its own, under its catalog's folders.
        [Fact]
        public void ExportUnitProject_WritesTheTickedUnitProjectAsAProjectOfItsOwnUnderItsCatalogsFolders()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ws.GoTofocus(dw);
                AddUnit(ws, "U2");
                ProgramPath.Choose(ws, dw);
                string[] ticked = null;
                InFolder(folder =>
                {
                    Assert.True(RunAll(() => ws.InvokeAction("目录.导出单位工程"),
                        f =>
                        {
                            ticked = Nodes(All(f).OfType<TreeView>().Single().Nodes).Where(n => n.Checked).Select(n => n.Text).ToArray();
                            f.BeginInvoke(() => Find<Button>(f, "btnOK").PerformClick());
                        },
                        f =>
                        {
                            // Mono's folder browser: the folder chosen, then OK.
                            ((FolderBrowserDialog)f.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).SelectedPath = folder;
                            All(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        }));
                    Assert.Equal(new[] { dw.Name }, ticked);
                    var written = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
                    Assert.Equal(new[] { Path.Combine(folder, "P1", "单项工程", dw.Name, dw.Name + ".qdpro") }, written);
                    var doc = new Document();
                    Assert.True(doc.ReadFrom(written[0]));
                    Assert.Equal(new[] { dw.Name }, doc.Catalogs.Single().Catalogs.Select(c => c.Name));
                });
            });
        }

        // In standard pricing, 工程.标准组价保存修改 gives each bill of the merged bill's group the merged bill's quotas (here
        // none), in one undo step.
        [Fact]
        public void StandardPricingSaveChanges_GivesTheGroupsBillsTheMergedBillsQuotas_OneUndoStep()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                MergedBillWithoutItsQuota(ws, out var bill);
                var quota = bill.XmItems.Single();
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<Form>(() => window.InvokeAction("工程.标准组价保存修改"), null));
                Assert.Empty(bill.XmItems);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { quota }, bill.XmItems.ToArray());
            });
        }

        // 工程.标准组价保存修改 gives the bill the merged bill's quota with the bill's quantity over the coefficient in the
        // quota's unit: the library's first quota is counted in 100m2, so a bill of 500 m2 takes 5 of it.
        [Fact]
        public void StandardPricingSaveChanges_TheCopiedQuotaTakesTheBillsQuantityOverItsUnitsCoefficient()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                MergedBill(ws, out var bill, out _);
                bill.SL = 500;
                Assert.True(Run<Form>(() => window.InvokeAction("工程.标准组价保存修改"), null));
                var quota = bill.XmItems.Single();
                Assert.Equal("100m2", quota.DW);
                Assert.Equal(5, quota.SL);
            });
        }

        // 工程.保存修改 asks first, saves the merged bill's quotas to the bills, then leaves standard pricing: the temporary
        // catalog goes and the catalog tree shows again. 工程.离开 asks first and leaves standard pricing without saving.
        [Fact]
        public void StandardPricingSaveAndLeave_AskFirst_SaveCarriesTheQuotasToTheBills_LeaveDropsThem_BothEndTheMode()
        {
            foreach (var (cmd, question, quotas) in new[] { ("工程.保存修改", "是否确认保存当前修改？", 0), ("工程.离开", "s389078", 1) })
                ProgramPath.NewProject("J", (window, ws) =>
                {
                    MergedBillWithoutItsQuota(ws, out var bill);
                    var dw = bill.ReversalParent<Dwgc>(false);
                    string asked = null;
                    Assert.True(RunAll(() => window.InvokeAction(cmd), Yes(t => asked = t)));
                    Assert.Contains(question, asked);
                    Assert.Equal(quotas, bill.XmItems.Count);
                    Assert.Empty(dw.Catalogs);
                    Assert.True(ws.CatalogView.Visible);
                });
        }

        // 工程.只读 makes the open project read-only, and run again writable; it records nothing.
        [Fact]
        public void ReadOnly_TogglesTheProjectsReadOnlyState_RecordsNothing()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<Form>(() => window.InvokeAction("工程.只读"), null));
                Assert.True(ws.Document.IsReadOnly);
                Assert.True(Run<Form>(() => window.InvokeAction("工程.只读"), null));
                Assert.False(ws.Document.IsReadOnly);
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // The commands that check the lock's main id first stop there, the lock stand-in refusing: no dialog opens.
        [Fact]
        public void LockCheckedExports_StopAtTheRefusingLock_OpenNothing()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                foreach (var cmd in new[] { "工程.审定转预算文件", "工程.送审转预算文件", "工程.招标控制价(公布用)", "工程.预算造价(评标用)", "工程.重庆控制价(新点修改版)" })
                    Assert.True(Run<Form>(() => window.InvokeAction(cmd), null), cmd);
            });
        }

        // 工程.重庆全国导则 and 工程.重庆控制价(万州新点修改版) write the national guideline file, as 工程.重庆投标 does: the
        // project's name and its bill with its code and quantity.
        [Fact]
        public void ChongqingGuidelineAndWanzhouCeilingPrice_WriteTheProjectAndItsBillInTheGuidelineFile()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                PricedBill(ws, out var bill);
                string name = StringStore.Table.Get(4466), code = StringStore.Table.Get(188588), quantity = StringStore.Table.Get(268096);
                foreach (var cmd in new[] { "工程.重庆全国导则", "工程.重庆控制价(万州新点修改版)" })
                    InFolder(folder =>
                    {
                        string file = Path.Combine(folder, "out.txt");
                        Assert.True(Run(() => window.InvokeAction(cmd), BidImportTests.Answer(file, "Save")));
                        var xml = XDocument.Load(file);
                        Assert.Equal("P1", (string)xml.Root.Attribute(name));
                        var items = xml.Root.Descendants().Where(e => e.Attribute(code) != null && e.Attribute(quantity) != null);
                        Assert.Equal(new[] { (bill.BH, bill.SL) }, items.Select(e => ((string)e.Attribute(code), (double)e.Attribute(quantity))).ToArray());
                    });
            });
        }

        // 工程.新建验工工程 closes the open project (saving it), then its window, given the project's file and a name,
        // writes the progress (验工) project beside it and opens it: the project's catalog with the five progress
        // sections and its first period. 工程.添加分期 on it adds the next period, which becomes current: the progress
        // page (形象进度) shows it; the dialog's date pickers, moved, leave the first period's dates as they were.
        [Fact]
        public void NewProgressProject_FromTheProjectsFile_AddPeriod_AddsTheNextPeriodAndMakesItCurrent()
        {
            var docType = AppSetting.CurDocType;
            var periodNo = AppSetting.CurPeriodNo;
            var periodCount = AppSetting.CurPeriodCount;
            try
            {
                ProgramPath.NewProject("J", (window, ws) =>
                {
                    string file = ws.Document.FileName;
                    Assert.True(RunAll(() => window.InvokeAction("工程.新建验工工程"),
                        f => All(f).OfType<Button>().Single(b => b.Text == "s389150").PerformClick(),
                        f =>
                        {
                            Find<TextBox>(f, "PGFilePathTextBox").Text = file;
                            Find<TextBox>(f, "DocumentName").Text = "YG";
                            Find<Button>(f, "SaveButton").PerformClick();
                        }));
                    Assert.True(ws.IsDisposed);
                    var yg = (DocumentWorkspace)window.ActiveDocumentWorkspace;
                    var doc = yg.Document;
                    Assert.Equal(DocumentType.dtYanGong, doc.DocumentType);
                    Assert.Equal(Path.Combine(Path.GetDirectoryName(file), "YG.ygqd"), doc.FileName);
                    Assert.True(File.Exists(doc.FileName));
                    Assert.Equal(new[] { "单项工程", "验工分部1", "验工分部2", "验工分部3", "验工分部4", "验工分部5" }, doc.Catalogs.Select(c => c.Name));
                    Assert.Equal(new[] { "第1计价期" }, doc.PeriosdTable.Select(p => p.PeriosdName));

                    var first = doc.PeriosdTable[0];
                    var dates = new[] { first.StartTime, first.EndTime };
                    Assert.True(Run<AddPeriosdFrm>(() => window.InvokeAction("工程.添加分期"), f =>
                    {
                        foreach (var name in new[] { "dtpEndPeriosd", "dtpStartPeriosd" })
                            Find<DateTimePicker>(f, name).Value = Find<DateTimePicker>(f, name).Value.AddDays(1);
                        Find<Button>(f, "btnSure").PerformClick();
                    }));
                    Assert.Equal(dates, new[] { first.StartTime, first.EndTime });
                    Assert.Equal(new[] { "第1计价期", "第2期次" }, doc.PeriosdTable.Select(p => p.PeriosdName));
                    Assert.Equal(1, doc.CurrentPeriosdIdx);
                    Assert.Equal(1, AppSetting.CurPeriodNo);
                    var progress = All(yg).OfType<RaldaZa.QD2013.工程概况.形象进度.XxjdFrm>().Single();
                    Assert.Equal("内部添加2期", ((RaldaZa.QD2013.Model.验工.目录.YgXxjd)All(progress).OfType<cxTreeList>().Single().Nodes[0].Tag).XMMC);
                });
            }
            finally
            {
                AppSetting.CurDocType = docType;
                AppSetting.CurPeriodNo = periodNo;
                AppSetting.CurPeriodCount = periodCount;
            }
        }

        // 工程.表格设置 with the bill page's grid focused opens the column designer on the grid's layout; cancelled, the
        // grid keeps its columns.
        [Fact]
        public void TableSettings_OnTheFocusedBillGrid_OpensTheColumnDesignerOnItsLayout_CancelKeepsTheColumns()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                ProgramPath.Choose(ws, ws.Document.Catalogs[0].Catalogs[0]);
                var grid = ProgramPath.Page<BillQuantityForm>(ws).tlItems;
                var columns = grid.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Select(c => c.FieldName).ToArray();
                grid.Focus();
                Application.DoEvents();
                string layout = null;
                Assert.True(Run<LayoutDesignerForm>(() => window.InvokeAction("工程.表格设置"), f =>
                {
                    layout = f.Text;
                    f.DialogResult = DialogResult.Cancel;
                }));
                Assert.Equal("s243948", layout);
                Assert.Equal(columns, grid.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Select(c => c.FieldName));
            });
        }

        // 打开工程 (the twin of 工程.打开工程): the project closed (saved), its file chosen in the dialog opens again.
        [Fact]
        public void OpenProject_TheClosedProjectsFileChosen_OpensItAgain()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                string file = ws.Document.FileName;
                Assert.True(Run<Form>(() => window.InvokeAction("工程.关闭"), f => f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text != "取消").PerformClick()));
                Assert.Null(window.ActiveDocumentWorkspace);
                InFolder(_ => Assert.True(Run(() => window.InvokeAction("打开工程"), BidImportTests.Answer(file, "Open"))));
                var doc = window.ActiveDocumentWorkspace.Document;
                Assert.Equal(file, doc.FileName);
                Assert.Equal(new[] { "单位工程" }, doc.Catalogs.Single().Catalogs.Select(c => c.Name));
            });
        }

        // 报表.批量打印 on the report page (opened as after a study-edition login, in the program's folder): the study
        // edition may export but not print: its message box, no batch window. (Out of it, the lock stand-in refuses.)
        [Fact]
        public void BatchPrint_InTheStudyEdition_IsRefusedWithItsMessage_NoBatchWindow()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                string cwd = Environment.CurrentDirectory;
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                UserInfo.IsLogin = true;
                UserInfo.IsStudyVersion = true;
                string said = null;
                try
                {
                    ProgramPath.Choose(ws, ws.Document.Catalogs[0].Catalogs[0]);
                    ProgramPath.Page<ReportViewForm>(ws);
                    Assert.True(Run<Form>(ws, "报表.批量打印", f => { said = f.Text + ":" + OpenProjectTests.MessageText(f); f.Close(); }));
                }
                finally
                {
                    UserInfo.IsLogin = false;
                    UserInfo.IsStudyVersion = false;
                    Environment.CurrentDirectory = cwd;
                }
                Assert.Contains("[139552]:", said);
                Assert.Contains("[517264]", said);
            });
        }

        // The 23 Chongqing quota-book notes open a document of the HELP folder through the help viewer, both of which
        // the program does not ship; before that, each shortens the document's path with kernel32's GetShortPathName,
        // which Mono has not: the main window shows the command error box and names the command.
        [Fact]
        public void ChongqingQuotaNotes_StopAtTheWindowsShortPathCall_InTheCommandErrorBox()
        {
            var commands = typeof(AppWorkspace1).Assembly.GetTypes()
                .SelectMany(t => t.GetCustomAttributes(typeof(CmdAttribute), false).Cast<CmdAttribute>().Select(a => (a.Name, t.FullName)))
                .Where(c => c.Name.StartsWith("重庆定额说明_")).ToList();
            Assert.Equal(23, commands.Count);
            using (var window = new AppWorkspace1())
            {
                window.Show();
                foreach (var (name, type) in commands)
                {
                    string error = null, action = null;
                    Assert.True(RunAll(() => window.InvokeAction(name),
                        f => { error = f.Text + ":" + OpenProjectTests.MessageText(f); f.Close(); },
                        f => { action = OpenProjectTests.MessageText(f); f.Close(); }));
                    Assert.Contains("处理程序命令异常!:GetShortPathName", error);
                    Assert.Contains(type, action);
                }
                window.Close();
                Application.Idle -= window.DoIdle;
            }
        }
    }
}
