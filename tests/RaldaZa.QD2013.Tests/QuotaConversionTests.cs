using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The quota-conversion jobs: the consumption (消耗量) commands, run by name from the consumption view, the
    // conversion pages and the quota navigation.
    public class QuotaConversionTests
    {

        // A project whose quota item holds Cement and Sand, shown with the quota item chosen on the bill page and
        // the consumption tab the bill screen made showing its materials.
        static ShownPage<BillQuantityForm> Consumption(out XmItem de, out ConsumeCompositionsFrm view)
        {
            var doc = DocumentModelTests.NewProject(out _, out de, out _);
            var sand = de.HLItems.NewItem();
            sand.BH = "C2";
            sand.MC = "Sand";
            sand.DJ = 7;
            var page = new ShownPage<BillQuantityForm>(doc, doc.Catalogs[0].Catalogs[0]);
            view = OpenProjectTests.BillTab<ConsumeCompositionsFrm>(page.View, de);
            return page;
        }

        static string[] Rows(cxTreeList tree) => tree.Nodes.Cast<TreeListNode>().Select(n => ((HLItem)n.Tag).MC).ToArray();

        static bool Run(DocumentWorkspace ws, ConsumeCompositionsFrm view, string cmd) => Run<Form>(() => view.InvokeAction(cmd), null);

        static void Ok(Form f) => f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();

        [Fact]
        public void BatchDelete_RemovesTheTickedMaterialsFromTheQuotaItemAndTheView_Undoable()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                var tree = view.tlMaterial;
                tree.FocusedNode = tree.Nodes[1];
                Assert.True(Run<MaterialBatchReplaceFrm>(() => view.InvokeAction("消耗量.批量删除"), f =>
                {
                    var ticked = f.Controls.OfType<cxTreeList>().Single().Nodes.Cast<TreeListNode>().Where(n => n.Checked);
                    Assert.Equal(new[] { "Sand" }, ticked.Select(n => ((HLItem)n.Tag).MC));
                    Ok(f);
                }));
                Assert.Equal(new[] { "Cement" }, de.HLItems.Select(h => h.MC));
                Assert.Equal(new[] { "Cement" }, Rows(tree));
                ws.UnDo();
                Assert.Equal(new[] { "Cement", "Sand" }, de.HLItems.Select(h => h.MC));
            }
        }

        [Fact]
        public void BatchReplace_TurnsTheTickedMaterialsIntoTheOneEntered_Undoable()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                view.tlMaterial.FocusedNode = view.tlMaterial.Nodes[0];
                Assert.True(Run<MaterialBatchReplaceFrm>(() => view.InvokeAction("消耗量.批量替换"), f =>
                {
                    var boxes = f.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToArray();
                    Assert.Equal("C1", boxes[0].Text);
                    boxes[0].Text = "C9";
                    boxes[1].Text = "Lime";
                    boxes[4].Text = "6";
                    Ok(f);
                }));
                Assert.Equal(new object[] { "C9", "Lime", 6.0, "C2", "Sand" }, new object[] { de.HLItems[0].BH, de.HLItems[0].MC, de.HLItems[0].DJ, de.HLItems[1].BH, de.HLItems[1].MC });
                Assert.Equal(1, page.Steps);
                ws.UnDo();
                Assert.Equal(new object[] { "C1", "Cement", 4.0 }, new object[] { de.HLItems[0].BH, de.HLItems[0].MC, de.HLItems[0].DJ });
            }
        }

        [Fact]
        public void Delete_RemovesTheSelectedMaterialOnceConfirmed_NoKeepsIt_Undoable()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                var tree = view.tlMaterial;
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[1]);
                Assert.True(Run<Form>(() => view.InvokeAction("消耗量.删除"), f => f.DialogResult = DialogResult.No));
                Assert.Equal(2, de.HLItems.Count);

                Assert.True(Run<Form>(() => view.InvokeAction("消耗量.删除"), f => f.DialogResult = DialogResult.Yes));
                Assert.Equal(new[] { "Cement" }, de.HLItems.Select(h => h.MC));
                Assert.Equal(new[] { "Cement" }, Rows(tree));
                ws.UnDo();
                Assert.Equal(new[] { "Cement", "Sand" }, de.HLItems.Select(h => h.MC));
            }
        }

        [Fact]
        public void Insert_PutsANewLineBeforeTheFocusedMaterial_Undoable()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                view.tlMaterial.FocusedNode = view.tlMaterial.Nodes[1];
                Assert.True(Run(ws, view, "消耗量.插入"));
                Assert.Equal(new[] { "C1", "A-1", "C2" }, de.HLItems.Select(h => h.BH));
                Assert.True(de.HLItems[1].IsInsert);
                Assert.Equal(new[] { "C1", "A-1", "C2" }, view.tlMaterial.Nodes.Cast<TreeListNode>().Select(n => ((HLItem)n.Tag).BH));
                ws.UnDo();
                Assert.Equal(new[] { "C1", "C2" }, de.HLItems.Select(h => h.BH));
            }
        }

        // A second 消耗量.插入 numbers its line after the first inserted one: A-1, then A-2.
        [Fact]
        public void InsertTwice_NumbersTheSecondLineAfterTheFirst()
        {
            using (var page = Consumption(out var de, out var view))
            {
                view.tlMaterial.FocusedNode = view.tlMaterial.Nodes[1];
                Assert.True(Run(page.Ws, view, "消耗量.插入"));
                Assert.True(Run(page.Ws, view, "消耗量.插入"));
                Assert.Equal(new[] { "A-1", "A-2" }, de.HLItems.Where(h => h.IsInsert).Select(h => h.BH).OrderBy(b => b));
            }
        }

        [Fact]
        public void CopyThenPaste_PutsACopyOfTheChosenMaterialAfterTheFocusedOne_Undoable()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                var tree = view.tlMaterial;
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                Assert.True(Run(ws, view, "消耗量.复制"));
                tree.FocusedNode = tree.Nodes[1];
                Assert.True(Run(ws, view, "消耗量.粘贴"));
                Assert.Equal(new[] { "Cement", "Sand", "Cement" }, de.HLItems.Select(h => h.MC));
                Assert.NotSame(de.HLItems[0], de.HLItems[2]);
                Assert.Equal(3.0, de.HLItems[2].SL);
                ws.UnDo();
                Assert.Equal(new[] { "Cement", "Sand" }, de.HLItems.Select(h => h.MC));
            }
        }

        [Fact]
        public void TemporaryDelete_MarksTheSelectedMaterial_CancelUnmarksIt_BothUndoable()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                var tree = view.tlMaterial;
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                Assert.True(Run(ws, view, "消耗量.临时删除"));
                Assert.Equal(new[] { true, false }, de.HLItems.Select(h => h.TempDel));
                Assert.True(Run(ws, view, "消耗量.取消临时删除"));
                Assert.False(de.HLItems[0].TempDel);
                ws.UnDo();
                Assert.True(de.HLItems[0].TempDel);
                ws.UnDo();
                Assert.False(de.HLItems[0].TempDel);
            }
        }

        [Fact]
        public void FindMaterial_OpensTheMaterialSearch_AndChangesNothing()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                Assert.True(Run<MaterialSearchFrm>(() => view.InvokeAction("消耗量.查找材料"), f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal(2, de.HLItems.Count);
                Assert.Equal(0, page.Steps);
            }
        }

        // The batch commands need a chosen material row: without one no dialog opens and nothing changes.
        [Fact]
        public void BatchDelete_WithNoMaterialRowChosen_OpensNothingAndKeepsTheMaterials()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                view.tlMaterial.FocusedNode = null;
                Assert.True(Run<Form>(() => view.InvokeAction("消耗量.批量删除"), null));
                Assert.Equal(new[] { "Cement", "Sand" }, de.HLItems.Select(h => h.MC));
                Assert.Equal(0, page.Steps);
            }
        }

        [Fact]
        public void CallSupplementaryLibrary_OpensTheLibraryDialog_CancelAddsNothing()
        {
            using (var page = Consumption(out var de, out var view))
            {
                var ws = page.Ws;
                Assert.True(Run<CallSupplementaryLibraryFrm>(() => view.InvokeAction("消耗量.调用补充库"), f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal(2, de.HLItems.Count);
                Assert.Equal(0, page.Steps);
            }
        }
    }
}
