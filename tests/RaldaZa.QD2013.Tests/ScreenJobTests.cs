using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;
using RaldaZa.QD2013.编制说明.Forms;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // Screens and a command that failed at run time, opened or run as the program does it.
    public class ScreenJobTests
    {
        [Fact]
        public void UnitProjectScreens_OpenInTheMainWindow_NotesViewShowsTheProjectsNotes()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                ws.ActiveCatalog = doc.Catalogs[0].Catalogs[0];
                void Show(Form f)
                {
                    using (f)
                    {
                        f.Show();
                        Application.DoEvents();
                        Assert.True(f.Visible);
                    }
                }
                // Each filled before it is shown, as the command 工程量.非泵送垂直运输增加费 does.
                var toMeasures = new 实体转措施窗体(ws);
                toMeasures.SetCsXmList();
                toMeasures.BandTlMain();
                Show(toMeasures);
                var lift = new 非泵送垂直运输增加费窗体(ws);
                lift.SetCzysXmList();
                lift.BandTlMain();
                Show(lift);
                Show(new 零星材料_通用机械窗体(ws));
                // The audit-edit screen points the main window's data provider at the current province.
                Show(new EditSsProjectFrm(ws));
                var province = ((DataProvider)window.DataProvider).Province;
                Assert.NotEmpty(province);
                Assert.Equal(AppSetting.CurProvince, province);

                // The notes view shows the project's notes when its page is added, and clears when they are gone.
                var text = doc.Gcms.Gczsm;
                text.BzMode = BzsmMode.DirctEdit;
                text.DataAsRtf = @"{\rtf1\ansi Site notes\par}";
                var notes = new 编制说明窗体();
                ws.AddExpansionView("编制说明", notes);
                var editor = notes.Controls.OfType<rRichTextBox.RichTextBox>().Single().Context;
                Assert.Same(notes, ws.ActiveExpansionView);
                Assert.Equal("Site notes", editor.Text.Trim());
                text.Data = null;
                ws.RefreshActiveExpansionView(false);
                Assert.Equal("", editor.Text);
                window.RemoveDocumentWorkspace(ws);
                window.Close();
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
