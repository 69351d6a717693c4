using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;
using Xunit;
using static RaldaZa.QD2013.Tests.BillScreenTests;

namespace RaldaZa.QD2013.Tests
{
    // 工程量.标准组价: the window groups the bill items of the ticked unit projects by the ticked
    // conditions; the command puts one merged bill item per group under a temporary node of the
    // current unit project.
    public class StandardPricingTests
    {
        static XmItem Bill(Dwgc dw, string mc, double sl, string quota)
        {
            var qd = dw.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = "010401001001";
            qd.MC = mc;
            qd.DW = "m3";
            qd.SL = sl;
            var de = qd.NewItem();
            de.XmType = XmElementType.Dex;
            de.BH = quota;
            de.SL = 1;
            return qd;
        }

        static void Hosted(Document doc, System.Action<AppWorkspace1, DocumentWorkspace> job)
        {
            doc.FileName = Path.Combine(Path.GetTempPath(), "bzzj-" + System.Guid.NewGuid().ToString("N") + ".qd");
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                ws.Calcer = new CommandJobTests.CalcSpy();
                window.ActiveDocumentWorkspace = ws;
                try { job(window, ws); }
                finally
                {
                    window.RemoveDocumentWorkspace(ws);
                    window.Close();
                    File.Delete(doc.FileName);
                }
            }
        }

        [Fact]
        public void StandardPricing_MergesEqualBillsOfTheTickedUnitProjects_QuotasCarriedWhereAnyOfTheGroupCarries()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            qd2.DW = "m3";
            var dxgc = doc.Catalogs[0];
            var dw2 = dxgc.Catalogs.NewItem();
            var qd3 = Bill(dw2, "Brick wall", 3, "A4-9");
            var dw3 = dxgc.Catalogs.NewItem();
            Bill(dw3, "Brick wall", 100, "A4-7");
            Hosted(doc, (window, ws) =>
            {
                OpenBill(ws, dw);
                Assert.True(CommandJobTests.Run<BzzjFrm>(ws, "工程量.标准组价", f =>
                {
                    TreeListNodeOf(f, dw).SetValue(ENode.IsCarryDe, true);
                    var node2 = TreeListNodeOf(f, dw2);
                    node2.SetValue(ENode.IsCarryDe, true);
                    // dw3 stays unticked; only dw2 carries its quotas.
                    f.tlMain.FocusedNode = node2;
                    ((Button)f.Controls.Find("btnOption1", true).Single()).PerformClick();
                    ((Button)f.Controls.Find("btnOk", true).Single()).PerformClick();
                }));

                var temp = dw.Catalogs.Single(c => c.IsTemporaryCatalog);
                Assert.Same(temp, ws.ActiveCatalog);
                var merged = temp.GetXmItems(XmListType.Fbfx);
                Assert.Equal(new[] { "Earthwork", "Brick wall" }, merged.Select(x => x.MC).ToArray());
                // Earthwork stands only in dw, which carries nothing: its quantity, no quotas.
                Assert.Equal(qd1.SL, merged[0].SL);
                Assert.Empty(merged[0].XmItems);
                // Brick wall of dw (5) and dw2 (3), not dw3's; dw2 carries, so the group keeps the
                // quotas of its first bill (dw's).
                Assert.Equal(5 + 3, merged[1].SL);
                Assert.Equal(new[] { "A4-1" }, merged[1].XmItems.Select(x => x.BH).ToArray());
                Assert.Equal(new[] { qd2, qd3 }, doc.FbfxXmItemsDic[qd2.BzzjQdFilter]);
                // The bills themselves are left as they were.
                Assert.Equal(5, qd2.SL);
                Assert.Single(qd2.XmItems);
            });
        }

        static DevExpress.XtraTreeList.Nodes.TreeListNode TreeListNodeOf(BzzjFrm f, GcCatalog c)
        {
            return f.tlMain.FindNode(n => (n.Tag as BzzjItem)?.GcCatalog == c);
        }

        [Fact]
        public void StandardPricing_InTheReviewMode_OpensNoWindowAndLeavesTheBills()
        {
            var doc = TwoBills(out var dw, out _, out _);
            Hosted(doc, (window, ws) =>
            {
                OpenBill(ws, dw);
                JjCommon.IsShModel = true;
                try { CommandJobTests.Run<BzzjFrm>(ws, "工程量.标准组价", null); }
                finally { JjCommon.IsShModel = false; }
                Assert.Empty(dw.Catalogs);
                Assert.Null(doc.FbfxXmItemsDic);
            });
        }

        // The window's option box (chkOption) ticked marks every row's IsCgZj; unticked again, it clears the mark.
        [Fact]
        public void StandardPricing_TheOptionBoxUnticked_ClearsTheRowsMark()
        {
            var doc = TwoBills(out var dw, out _, out _);
            Hosted(doc, (window, ws) =>
            {
                OpenBill(ws, dw);
                var items = new System.Collections.Generic.List<BzzjItem>();
                CommandJobTests.Run<BzzjFrm>(ws, "工程量.标准组价", f =>
                {
                    var box = (CheckBox)f.Controls.Find("chkOption", true).Single();
                    box.Checked = true;
                    box.Checked = false;
                    f.tlMain.ForEachNode(n => items.Add((BzzjItem)n.Tag));
                    f.Close();
                });
                Assert.NotEmpty(items);
                Assert.DoesNotContain(items, i => i.IsCgZj);
            });
        }
    }
}
