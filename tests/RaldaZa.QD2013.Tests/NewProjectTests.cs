using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.ProjectManager.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.WorkSpace.工程目录;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // New project, settings and the catalog commands, run by name as the main window and the workspace dispatch them.
    public class NewProjectTests
    {
        static void Click(Control f, string text)
        {
            f.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        // The editor beside an option's caption on the options window's pages.
        static Control Option(Form f, string name)
        {
            var page = f.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Single(p => p.Controls.OfType<Label>().Any(l => l.Text == name));
            var controls = page.Controls.Cast<Control>().ToList();
            return controls[controls.FindIndex(c => c is Label && c.Text == name) + 1];
        }

        static void WithUserSettings(Action run)
        {
            AppSetting.Init();
            try { run(); }
            finally
            {
                File.Delete(QdPath.GetUserInputConfigFile());
                AppSetting.Init();
            }
        }

        [Fact]
        public void SystemOptions_AChangedOptionIsSavedAndShownOnTheNextStart_CancelKeepsIt()
        {
            WithUserSettings(() =>
            {
                using (var window = new AppWorkspace1())
                {
                    Assert.False(AppSetting.ShowRationOrderNum);
                    Assert.True(Run<AppConfigForm>(() => window.InvokeAction("工程.系统选项"), f =>
                    {
                        ((CheckBox)Option(f, "ShowRationOrderNum")).Checked = true;
                        f.DialogResult = DialogResult.Cancel;
                    }));
                    Assert.False(AppSetting.ShowRationOrderNum);

                    Assert.True(Run<AppConfigForm>(() => window.InvokeAction("系统选项"), f =>
                    {
                        ((CheckBox)Option(f, "ShowRationOrderNum")).Checked = true;
                        ((ComboBox)Option(f, "DegreeRadian")).SelectedItem = "RAD";
                        Click(f, "确定");
                    }));
                    Assert.True(AppSetting.ShowRationOrderNum);

                    // The next start reads the options from the files again.
                    AppSetting.Init();
                    Assert.True(AppSetting.ShowRationOrderNum);
                    bool shown = false;
                    Assert.True(Run<AppConfigForm>(() => window.InvokeAction("系统选项"), f =>
                    {
                        shown = ((CheckBox)Option(f, "ShowRationOrderNum")).Checked && (string)((ComboBox)Option(f, "DegreeRadian")).SelectedItem == "RAD";
                        f.DialogResult = DialogResult.Cancel;
                    }));
                    Assert.True(shown);
                    window.Close();
                }
            });
        }

        [Fact]
        public void InputSettings_AChangedProjectSettingGoesIntoTheProjectAndRecalculatesIt()
        {
            WithUserSettings(() =>
            {
                var doc = DocumentModelTests.NewProject(out _, out _, out _);
                using (var window = new AppWorkspace1())
                {
                    window.Show();
                    var ws = window.AddNewDocumentWorkspace();
                    ws.InitDocument(doc);
                    window.ActiveDocumentWorkspace = ws;
                    var calcer = new CalcSpy();
                    ws.Calcer = calcer;
                    Assert.True(Run<InputConfigForm>(() => window.InvokeAction("输入设置"), f =>
                    {
                        // Only the settings kept with the project are listed.
                        Assert.Throws<InvalidOperationException>(() => Option(f, "ShowRationOrderNum"));
                        ((CheckBox)Option(f, "CalcSetting.AdjustNewRule20170905")).Checked = true;
                        Click(f, "确定");
                    }));
                    Assert.True(doc.Settings.GetBool("CalcSetting.AdjustNewRule20170905"));
                    Assert.True(AppSetting.AdjustNewRule20170905());
                    Assert.Equal(new object[] { "project" }, calcer.Calced);
                    window.RemoveDocumentWorkspace(ws);
                    window.Close();
                }
            });
        }

        [Fact]
        public void DeleteCatalog_AskedNoKeepsIt_YesDeletesTheUnitProjectAndItsNode_UndoBringsItBack()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dx = doc.Catalogs[0];
            var dw = dx.Catalogs[0];
            using (var ws = Open(doc))
            {
                ws.GoTofocus(dw);
                Assert.True(Run<Form>(ws, "目录.删除", f => f.DialogResult = DialogResult.No));
                Assert.Equal(new[] { dw }, dx.Catalogs.ToArray());
                Assert.Empty(ws.History.UndoStack);

                ws.GoTofocus(dw);
                Assert.True(Run<Form>(ws, "目录.删除", f => f.DialogResult = DialogResult.Yes));
                Assert.Empty(dx.Catalogs);
                Assert.Null(ws.CatalogView.GetTreeNode(dw));
                Assert.Single(ws.History.UndoStack);
                ws.UnDo();
                Assert.Equal(new[] { dw }, dx.Catalogs.ToArray());
            }
        }

        // A unit project with a section under it that carries a fee table.
        static Document WithSection(out Dwgc dw, out Fxgc fx)
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            dw = doc.Catalogs[0].Catalogs[0];
            fx = dw.NewItem();
            fx.Name = "F";
            var qd = fx.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = "010101001002";
            var table = fx.FyTables.NewItem();
            table.FyType = FyTableType.FyCs;
            doc.OnAfterNewDocument();
            return doc;
        }

        [Fact]
        public void ResetCatalog_SectionsTakeTheUnitProjectsTemplateAndLoseTheirSheets_UndoRestoresTheSheets()
        {
            var doc = WithSection(out var dw, out var fx);
            dw.Info.MBID = "T1";
            var sheet = fx.FyTables[0];
            using (var ws = Open(doc))
            {
                var calcer = new CalcSpy();
                ws.Calcer = calcer;
                ws.GoTofocus(dw);
                Assert.True(Run(ws, "目录.重置"));
                Assert.Equal("T1", fx.Info.MBID);
                Assert.Empty(fx.FyTables);
                Assert.Equal(new object[] { dw }, calcer.Calced);
                Assert.Single(ws.History.UndoStack);
                ws.UnDo();
                Assert.Equal(new[] { sheet }, fx.FyTables.ToArray());
            }
        }

        [Fact]
        public void AddSubItem_MovesTheSectionsItemsIntoANamedSubSection_Undoable_AUnitProjectIsRefused()
        {
            var doc = WithSection(out var dw, out var fx);
            var qd = fx.XmItems[0];
            using (var ws = Open(doc))
            {
                ws.Calcer = new CalcSpy();
                ws.GoTofocus(dw);
                Assert.False(Run<Form>(ws, "目录.增加子分项工程", f => f.Close()));
                Assert.Empty(fx.Catalogs);

                ws.GoTofocus(fx);
                Assert.True(Run<frmAddCatalog>(ws, "目录.增加子分项工程", f => f.DialogResult = DialogResult.Cancel));
                Assert.Empty(fx.Catalogs);
                Assert.True(Run<frmAddCatalog>(ws, "目录.增加子分项工程", f =>
                {
                    f.Controls.OfType<TextBox>().Single().Text = " Sub ";
                    Click(f, "确定");
                }));
                var sub = Assert.IsType<ZFxgc>(fx.Catalogs.Single());
                Assert.Equal("Sub", sub.Name);
                Assert.Equal(1, sub.ZFxLevel);
                Assert.Empty(fx.XmItems);
                Assert.Equal(qd.BH, sub.XmItems.Single().BH);
                Assert.Same(sub, ws.CatalogView.TreeView.SelectedNode.Tag);
                Assert.Single(ws.History.UndoStack);
                ws.UnDo();
                Assert.Empty(fx.Catalogs);
                Assert.Equal(new[] { qd }, fx.XmItems.ToArray());
            }
        }

        [Fact]
        public void AddUnitProject_TheProjectRootIsRefused_ACancelledSetupAddsNothing()
        {
            // The setup dialog reads the province's overview settings, as after the start.
            AppSetting.Init();
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dx = doc.Catalogs[0];
            var dw = dx.Catalogs[0];
            using (var ws = Open(doc))
            {
                ws.GoTofocus(doc);
                Assert.False(Run<Form>(ws, "目录.增加单位工程", f => f.Close()));
                ws.GoTofocus(dw);
                Assert.True(Run<DWGCConfigForm_cq>(ws, "目录.增加单位工程", f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal(new[] { dw }, dx.Catalogs.ToArray());
                Assert.Empty(ws.History.UndoStack);
            }
        }

        [Fact]
        public void ImportMergeProject_AddsTheOtherFilesSingleProjectsToTheCatalogTree_Undoable()
        {
            var other = new Document { Name = "Q" };
            other.NewItem().Name = "S2";
            other.OnAfterNewDocument();
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qd");
            Assert.True(other.SaveTo(file));
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dx = doc.Catalogs[0];
            try
            {
                using (var ws = Open(doc))
                {
                    Assert.True(Run<ImportCatalog>(ws, "目录.导入(合并)工程", f => f.DialogResult = DialogResult.Cancel));
                    Assert.Equal(new[] { dx }, doc.Catalogs.ToArray());

                    Assert.True(Run<ImportCatalog>(ws, "目录.导入(合并)工程", f =>
                    {
                        f.FileName = file;
                        Click(f, "确定");
                    }));
                    Assert.Equal(2, doc.Catalogs.Count);
                    Assert.Same(dx, doc.Catalogs[0]);
                    var added = doc.Catalogs[1];
                    Assert.Equal("S2", added.Name);
                    Assert.NotNull(ws.CatalogView.GetTreeNode(added));
                    Assert.Single(ws.History.UndoStack);
                    ws.UnDo();
                    Assert.Equal(new[] { dx }, doc.Catalogs.ToArray());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void NewProject_WithTheShippedSettings_OpensTheNamedProjectWithItsTemplatesCatalog_NormSetAndPricingType_ItsUnitProjectShowsTheBillPage()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var doc = ws.Document;
                Assert.Equal("P1", doc.Name);
                Assert.Equal("P1.qd", Path.GetFileName(doc.FileName));
                Assert.True(File.Exists(doc.FileName));
                Assert.Equal("NewProject", doc.Info.MBID);
                Assert.Equal("J", doc.GcInfo.JJLX);
                var dx = Assert.IsType<Dxgc>(Assert.Single(doc.Catalogs));
                Assert.Equal("单项工程", dx.Name);
                var dw = Assert.IsType<Dwgc>(Assert.Single(dx.Catalogs));
                Assert.Equal("单位工程", dw.Name);
                // The template's norm set reaches the project and each of its catalogs.
                Assert.Equal(new[] { "R1", "R1", "R1" }, new[] { doc.Info.Ration, dx.Info.Ration, dw.Info.Ration });

                ProgramPath.Choose(ws, dw);
                Application.DoEvents();
                Assert.Same(dw, ws.ActiveCatalog);
                Assert.Same(ProgramPath.Page<BillQuantityForm>(ws), ws.ActiveExpansionView);
                Assert.Equal("分部分项", ws.ActiveExpansionViewName);
            });
        }
    }
}
