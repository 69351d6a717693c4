using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.ProjectManager.Forms;
using RaldaZa.QD2013.QDCommon;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The program's own path to a page: the main window opens the project (as 工程.打开工程 does
    // once the file is read), a catalog node is chosen in its tree, and the page the workspace
    // made is selected as a user selects its tab.
    internal static class ProgramPath
    {
        internal static DocumentWorkspace Open(Document doc, out AppWorkspace1 window)
        {
            window = new AppWorkspace1();
            window.Show();
            var w = window;
            Assert.True(CommandJobTests.Run<Form>(() => w.OpenFileInNewWorkspace(doc, false), null));
            return (DocumentWorkspace)window.ActiveDocumentWorkspace;
        }

        // Makes a project as a new user does after the login, from the shipped settings (the
        // province 广西壮族自治区): 工程.新建工程, the name P1 and the pricing type typed (the list of
        // earlier choices is empty), 创建工程. The job runs on the project opened in the main window;
        // then the window closes and the user's files, the folder and the summary mode are put back.
        internal static void NewProject(string pricingType, Action<AppWorkspace1, DocumentWorkspace> job)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var hzFs = AppSetting.CurCalcHzFs;
            try
            {
                NewProjectGuideTests.KeepingUserFiles(() =>
                {
                    AppStart.Init(_ => { });
                    QdPath.LastFilePath = folder;
                    var window = new AppWorkspace1();
                    try
                    {
                        window.Show();
                        Assert.True(NewProjectGuideTests.Dialogs(() => window.InvokeAction("工程.新建工程"), f =>
                        {
                            Assert.IsType<NewProjectFrm_cq>(f);
                            Application.DoEvents();
                            NewProjectGuideTests.Find<TextBox>(f, "txtProjectName").Text = "P1";
                            NewProjectGuideTests.Find<ComboBox>(f, "cmbCostProgram").Text = pricingType;
                            NewProjectGuideTests.Find<Button>(f, "btnCreateXmwj").PerformClick();
                            Assert.Equal(DialogResult.OK, f.DialogResult);
                        }));
                        job(window, (DocumentWorkspace)window.ActiveDocumentWorkspace);
                    }
                    finally { Close(window); }
                });
            }
            finally
            {
                AppSetting.CurCalcHzFs = hzFs;
                Directory.Delete(folder, true);
            }
        }

        // Closes the main window as a user who answers "no" to saving would: the documents are
        // marked unchanged first, so no save question waits for a click; its idle handler goes with it.
        internal static void Close(AppWorkspace1 window)
        {
            foreach (DocumentWorkspace ws in window)
                ws.Dirty = false;
            window.Close();
            Application.Idle -= window.DoIdle;
        }

        internal static void Choose(DocumentWorkspace ws, GcCatalog catalog)
        {
            ws.CatalogView.Select(ws.CatalogView.GetTreeNode(catalog));
        }

        internal static T Page<T>(DocumentWorkspace ws) where T : Control
        {
            var page = ws.TcExpansions.TabPages.First(p => p.Controls.OfType<T>().Any());
            ws.TcExpansions.SelectedTabPage = page;
            return page.Controls.OfType<T>().Single();
        }

        // A project made by 工程.新建工程 whose unit project's bill page holds one bill: 工程量.批量调用 lands the bill
        // library's first bill with the quota library's first quota, and the bill is focused.
        internal static void NewProjectWithABill(string pricingType, Action<DocumentWorkspace, Dwgc, BillQuantity.BillQuantityForm, XmItem> job)
        {
            NewProject(pricingType, (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                Choose(ws, dw);
                var page = Page<BillQuantity.BillQuantityForm>(ws);
                Assert.True(CommandJobTests.Run<BaseNavigation.NewBillRationNavigationFrm>(ws, "工程量.批量调用", NavigationTests.PickTheFirstQuota));
                var bill = dw.XmItems.Single();
                BillScreenTests.Focus(page, bill);
                job(ws, dw, page, bill);
            });
        }

        // The material picker answered as a user picks the material library's 中砂.
        internal static void PickSand(Consumption.Forms.MaterialSearchFrm f)
        {
            var grid = CommandJobTests.All(f).OfType<DataGridView>().Single();
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "中砂").Selected = true;
            f.DialogResult = DialogResult.OK;
        }

        // 消耗量.增加 on the quota's 消耗量 tab, 中砂 picked: the tab, its new line focused.
        internal static Consumption.Forms.ConsumeCompositionsFrm AddSand(BillQuantity.BillQuantityForm bills, XmItem quota)
        {
            var lines = PluginPath.ItemTab<Consumption.Forms.ConsumeCompositionsFrm>(bills, quota);
            Assert.True(CommandJobTests.Run<Consumption.Forms.MaterialSearchFrm>(() => lines.InvokeAction("消耗量.增加"), PickSand));
            lines.tlMaterial.FocusedNode = lines.tlMaterial.Nodes[0];
            return lines;
        }

        // A value typed into the focused row's cell of the field, as the user types it.
        internal static void Type(DevExpress.XtraTreeList.TreeList tl, string field, string text)
        {
            tl.FocusedColumn = tl.VisibleColumns.Single(c => c.FieldName == field);
            tl.ShowEditor();
            tl.ActiveEditor.Text = text;
            tl.CloseEditor();
        }
    }
}
