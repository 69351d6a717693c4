using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Report.FastReport1;
using RaldaZa.UIControl;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The report page of a document and its 报表.* commands, as the program shows them after a
    // (study-edition) login: the report page the program makes, on the unit project chosen in the
    // catalog, shows the unit project's reports from the report set that ships beside the program.
    public class ReportTests
    {
        const string BillReport = "分部分项工程量清单";

        // A document whose unit project has two bill items (and a quota line under the first).
        static Document Project(out Dwgc unit)
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            unit = doc.Catalogs[0].Catalogs[0];
            qd.MC = "Earthwork";
            qd.DW = "m3";
            var wall = unit.XmItems.NewItem();
            wall.XmType = XmElementType.Qdx;
            wall.BH = "010401001001";
            wall.MC = "Brick wall";
            wall.SL = 25.5;
            return doc;
        }

        // Logs in as the program does after a successful sign-in (study edition, which may output
        // reports), opens the document, runs the job on its report page, then signs out again.
        static void OnReportPage(Document doc, Dwgc unit, Action<DocumentWorkspace, ReportViewForm> job)
        {
            AppStart.Init(_ => { });
            InStudyEdition(() =>
            {
                using (var page = new ShownPage<ReportViewForm>(doc, unit))
                    job(page.Ws, page.View);
            });
        }

        // The job runs as after a study-edition sign-in, in the program's folder.
        static void InStudyEdition(Action job)
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            UserInfo.IsLogin = true;
            UserInfo.IsStudyVersion = true;
            try
            {
                job();
            }
            finally
            {
                UserInfo.IsLogin = false;
                UserInfo.IsStudyVersion = false;
                Environment.CurrentDirectory = cwd;
            }
        }

        static string[] ReportList(ReportViewForm view)
        {
            var tree = All(view).OfType<TreeView>().Single();
            var list = new List<string>();
            void Walk(TreeNodeCollection nodes, string path)
            {
                foreach (TreeNode n in nodes)
                {
                    list.Add(path + n.Text);
                    Walk(n.Nodes, path + n.Text + "/");
                }
            }
            Walk(tree.Nodes, "");
            return list.ToArray();
        }

        // The rows the preview shows, once the report page has built them on its data task.
        static string[] PreviewRows(ReportViewForm view)
        {
            var grid = Wait(() => All(view).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0));
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(r => $"{r.Cells["BH"].Value}|{r.Cells["MC"].Value}|{r.Cells["SL"].Value}").ToArray();
        }

        static T Wait<T>(Func<T> found) where T : class
        {
            var watch = Stopwatch.StartNew();
            T result;
            while ((result = found()) == null && watch.ElapsedMilliseconds < 20000)
                Application.DoEvents();
            Assert.NotNull(result);
            return result;
        }

        // Ticks the named reports under each of the unit projects in the batch-output window and outputs.
        static void OutputReportsOf(MultiOutFrm frm, string[] reports, params Dwgc[] units)
        {
            var tree = All(frm).OfType<cxTreeListPlus>().Single();
            void Tick(TreeListNodes nodes)
            {
                foreach (TreeListNode n in nodes)
                {
                    if (units.Contains(n.Tag))
                        foreach (var r in n.Nodes.Cast<TreeListNode>().Where(r => reports.Contains((r.Tag as ReportItem)?.Name)))
                            r.Checked = true;
                    Tick(n.Nodes);
                }
            }
            Tick(tree.Nodes);
            All(frm).OfType<Button>().Single(b => b.Text == "导  出").PerformClick();
        }

        static string[] SheetRows(ISheet sheet, string amount = "SL")
        {
            var head = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
            string Cell(IRow row, string column) => row.GetCell(head.IndexOf(column)).ToString();
            return Enumerable.Range(1, sheet.LastRowNum).Select(i => sheet.GetRow(i))
                .Select(r => $"{Cell(r, "BH")}|{Cell(r, "MC")}|{Cell(r, amount)}").ToArray();
        }

        [Fact]
        public void ReportPage_ListsTheReportSet_PreviewOfTheBillReportShowsTheUnitsBillItems()
        {
            var doc = Project(out var unit);
            OnReportPage(doc, unit, (ws, view) =>
            {
                Assert.Same(view, ws.ActiveExpansionView);
                Assert.Equal(new[] { "报表", "报表/单位工程", "报表/单位工程/" + BillReport, "报表/单位工程/造价汇总表" }, ReportList(view));
                Assert.Equal(BillReport, All(view).OfType<TreeView>().Single().SelectedNode.Text);
                Assert.Equal(new[] { "010101001001|Earthwork|10", "010401001001|Brick wall|25.5" }, PreviewRows(view));
            });
        }

        // On a project made by 工程.新建工程 whose bill is priced (as in FeeCalcTests) and recalculated, the bill report and
        // 造价汇总表 ticked: the workbook beside the project has the bill's row and every cost-summary row, those under 工程造价 too.
        [Fact]
        public void BatchOutput_ToExcelWritesTheBillItemsAndCostSummaryWorkbook_NoReportTickedIsRefused()
        {
            ProgramPath.NewProjectWithABill("J", (ws, unit, bills, bill) => InStudyEdition(() =>
            {
                var lines = ProgramPath.AddSand(bills, bill.XmItems.Single());
                ProgramPath.Type(lines.tlMaterial, "SL", "4");
                BillScreenTests.Focus(bills, bill);
                ProgramPath.Type(bills.tlItems, "SL", "2");
                ws.Calcer.CalcProject(true);
                ProgramPath.Choose(ws, unit);
                ProgramPath.Page<ReportViewForm>(ws);
                var doc = ws.Document;
                string dir = Path.GetDirectoryName(doc.FileName);
                Assert.True(CommandJobTests.Run<MultiOutFrm>(() => ws.InvokeAction("报表.批量导出Excel"), f => OutputReportsOf(f, new[] { BillReport, "造价汇总表" }, unit)));
                using (var stream = File.OpenRead(Path.Combine(dir, doc.Name + ".xlsx")))
                {
                    var book = new XSSFWorkbook(stream);
                    Assert.Equal(2, book.NumberOfSheets);
                    Assert.Equal(new[] { "010101001|平整场地|2" }, SheetRows(book.GetSheetAt(0)));
                    Assert.Equal(new[] { "|工程造价|1134", "1|分部分项工程费|1080", "2|措施项目费|54", "3|其他项目费|0" }, SheetRows(book.GetSheet("造价汇总表"), "HJ"));
                }

                // Output with no report ticked: the window says so and writes nothing.
                string refusal = null;
                Assert.True(CommandJobTests.Run<MultiOutFrm>(() => ws.InvokeAction("报表.批量导出Pdf"), f =>
                {
                    using (var timer = new Timer { Interval = 20 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && x != f);
                            if (box == null) return;
                            refusal = All(box).Select(c => c.Text).FirstOrDefault(t => t.Contains("报表")) ?? box.Text;
                            box.Close();
                        };
                        timer.Start();
                        All(f).OfType<Button>().Single(b => b.Text == "导  出").PerformClick();
                    }
                    f.Close();
                }));
                Assert.NotNull(refusal);
                Assert.False(File.Exists(Path.Combine(dir, doc.Name + ".pdf")));
            }));
        }
        // Each unit project's data is generated for it: a second unit in the same output gets its own
        // items, not the first unit's.
        [Fact]
        public void BatchOutput_OfTwoUnitProjects_GivesEachUnitsBillItems()
        {
            var doc = Project(out var unit);
            var other = doc.Catalogs[0].NewItem();
            other.Name = "V";
            var pile = other.XmItems.NewItem();
            pile.XmType = XmElementType.Qdx;
            pile.BH = "010301001001";
            pile.MC = "Pile";
            pile.SL = 8;
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            doc.FileName = Path.Combine(dir, "P.qd");
            OnReportPage(doc, unit, (ws, view) =>
            {
                Assert.True(CommandJobTests.Run<MultiOutFrm>(() => ws.InvokeAction("报表.批量导出Excel"), f => OutputReportsOf(f, new[] { BillReport }, unit, other)));
                using (var stream = File.OpenRead(Path.Combine(dir, "P.xlsx")))
                {
                    var book = new XSSFWorkbook(stream);
                    Assert.Equal(2, book.NumberOfSheets);
                    Assert.Equal(new[] { "010101001001|Earthwork|10", "010401001001|Brick wall|25.5" }, SheetRows(book.GetSheetAt(0)));
                    Assert.Equal(new[] { "010301001001|Pile|8" }, SheetRows(book.GetSheetAt(1)));
                }
            });
        }

        // A click at the middle of the batch-output window's export button lands on that button, not
        // on the cancel button below it.
        [Fact]
        public void BatchOutputWindow_TheExportButtonIsNotCoveredByTheCancelButton()
        {
            var doc = Project(out var unit);
            OnReportPage(doc, unit, (ws, view) =>
            {
                string hit = null;
                Assert.True(CommandJobTests.Run<MultiOutFrm>(() => ws.InvokeAction("报表.批量导出Excel"), f =>
                {
                    var export = All(f).OfType<Button>().Single(b => b.Text == "导  出");
                    hit = f.GetChildAtPoint(new System.Drawing.Point(export.Left + export.Width / 2, export.Top + export.Height / 2))?.Text;
                    f.Close();
                }));
                Assert.Equal("导  出", hit);
            });
        }

        // The preview's report gets the project's overview items as parameters, each with its value.
        [Fact]
        public void Preview_GivesTheReportTheProjectOverviewValues()
        {
            var doc = Project(out var unit);
            doc.Gcms.Gcgk.SetValueAs("建设单位", "Owner Co");
            OnReportPage(doc, unit, (ws, view) =>
            {
                PreviewRows(view);
                var report = (FastReport.Report)typeof(ReportViewForm).GetField("zn7sto8rsrI", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
                Assert.Equal("Owner Co", report.Parameters.FindByName("建设单位")?.Value);
            });
        }

        // A rebuild of the page (what a change of its print settings asks for) on a saved project
        // generates the unit's data again: a quantity changed since the first build shows.
        [Fact]
        public void ReportPage_RebuiltOnASavedProject_ShowsTheUnitsCurrentData()
        {
            var doc = Project(out var unit);
            doc.Modified = false;
            OnReportPage(doc, unit, (ws, view) =>
            {
                PreviewRows(view);
                unit.XmItems[1].SL = 30;
                view.RefreshData();
                Wait(() => PreviewRows(view).Contains("010401001001|Brick wall|30") ? view : null);
            });
        }

        // The report-data window (the preview's data-source button): 刷新 runs the typed query into its
        // grid, and Save counts a save (after which the report page reloads its data settings).
        [Fact]
        public void ReportDataWindow_RefreshRunsTheQueryIntoTheGrid_SaveSaves()
        {
            var doc = Project(out var unit);
            OnReportPage(doc, unit, (ws, view) =>
            {
                PreviewRows(view);
                var dataButton = All(view).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "previewButton11");
                string[] columns = null;
                int saves = -1;
                Assert.True(CommandJobTests.Run<ReportSqlDataDeisignFrm>(() => { dataButton.PerformClick(); return true; }, f =>
                {
                    All(f).OfType<RichTextBox>().Single().Text = "SELECT 1 AS A, 2 AS B";
                    All(f).OfType<Button>().Single(b => b.Text == "刷新(&R)").PerformClick();
                    columns = All(f).OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray();
                    All(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    saves = f.SaveCount;
                    f.Close();
                }));
                Assert.Equal(new[] { "A", "B" }, columns);
                Assert.Equal(1, saves);
            });
        }

        // Answers the program's open or save file dialog with a path, as a user types it and confirms.
        static void ChooseFile(Form dialog, string path)
        {
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        [Fact]
        public void ReportSolution_ExportedThenImported_GivesBackTheSameReportSet_DefaultSetRestoresALostReport()
        {
            var doc = Project(out var unit);
            string zip = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zip");
            string reports = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "s175066", "报表", "单位工程");
            string bill = Path.Combine(reports, BillReport + ".frx");
            string template = File.ReadAllText(bill), aside = reports + "~";
            try
            {
                OnReportPage(doc, unit, (ws, view) =>
                {
                    var list = ReportList(view);
                    Assert.True(CommandJobTests.Run<Form>(() => ws.InvokeAction("报表.导出报表解决方案"), f => ChooseFile(f, zip)));
                    Assert.True(File.Exists(zip));

                    // The report's folder is gone too: the import makes it again.
                    Directory.Move(reports, aside);
                    Assert.True(CommandJobTests.Run<Form>(() => ws.InvokeAction("报表.导入报表解决方案"), f => ChooseFile(f, zip)));
                    Assert.Equal(template, File.ReadAllText(bill));
                    Assert.Equal(list, ReportList(view));

                    // The default set, shipped with the province's settings, restores a lost report too.
                    File.Delete(bill);
                    Assert.True(CommandJobTests.Run<Form>(() => ws.InvokeAction("报表.恢复默认报表"), null));
                    Assert.Equal(template, File.ReadAllText(bill));
                });
            }
            finally
            {
                // the shipped reports are put back whatever happened
                if (Directory.Exists(aside)) { if (Directory.Exists(reports)) Directory.Delete(reports, true); Directory.Move(aside, reports); }
                File.WriteAllText(bill, template);
                File.Delete(zip);
            }
        }
    }
}
