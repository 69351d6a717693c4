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
    // The new-project guide (NewProjectGuideFrm0) and the quantities-from-Excel window's OK job: windows that
    // nothing in the program opens, built directly.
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
            var door = doc.Catalogs[0].Catalogs[0].XmItems.NewItem();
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

        static T Control<T>(Form f, string name) where T : Control
        {
            return Field<T>(f, name);
        }

        // The guide as the program would open it (nothing opens it yet), in the province whose specialty and
        // templates ship: the specialty button chosen lists its norm set, which lists the template made for it and
        // the guide's tax mode; 确定 makes the project file under the chosen folder from that template.
        [Fact]
        public void NewProjectGuide_Ok_MakesTheProjectFileFromTheListedTemplateUnderTheChosenFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "guide0-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string oldProvince = RaldaZa.QD2013.QDCommon.AppSetting.CurProvince;
            var oldHzFs = RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs;
            NewProjectGuideTests.Start(global::ResourceStrings.StringTable.lCt3WjtfUFd(173044));
            try
            {
                using (var f = new NewProjectGuideFrm0())
                {
                    f.Show();
                    var bar = Control<RaldaZa.Framework.UIBase.OutlookBar>(f, "q9cLO8GV62o");
                    Assert.Equal("S1", bar.SelectedButton.Text);
                    typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, bar.CaptionHeight + bar.ButtonHeight / 2, 0) });
                    Assert.Equal("R1", Control<ComboBox>(f, "nOyLOroZhRt").Text);
                    Assert.Equal("GuideProject", Control<ComboBox>(f, "YmBLOXgpaRA").Text);

                    Control<TextBox>(f, "zlFLOsDPjTu").Text = "Guide";
                    f.StoredPath = dir;
                    CommandJobTests.RunAll(() => { Control<Button>(f, "jKvL67wW2yi").PerformClick(); return true; });

                    Assert.Equal(DialogResult.OK, f.DialogResult);
                    Assert.Equal("Guide", f.NewDocument.Name);
                    Assert.Equal(dir, Path.GetDirectoryName(f.NewDocument.FileName));
                    Assert.True(File.Exists(f.NewDocument.FileName));
                    // The template gives a single project holding one unit project (0101); the guide's own section
                    // gives one more (0102), which the guide puts under it and sets to the chosen norm set.
                    var dx = Assert.Single(f.NewDocument.Catalogs);
                    Assert.Equal(new[] { "0101", "0102" }, dx.Catalogs.Select(c => c.Bm));
                    Assert.Equal("R1", Assert.IsType<Dwgc>(dx.Catalogs[1]).Info.Ration);
                }
            }
            finally
            {
                RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs = oldHzFs;
                NewProjectGuideTests.Start(oldProvince);
                Directory.Delete(dir, true);
            }
        }
    }
}
