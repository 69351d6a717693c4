using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.WorkSpace.输入设置;
using Xunit;
using static RaldaZa.QD2013.Tests.NewProjectGuideTests;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The project settings commands run by name on an open document, their windows answered.
    public class ProjectSettingsTests
    {
        // Runs as a program started in the province: its specialty settings and templates are read
        // again for it, and again for the province before after.
        static void StartedIn(string province, Action run)
        {
            string old = AppSetting.CurProvince;
            Start(province);
            try { run(); }
            finally { Start(old); }
        }

        [Fact]
        public void ProjectSettings_OkWritesThePricingTypeAndTheTemplateIntoTheDocument_Undoable()
        {
            StartedIn(AppSetting.CurProvince, () =>
            {
                var doc = DocumentModelTests.NewProject(out _, out _, out _);
                var dw = doc.Catalogs[0].Catalogs[0];
                using (var ws = Open(doc))
                {
                    NewProjectGuideTests.Dialogs(() => ws.InvokeAction("工程.设置"),
                        f =>
                        {
                            Assert.IsType<工程设置窗体_YN>(f);
                            Assert.Equal("R1", Find<ComboBox>(f, "rationLibComboBox").Text);
                            // The pricing types are the ration's specialty's (S1: J1;J2).
                            var types = Find<ComboBox>(f, "pricingTypeComboBox");
                            Assert.Equal(new[] { "J1", "J2" }, types.Items.Cast<string>());
                            types.SelectedIndex = 1;
                            Find<CheckBox>(f, "intelligentNumberCheckBox").Checked = true;
                            Find<Button>(f, "button1").PerformClick();
                        },
                        box => box.Close());

                    Assert.Equal("J2", doc.GcInfo.JJLX);
                    Assert.True(doc.UseIntelligentNumbers);
                    Assert.Equal("R1", doc.FzDeFault.FzDeLib);
                    Assert.Equal("NewProject", doc.Info.MBID);
                    Assert.Equal("NewProject", dw.Info.MBID);
                    Assert.Equal("R1", dw.Info.Ration);
                    Assert.Single(ws.History.UndoStack);
                    ws.UnDo();
                    Assert.Null(doc.GcInfo.JJLX);
                    Assert.False(doc.UseIntelligentNumbers);
                    Assert.Null(doc.Info.MBID);
                }
            });
        }

        [Fact]
        public void ProjectSettings_WithNoRationLibraryOkIsRefused_TheDocumentIsUnchanged()
        {
            // A province the start lets in whose specialty settings (its ration libraries) do not ship.
            StartedIn("四川省", WithNoRationLibraryOkIsRefused);
        }

        static void WithNoRationLibraryOkIsRefused()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            using (var ws = Open(doc))
            {
                bool refusedWhileOpen = false;
                NewProjectGuideTests.Dialogs(() => ws.InvokeAction("工程.设置"),
                    f =>
                    {
                        Assert.Empty(Find<ComboBox>(f, "rationLibComboBox").Items);
                        Find<CheckBox>(f, "intelligentNumberCheckBox").Checked = true;
                        Find<Button>(f, "button1").PerformClick();
                        refusedWhileOpen = f.Visible;
                        Find<Button>(f, "button2").PerformClick();
                    },
                    box => box.Close());
                Assert.True(refusedWhileOpen);
                Assert.False(doc.UseIntelligentNumbers);
                Assert.Empty(ws.History.UndoStack);
            }
        }

        // A project open in the main window whose unified precision has one rule, Quota/Quantity at
        // 2 digits; the main window loads it as the precision when the project becomes active.
        static void InWindowWithPrecision(Action<AppWorkspace1, Document> run)
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var quantity = new AccuracyRule { Name = "Quantity", CoDEname = "数量（位）", Value = 2 };
            var quota = new AccuracyRule { Name = "Quota" };
            quota.AccuracyRules.Add(quantity);
            var unified = new AccuracyRule { Name = AccuracySetting.UnifiedModel };
            unified.AccuracyRules.Add(quota);
            doc.AccuracySetting = new AccuracySetting();
            doc.AccuracySetting.AccuracyModels.Add(unified);
            try
            {
                using (var window = new AppWorkspace1())
                {
                    window.Show();
                    var ws = window.AddNewDocumentWorkspace();
                    ws.InitDocument(doc);
                    window.ActiveDocumentWorkspace = ws;
                    run(window, doc);
                    window.RemoveDocumentWorkspace(ws);
                    window.Close();
                }
            }
            finally { ProjectCalcAccuracyHelper.LoadDocument(null); }
        }

        static int QuotaQuantityDigits(Document doc) => doc.AccuracySetting.GetAccuracyRuleValue(AccuracySetting.UnifiedModel, "Quota", "Quantity", -1);

        [Fact]
        public void Precision_TheQuotaQuantityBoxSetsItsRule_OkSavesItIntoTheDocument()
        {
            InWindowWithPrecision((window, doc) =>
            {
                doc.Modified = false;
                Assert.True(Run<工程属性窗体_YN>(() => window.InvokeAction("精度设置"), f =>
                {
                    var box = Find<NumericUpDown>(f, "APLZ9YATk8Z");
                    Assert.Equal(2m, box.Value);
                    box.Value = 4;
                    Find<Button>(f, "rBbZ9oVQDOF").PerformClick();
                }));
                Assert.Equal(4, QuotaQuantityDigits(doc));
                Assert.True(doc.Modified);
            });
        }

        [Fact]
        public void Precision_OnAReadOnlyProjectTheBoxesAreOffAndAChangeIsRefused()
        {
            InWindowWithPrecision((window, doc) =>
            {
                doc.IsReadOnly = true;
                Assert.True(Run<工程属性窗体_YN>(() => window.InvokeAction("精度设置"), f =>
                {
                    var box = Find<NumericUpDown>(f, "APLZ9YATk8Z");
                    Assert.False(box.Enabled);
                    box.Value = 4;
                    Find<Button>(f, "rBbZ9oVQDOF").PerformClick();
                }));
                Assert.Equal(2, QuotaQuantityDigits(doc));
            });
        }
    }
}
