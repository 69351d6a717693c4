using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.ProjectManager.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.WorkSpace.Units;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The new-project guide and dialog, and a unit project added with its dialog confirmed, run by
    // command name as the main window and the workspace dispatch them.
    public class NewProjectGuideTests
    {
        // The province whose new projects go through the guide; its specialty and templates ship
        // in Setup under its name.
        static string GuideProvince => global::ResourceStrings.StringTable.lCt3WjtfUFd(173044);

        // Runs as a program started in the province: the specialty settings and the libraries
        // (templates among them) are read again for it, and again for the province before after.
        static void StartedIn(string province, Action run)
        {
            string oldProvince = AppSetting.CurProvince;
            Start(province);
            try { KeepingUserFiles(run); }
            finally { Start(oldProvince); }
        }

        // The user's files that a new project writes (the guide's choices, the last file chosen)
        // and the last folder are put back as they were.
        internal static void KeepingUserFiles(Action run)
        {
            string oldPath = QdPath.LastFilePath;
            string[] files = { QdPath.GetUserConfigIniFilePath(), QdPath.GetUserInputConfigFile(), QdPath.GetUserSettingFile() };
            string[] kept = files.Select(f => File.Exists(f) ? File.ReadAllText(f) : null).ToArray();
            try { run(); }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                {
                    if (kept[i] == null) File.Delete(files[i]);
                    else File.WriteAllText(files[i], kept[i]);
                }
                QdPath.LastFilePath = oldPath;
            }
        }

        internal static void Start(string province)
        {
            const BindingFlags statics = BindingFlags.NonPublic | BindingFlags.Static;
            AppSetting.CurProvince = province;
            typeof(GcSpecialtyConfig).TypeInitializer.Invoke(null, null);
            typeof(ProjectOverviewDataManager).TypeInitializer.Invoke(null, null);
            typeof(QdDataCenter).GetField("resourceLibrarys", statics).SetValue(null, null);
            typeof(TemplateDataUtils).GetField("m_AllTemplate", statics).SetValue(null, null);
            typeof(TemplateDataUtils).GetField("m_MTemplateInfoItems", statics).SetValue(null, null);
        }

        // Runs a command and answers its modal dialogs in turn (a message box shown while a
        // dialog is answered is the next one); a dialog beyond the answers fails the test.
        internal static bool Dialogs(Func<bool> invoke, params Action<Form>[] answers)
        {
            var seen = new List<Form>();
            Form extra = null;
            Exception failure = null;
            Timer Watch()
            {
                var timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !seen.Contains(x));
                    if (f == null) return;
                    seen.Add(f);
                    int i = seen.Count - 1;
                    if (i >= answers.Length) { extra = extra ?? f; f.Close(); return; }
                    // A timer does not tick while its own tick runs, so a dialog that the answer
                    // opens is watched for by a timer of its own.
                    using (Watch())
                    {
                        try { answers[i](f); }
                        catch (Exception ex)
                        {
                            // A failed answer closes its dialog, so that the command returns.
                            failure = failure ?? ex;
                            f.DialogResult = DialogResult.Cancel;
                            f.Close();
                        }
                    }
                };
                timer.Start();
                return timer;
            }
            bool result;
            using (Watch())
                result = invoke();
            if (failure != null) throw new Exception("answering dialog " + seen.Count, failure);
            Assert.True(extra == null, "unexpected dialog " + extra?.Text);
            Assert.Equal(answers.Length, seen.Count);
            return result;
        }

        internal static T Find<T>(Control f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        [Fact]
        public void NewProject_ThroughTheGuide_OpensInTheMainWindowWithTheTemplatesCatalog_NoTemplateIsRefused()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                StartedIn(GuideProvince, () =>
                {
                    QdPath.LastFilePath = folder;
                    using (var window = new AppWorkspace1())
                    {
                        window.Show();
                        bool refusedWhileOpen = false;
                        Assert.True(Dialogs(() => window.InvokeAction("工程.新建工程"),
                            f =>
                            {
                                Assert.IsType<NewProjectGuideFrm>(f);
                                Application.DoEvents();
                                Find<TextBox>(f, "GAPZ1Jb5imT").Text = " P1 ";
                                var templates = Find<ComboBox>(f, "cboTemplate");
                                templates.SelectedIndex = -1;
                                Find<Button>(f, "btnFinish").PerformClick();
                                refusedWhileOpen = f.Visible && f.DialogResult != DialogResult.OK;
                                Assert.Equal(new[] { "NewProject" }, templates.Items.Cast<TemplateInfoItem>().Select(t => t.ID));
                                templates.SelectedIndex = 0;
                                Find<Button>(f, "btnFinish").PerformClick();
                            },
                            box => box.Close()));
                        Assert.True(refusedWhileOpen);

                        var doc = window.ActiveDocumentWorkspace.Document;
                        Assert.Equal("P1", doc.Name);
                        Assert.Equal("NewProject", doc.Info.MBID);
                        var dx = Assert.Single(doc.Catalogs);
                        Assert.Equal("单项工程", dx.Name);
                        var dw = Assert.IsType<Dwgc>(Assert.Single(dx.Catalogs));
                        Assert.Equal("单位工程", dw.Name);
                        Assert.Equal(folder, Path.GetDirectoryName(doc.FileName));
                        Assert.True(File.Exists(doc.FileName));
                        window.RemoveDocumentWorkspace(window.ActiveDocumentWorkspace);
                        window.Close();
                    }
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void NewProject_TheDialogRefusesAnEmptyProjectName_CancelOpensNothing()
        {
            using (var window = new AppWorkspace1())
            {
                window.Show();
                bool refusedWhileOpen = false;
                Assert.True(Dialogs(() => window.InvokeAction("新建工程"),
                    f =>
                    {
                        Assert.IsType<NewProjectFrm_cq>(f);
                        Application.DoEvents();
                        Find<TextBox>(f, "txtProjectName").Text = "  ";
                        Find<Button>(f, "btnCreateXmwj").PerformClick();
                        refusedWhileOpen = f.Visible && f.DialogResult != DialogResult.OK;
                        Find<Button>(f, "btnCancelNewXMinfo").PerformClick();
                    },
                    box => box.Close()));
                Assert.True(refusedWhileOpen);
                Assert.Null(window.ActiveDocumentWorkspace);
                window.Close();
            }
        }

        // The fee tables a unit project takes from the shipped template: unit price, other fees with the other-fee page's
        // tables, measures, cost summary, each under its code (the calculator finds other fees, measures and cost summary by it).
        static string[] FeeTables(GcCatalog catalog)
        {
            return catalog.FyTables.Select(t => t.FyId + " " + t.FyType + ":" + string.Join(",", t.FyItems.Select(f => f.MC))).ToArray();
        }

        [Fact]
        public void AddUnitProject_OnANewProject_AddsAUnitProjectOfTheShippedTemplateWithItsFeeTables()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dx = ws.Document.Catalogs[0];
                var dw = dx.Catalogs[0];
                var tables = new[] { "QDJF0081 FyZhdj:管理费,利润", "1020001 FyQt:暂列金额,计日工", "NewProjectZlj FyZlj:暂列金额", "NewProjectZyzgj FyZyzgj:专业工程暂估价",
                    "NewProjectZcbfwf FyZcbfwf:发包人发包专业工程", "NewProjectSpxcqz FySpxcqz:现场签证", "NewProjectDlqf FyDlqf:独立费",
                    "NewProjectZxjscszgj ZXJSCSZGJ:专项技术措施暂估价", "NewProjectCljysyf FyCljysyf:材料检验试验费", "NewProjectClGcSbZgj FyClGcSbZgj:材料暂估价",
                    "1010001 FyCs:总价措施项目,单价措施项目", "1030001 FyZjhz:工程造价" };
                Assert.Equal(tables, FeeTables(dw));
                ws.GoTofocus(dw);
                Assert.True(Dialogs(() => ws.InvokeAction("目录.增加单位工程"), f =>
                {
                    Assert.IsType<DWGCConfigForm_cq>(f);
                    Find<TextBox>(f, "txtBdgc").Text = "U2";
                    Find<Button>(f, "btnChange").PerformClick();
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }));
                Assert.Equal(2, dx.Catalogs.Count);
                Assert.Same(dw, dx.Catalogs[0]);
                var added = dx.Catalogs[1];
                Assert.Equal("U2", added.Name);
                Assert.Equal("NewProject", added.Info.MBID);
                Assert.Equal("R1", added.Info.Ration);
                Assert.Equal(tables, FeeTables(added));
                Assert.NotNull(ws.CatalogView.GetTreeNode(added));
            });
        }

        // With the setting 计价框架不需要选择计价表 on, 目录.增加单位工程's dialog (opened on the single project, so it
        // has no unit project of its own to rename) confirms: the unit project is added under the name typed.
        [Fact]
        public void AddUnitProject_WithTheNoPricingTableSettingOn_ConfirmsAndAddsTheUnitProjectUnderTheTypedName()
        {
            const string setting = "计价框架不需要选择计价表";
            ProgramPath.NewProject("J", (window, ws) =>
            {
                string old = AppSetting.ConfigRw.GetValue(setting);
                AppSetting.ConfigRw.SetValue(setting, true);
                try
                {
                    var dx = ws.Document.Catalogs[0];
                    var dw = dx.Catalogs[0];
                    ws.GoTofocus(dw);
                    Assert.True(Dialogs(() => ws.InvokeAction("目录.增加单位工程"), f =>
                    {
                        Find<TextBox>(f, "txtBdgc").Text = "U2";
                        Find<Button>(f, "btnChange").PerformClick();
                        Assert.Equal(DialogResult.OK, f.DialogResult);
                    }));
                    Assert.Equal(new[] { dw.Name, "U2" }, dx.Catalogs.Select(c => c.Name));
                }
                finally
                {
                    AppSetting.ConfigRw.SetValue(setting, old);
                }
            });
        }
    }
}
