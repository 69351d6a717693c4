using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.WorkSpace.Forms;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The new-project guide (NewProjectGuideFrm0) and the quantities-from-Excel window's OK job.
    public class GuideAndExcelTests
    {
        static XmYgPeriods Periods(XmItem xm)
        {
            xm.YG = new XmYgInfo { Periods = new XmYgPeriods() };
            xm.YG.Periods.NewItem();
            xm.YG.Periods.NewItem();
            return xm.YG.Periods;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ExcelQuantities_Ok_WritesTheMatchedRowsQuantityIntoTheChosenPeriod_SubItemsByTheSameShare_OneUndoStep()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out var de, out var hl);
            qd.MC = "Wall";
            qd.YBH = qd.BH;
            var qdPeriods = Periods(qd);
            var dePeriods = Periods(de);
            hl.YG = new TcYgInfo { Periods = new TcYgPeriods() };
            hl.YG.Periods.NewItem();
            hl.YG.Periods.NewItem().YG_BL_DqSl = 7;
            var door = ((Dwgc)doc.Catalogs[0].Catalogs[0]).XmItems.NewItem();
            door.BH = "010801001001";
            door.YBH = door.BH;
            door.MC = "Door";
            var doorPeriods = Periods(door);
            doc.PeriosdTable.NewItem().PeriosdName = "P1";
            doc.PeriosdTable.NewItem().PeriosdName = "P2";
            var rows = new[]
            {
                new Dictionary<string, string> { { "BH", "010101001009" }, { "MC", "Wall" }, { "SL", "4" } },
                new Dictionary<string, string> { { "BH", "010801001001" }, { "MC", "Window" }, { "SL", "9" } },
            };
            using (var ws = CommandJobTests.Open(doc))
            using (var f = new 从EXCEL文件提取工程量窗体(ws, rows))
            {
                f.Show();
                Field<ComboBox>(f, "cbPeriodSelector").SelectedIndex = 1;
                var ok = Field<Button>(f, "button1");
                Assert.Equal(new[] { "MessageBoxForm" }, CommandJobTests.Dialogs(() => { ok.PerformClick(); return true; }, d => d.Close()));

                // The wall's row (4 of the bill's 10) goes into period 2 as the approved quantity: 40 %.
                Assert.Equal(4, qdPeriods[1].Sd_Sl);
                Assert.Equal("4", qdPeriods[1].Sd_Jss);
                Assert.Equal(40, qdPeriods[1].Sd_Bl);
                Assert.Equal(0, qdPeriods[0].Sd_Sl);
                // The quota under it (quantity 2) takes the same 40 %: 0.8; its line takes the period's current quantity.
                Assert.Equal(0.8, dePeriods[1].Sd_Sl, 10);
                Assert.Equal(40, dePeriods[1].Sd_Bl);
                Assert.Equal(7, hl.YG_SL);
                // The window row matches no bill: the door keeps nothing.
                Assert.Equal(0, doorPeriods[1].Sd_Sl);
                Assert.Single(ws.History.UndoStack);
            }
        }

        [Fact]
        public void ExcelQuantities_Ok_InReportedMode_WritesTheReportedSide()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out var de, out _);
            qd.MC = "Wall";
            qd.YBH = qd.BH;
            var qdPeriods = Periods(qd);
            var dePeriods = Periods(de);
            doc.PeriosdTable.NewItem().PeriosdName = "P1";
            doc.PeriosdTable.NewItem().PeriosdName = "P2";
            var rows = new[] { new Dictionary<string, string> { { "BH", "010101001001" }, { "MC", "Wall" }, { "SL", "5" } } };
            using (var ws = CommandJobTests.Open(doc))
            using (var f = new 从EXCEL文件提取工程量窗体(ws, rows))
            {
                f.Show();
                Field<ComboBox>(f, "WNwLmF9tQWy").SelectedIndex = 1;
                var ok = Field<Button>(f, "button1");
                CommandJobTests.Dialogs(() => { ok.PerformClick(); return true; }, d => d.Close());

                // Period 1: 5 of 10 reported, 50 %; the quota (2) gets 1; the approved side stays empty.
                Assert.Equal(5, qdPeriods[0].Sb_Sl);
                Assert.Equal(50, qdPeriods[0].Sb_Bl);
                Assert.Equal(1, dePeriods[0].Sb_Sl, 10);
                Assert.Equal(0, qdPeriods[0].Sd_Sl);
            }
        }

        static T Control<T>(Form f, string name) where T : Control
        {
            return Field<T>(f, name);
        }

        // The guide as the program would open it (nothing opens it yet): its template list follows the tax-mode
        // picker; 确定 checks the first step and makes the project file under the chosen folder.
        [Fact]
        public void NewProjectGuide_Ok_MakesTheProjectFileUnderTheChosenFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "guide0-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The first commit's generation makes the unit projects from the chosen template's project data, so the
            // template is the new-project one that ships for the guide's province.
            string oldProvince = RaldaZa.QD2013.QDCommon.AppSetting.CurProvince;
            var oldHzFs = RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs;
            NewProjectGuideTests.Start(global::ResourceStrings.StringTable.lCt3WjtfUFd(173044));
            var templates = RaldaZa.QD2013.TemplateCenter.TemplateManager.GetTemplateList();
            var tpl = new RaldaZa.QD2013.TemplateCenter.TemplateInfoItem { Name = "Tpl", ID = "NewProject", FolderName = "Rates" };
            templates.Add(tpl);
            try
            {
                using (var f = new NewProjectGuideFrm0())
                {
                    f.Show();
                    // The chosen rate book (the template is listed for it); the guide gives it to the unit projects it makes.
                    var rates = Control<ComboBox>(f, "nOyLOroZhRt");
                    rates.Items.Add("Rates");
                    rates.SelectedIndex = 0;
                    var taxMode = Control<ComboBox>(f, "gApLOPFSdMH");
                    tpl.PayTaxMode = (string)taxMode.Items[1];
                    var template = Control<ComboBox>(f, "YmBLOXgpaRA");
                    Assert.Equal(0, template.Items.Count);
                    // Picking the second tax mode lists the template made for it.
                    taxMode.SelectedIndex = 1;
                    Assert.Equal("Tpl", template.Text);

                    Control<TextBox>(f, "zlFLOsDPjTu").Text = "Guide";
                    // The project is made for the chosen specialty (the first commit's generation reads its button).
                    var bar = Control<RaldaZa.Framework.UIBase.OutlookBar>(f, "q9cLO8GV62o");
                    bar.Buttons.Add(new RaldaZa.Framework.UIBase.OutlookBarButton { Text = "Building" });
                    bar.SelectedButton = bar.Buttons[0];
                    f.StoredPath = dir;
                    var ok = Control<Button>(f, "jKvL67wW2yi");
                    Assert.True(ok.Visible);
                    CommandJobTests.RunAll(() => { ok.PerformClick(); return true; });

                    Assert.Equal(DialogResult.OK, f.DialogResult);
                    Assert.Equal("Guide", f.NewDocument.Name);
                    Assert.Equal(Path.Combine(dir, "Guide"), f.NewDocument.FileName);
                    Assert.True(File.Exists(f.NewDocument.FileName));
                    // The shipped template gives a single project holding one unit project (0101); the guide's own section
                    // gives one more (0102), which the guide puts under it and sets to the chosen rate book.
                    var dx = Assert.Single(f.NewDocument.Catalogs);
                    Assert.Equal("单项工程", dx.Name);
                    Assert.Equal(new[] { "0101", "0102" }, dx.Catalogs.Select(c => c.Bm));
                    var made = Assert.IsType<Dwgc>(dx.Catalogs[1]);
                    Assert.Equal("单位工程", made.Name);
                    Assert.Equal("Rates", made.Info.Ration);
                }
            }
            finally
            {
                templates.Remove(tpl);
                RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs = oldHzFs;
                NewProjectGuideTests.Start(oldProvince);
                Directory.Delete(dir, true);
            }
        }

        // The first step's checks: no name, then a name whose file exists and is not to be overwritten (the name
        // is cleared); neither makes a project.
        [Fact]
        public void NewProjectGuide_Ok_RefusesAMissingNameAndAKeptExistingFile()
        {
            var dir = Path.Combine(Path.GetTempPath(), "guide0-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Old"), "");
            try
            {
                using (var f = new NewProjectGuideFrm0())
                {
                    f.Show();
                    f.StoredPath = dir;
                    var ok = Control<Button>(f, "jKvL67wW2yi");
                    Assert.Equal(new[] { "MessageBoxForm" }, CommandJobTests.Dialogs(() => { ok.PerformClick(); return true; }, d => d.Close()));
                    Assert.Null(f.NewDocument);

                    var name = Control<TextBox>(f, "zlFLOsDPjTu");
                    name.Text = "Old";
                    var template = Control<ComboBox>(f, "YmBLOXgpaRA");
                    template.DataSource = new List<RaldaZa.QD2013.TemplateCenter.TemplateInfoItem> { new RaldaZa.QD2013.TemplateCenter.TemplateInfoItem { Name = "Tpl" } };
                    template.DisplayMember = "Name";
                    Assert.Equal(new[] { "MessageBoxForm" }, CommandJobTests.Dialogs(() => { ok.PerformClick(); return true; }, d => d.DialogResult = DialogResult.No));
                    Assert.Equal("", name.Text);
                    Assert.Null(f.NewDocument);
                    Assert.Equal(new[] { "Old" }, Directory.GetFiles(dir).Select(Path.GetFileName).ToArray());
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
