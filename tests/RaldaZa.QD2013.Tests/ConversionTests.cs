using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.QdViewShare.Check;
using RaldaZa.QD2013.QdViewShare.定额换算.HS;
using RaldaZa.UIControl;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;
using static RaldaZa.QD2013.Tests.BillScreenTests;

namespace RaldaZa.QD2013.Tests
{
    // The conversion jobs of the second round: supplementing a material, the conversion dialogs run by
    // command name on an open document with a quota item, the quota navigation.
    public class ConversionTests
    {
        // A project open in the main window, its quota item chosen on the bill page.
        static DocumentWorkspace OpenInWindow(AppWorkspace1 window, out XmItem de)
        {
            var doc = DocumentModelTests.NewProject(out _, out de, out _);
            window.Show();
            var ws = window.AddNewDocumentWorkspace();
            ws.InitDocument(doc);
            window.ActiveDocumentWorkspace = ws;
            Focus(OpenBill(ws, doc.Catalogs[0].Catalogs[0]), de);
            return ws;
        }

        // 消耗量.补充 on the consumption tab the bill screen made: the material typed goes to the user's
        // supplementary material file (User/<login>/UserMaterial, from the shipped template) through
        // CustomCLB.InsertAndSelectLastId, which gets no id: SqLiteDbHelper.ExecuteInsertQuery reads the id with a
        // query held as a hidden string (its key, not SQL), which rolls any insert back. So no line is added, and
        // 消耗量.调用补充库, which lists that file (under the condition DataMaterial, no column of it), finds
        // nothing. The test logs in under a name of its own.
        [Fact]
        public void SupplementMaterial_AsksForTheNewMaterial_ItsInsertGetsNoIdSoNothingIsAddedOrListed()
        {
            string user = QDCommon.UserInfo.Name;
            QDCommon.UserInfo.Name = "ConversionTests" + Guid.NewGuid().ToString("N");
            string folder = QDCommon.QdPath.GetUserFilePath();
            var doc = DocumentModelTests.NewProject(out _, out var de, out _);
            try
            {
                using (var page = new ShownPage<BillQuantity.BillQuantityForm>(doc, doc.Catalogs[0].Catalogs[0]))
                {
                    var view = PluginPath.ItemTab<ConsumeCompositionsFrm>(page.View, de);
                    view.tlMaterial.FocusedNode = view.tlMaterial.Nodes[0];
                    Assert.True(Run<AddCustomMaterialFrm>(() => page.Ws.InvokeAction("消耗量.补充"), f =>
                    {
                        var boxes = f.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToArray();
                        boxes[0].Text = "B1";
                        boxes[1].Text = "Lime";
                        f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                        Assert.Equal(DialogResult.OK, f.DialogResult);
                        Assert.Equal(new object[] { "B1", "Lime", 0m }, new object[] { f.customCl.CLBH, f.customCl.CLMC, f.customCl.CLDJ });
                    }));
                    Assert.True(System.IO.File.Exists(QDCommon.QdPath.GetCurUserCustomMaterialFile()));
                    Assert.Equal(new[] { "Cement" }, de.HLItems.Select(h => h.MC));
                    Assert.Equal(0, page.Steps);
                    PluginPath.ItemTab<ConsumeCompositionsFrm>(page.View, de);
                    Assert.True(Run<CallSupplementaryLibraryFrm>(() => page.Ws.InvokeAction("消耗量.调用补充库"), f =>
                    {
                        Assert.Empty(All(f).OfType<DataGridView>().Single().Rows);
                        f.Close();
                    }));
                }
            }
            finally
            {
                QDCommon.UserInfo.Name = user;
                System.IO.Directory.Delete(folder, true);
            }
        }

        // A cell typed into the window is one undo step and leaves the document unsaved, so closing it asks before the
        // edit is lost.
        [Fact]
        public void OneClickFeeCheck_OpensOneWindowShowingTheProjectsFeeSummaryItems()
        {
            using (var window = new AppWorkspace1())
            {
                var ws = OpenInWindow(window, out _);
                var table = new FyTable { FyType = FyTableType.FyZjhz };
                ws.Document.FyTables.Add(table);
                var direct = table.FyItems.NewItem();
                direct.MC = "Direct";
                direct.FyItems.NewItem().MC = "Labour";
                table.FyItems.NewItem().MC = "Tax";
                Assert.True(window.InvokeAction("工程.一键审取费"));
                var form = Application.OpenForms.OfType<一键审取费窗体>().Single();
                try
                {
                    Assert.True(form.Visible);
                    var tree = form.Controls.Find("tlSqfCsxm", true).OfType<cxTreeList>().Single();
                    Assert.Equal(new[] { "Direct", "Tax" }, tree.Nodes.Cast<TreeListNode>().Select(n => ((FyItem)n.Tag).MC));
                    Assert.Equal(new[] { "Labour" }, tree.Nodes[0].Nodes.Cast<TreeListNode>().Select(n => ((FyItem)n.Tag).MC));
                    Assert.True(window.InvokeAction("工程.一键审取费"));
                    Assert.Same(form, Application.OpenForms.OfType<一键审取费窗体>().Single());
                    var column = tree.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().First(c => !string.IsNullOrEmpty(c.FieldName));
                    ws.Dirty = false;
                    int steps = ws.History.UndoStack.Count;
                    tree.Nodes[0].SetValue(column, "5");
                    Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                    Assert.True(ws.Dirty);
                }
                finally
                {
                    form.Close();
                }
                window.RemoveDocumentWorkspace(ws);
                window.Close();
            }
        }

        // Opens the command's dialog and, by turns, hands each modal window that shows to answer (which
        // returns true once it has closed the last one it expects).
        static void Answer(Func<bool> invoke, Func<Form, bool> answer)
        {
            Form busy = null;
            bool done = false;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                    if (f == null || f == busy || done) return;
                    busy = f;
                    f.BeginInvoke(() => { done = answer(f); busy = null; });
                };
                timer.Start();
                invoke();
            }
            Assert.True(done);
        }

        [Fact]
        public void MortarConversion_ListsTheChosenQuotaItems_OkWithNoConversionTickedIsRefused_CancelChangesNothing()
        {
            using (var window = new AppWorkspace1())
            {
                var ws = OpenInWindow(window, out var de);
                SjHsForm dialog = null;
                bool refused = false;
                Answer(() => window.InvokeAction("砂浆换算"), f =>
                {
                    if (f is SjHsForm d && dialog == null)
                    {
                        dialog = d;
                        var root = d.tlAdjustItems.Nodes.Cast<TreeListNode>().Single();
                        Assert.Equal("全部", ((XmItem)root.Tag).Mc);
                        Assert.Empty(root.Nodes);
                        ((Button)d.Controls.Find("button1", true).Single()).PerformClick();
                        return false;
                    }
                    if (f is SjHsForm d2)
                    {
                        Assert.True(refused);
                        ((Button)d2.Controls.Find("button2", true).Single()).PerformClick();
                        return true;
                    }
                    refused = true;
                    f.Close();
                    return false;
                });
                Assert.True(refused);
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Empty(ws.History.UndoStack);
                Assert.Empty(de.SjHsList);
                window.RemoveDocumentWorkspace(ws);
                window.Close();
            }
        }
    }
}
