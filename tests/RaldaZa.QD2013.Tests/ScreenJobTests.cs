using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.编制说明.Forms;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // Commands and a page that failed at run time, run or shown as the program does it.
    public class ScreenJobTests
    {
        // 工程量.非泵送垂直运输增加费 on the bill page: its window lists, under their bills, the quotas of a unit
        // project on the A9-1 ration whose codes are in the province's coefficient ranges; a quota given a 40%
        // share gets the blended factor 0.4 x 1.2 + 0.6 = 1.08 as a conversion of its lines, undone in one step.
        [Fact]
        public void NonPumpedLiftSurcharge_TheSharedQuotasLinesGetTheBlendedFactor_Undoable()
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out var cement);
            var dw = doc.Catalogs[0].Catalogs[0];
            dw.Info.Ration = "A9-1";
            doc.GcInfo.JJLX = "清单计价";
            de.BH = de.BHBM = "A5-3";
            cement.MC = "Cement";
            // the shipped province's coefficient ranges (Setup/Data/<province>/非泵送垂直运输系数.xml): A5-1~A5-9 at 1.2
            using (var page = new ShownPage<BillQuantityForm>(doc, dw))
            {
                string[] listed = null;
                Assert.True(CommandJobTests.Run<Form>(() => page.Ws.InvokeAction("工程量.非泵送垂直运输增加费"), f =>
                {
                    var tree = CommandJobTests.All(f).OfType<RaldaZa.UIControl.cxTreeList>().Single();
                    var rows = tree.GetNodeList();
                    listed = rows.Select(n => ((XmItem)n.Tag).BH).ToArray();
                    rows.Single(n => n.Tag == de).SetValue(tree.Columns["FbsPercents"], "40");
                    CommandJobTests.All(f).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                }));
                Assert.Contains("A5-3", listed);
                var log = Assert.Single(de.DeHs.DePubHsLogs);
                Assert.Equal("Cement可调节系数(系数1.08", log.Name);
                Assert.Equal(1, page.Steps);
                page.Ws.UnDo();
                Assert.Empty(de.DeHs.DePubHsLogs);
            }
        }

        // The notes page the program shows holds the project's notes, and clears when they are gone.
        [Fact]
        public void NotesPage_ShowsTheProjectsNotes()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var text = doc.Gcms.Gczsm;
            text.BzMode = BzsmMode.DirctEdit;
            text.DataAsRtf = @"{\rtf1\ansi Site notes\par}";
            using (var page = new ShownPage<编制说明窗体>(doc, doc))
            {
                var editor = page.View.Controls.OfType<rRichTextBox.RichTextBox>().Single().Context;
                Assert.Equal("Site notes", editor.Text.Trim());
                text.Data = null;
                page.Ws.RefreshActiveExpansionView(false);
                Assert.Equal("", editor.Text);
            }
        }

        // In template mode, text typed in the edit state is kept in the template when the user switches to the view state.
        [Fact]
        public void NotesPage_TemplateTypedInTheEditState_IsKeptOnSwitchingToView()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var text = doc.Gcms.Gczsm;
            text.BzMode = BzsmMode.UseTemplete;
            text.TempleteDataAsRtf = @"{\rtf1\ansi Template\par}";
            using (var page = new ShownPage<编制说明窗体>(doc, doc))
            {
                var box = page.View.Controls.OfType<rRichTextBox.RichTextBox>().Single();
                Assert.Equal("编辑状态", box.CurrentState);
                box.Context.Text = "Typed template";
                box.btnEdit.PerformClick();
                Assert.Contains("Typed template", text.TempleteDataAsRtf);
            }
        }

        [Fact]
        public void SaveAndExit_WithTwoDocuments_SavesAndRemovesTheActiveOneThenCloses()
        {
            string Temp() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qd");
            var first = DocumentModelTests.NewProject(out _, out _, out _);
            var second = DocumentModelTests.NewProject(out _, out _, out _);
            first.FileName = Temp();
            second.FileName = Temp();
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws1 = window.AddNewDocumentWorkspace();
                ws1.InitDocument(first);
                ws1.Dirty = false;
                var ws2 = window.AddNewDocumentWorkspace();
                ws2.InitDocument(second);
                window.ActiveDocumentWorkspace = ws2;
                try
                {
                    Assert.True(window.InvokeAction("工程.保存退出"));
                    Assert.Equal(new[] { ws1 }, window.Cast<IDocumentWorkspace>());
                    Assert.True(ws2.IsDisposed);
                    Assert.True(new Document().ReadFrom(second.FileName));
                    Assert.False(File.Exists(first.FileName));
                    Assert.True(window.IsDisposed || !window.Visible);
                }
                finally
                {
                    // The closed window keeps its idle handler and the document left open.
                    Application.Idle -= window.DoIdle;
                    File.Delete(first.FileName);
                    File.Delete(second.FileName);
                }
            }
        }
    }
}
