using System.Linq;
using System.Windows.Forms;
using HwHp17KdMbb9H16exS3;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.WorkSpace.工程目录.Others;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The partial summary (局部汇总): the commands of the catalog and of the bill screen open the
    // window on the chosen unit project of a project made by the new-project window; the items
    // ticked there are summed up on a copy of the project, and the copy's materials are the chosen
    // items' materials.
    public class PartialSummaryTests
    {
        // The user's two bills on the unit project, each with a quota: the first (quota 2) uses
        // cement 3 at 4, the second (quota 4) sand 7 at 2 and cement 0.5 at 4.
        static void TwoBills(Dwgc dw, out XmItem qd1, out XmItem qd2)
        {
            qd1 = Bill(dw, "010101001001", 10, "A1-1", 2);
            Material(qd1.XmItems[0], "C1", "Cement", 3, 4);
            qd2 = Bill(dw, "010401001001", 5, "A4-1", 4);
            Material(qd2.XmItems[0], "C2", "Sand", 7, 2);
            Material(qd2.XmItems[0], "C1", "Cement", 0.5, 4);
        }

        static XmItem Bill(Dwgc dw, string code, double quantity, string quota, double quotaQuantity)
        {
            var qd = dw.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = code;
            qd.SL = quantity;
            var de = qd.NewItem();
            de.XmType = XmElementType.Dex;
            de.BH = quota;
            de.SL = quotaQuantity;
            return qd;
        }

        static void Material(XmItem de, string code, string name, double quantity, double price)
        {
            var hl = de.HLItems.NewItem();
            hl.BH = code;
            hl.MC = name;
            hl.SL = quantity;
            hl.DJ = price;
        }

        // Ticks the bill item in the window's bill tree, as a click in its tick column does.
        static void Tick(局部汇总窗体 f, XmItem item)
        {
            var column = f.tlFbfx.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>()
                .Single(c => c.FieldName == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254570));
            f.tlFbfx.FindNode(n => n.Tag == item).SetValue(column, true);
        }

        // Clicks the summary button of the choice page.
        static void Summarize(局部汇总窗体 f)
        {
            f.Controls.OfType<TabControl>().Single().TabPages[0].Controls.OfType<Panel>().Single()
                .Controls.OfType<Button>().First().PerformClick();
        }

        static string[] Sums(局部汇总窗体 f)
        {
            return f.GetClHzList().Select(i => i.BH + ":" + i.SL + ":" + i.HJ).ToArray();
        }

        [Fact]
        public void CatalogCommand_OnANewProject_TheTickedBillAlone_IsSummedUp_TheProjectKeepsBoth()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                TwoBills(dw, out var qd1, out var qd2);
                ProgramPath.Choose(ws, dw);
                string[] sums = null;
                int pageAfter = -1;
                Assert.True(CommandJobTests.Run<局部汇总窗体>(ws, "目录.局部汇总", f =>
                {
                    Tick(f, qd2);
                    Summarize(f);
                    sums = Sums(f);
                    pageAfter = f.Controls.OfType<TabControl>().Single().SelectedIndex;
                    f.Close();
                }));
                // The second bill's quota (4) uses sand 7 at 2 and cement 0.5 at 4.
                Assert.Equal(new[] { "C1:2:8", "C2:28:56" }, sums);
                Assert.Equal(1, pageAfter);
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
            });
        }

        [Fact]
        public void BillCommand_OnANewProject_BothBillsTicked_TheirMaterialsAreMergedByCode()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                TwoBills(dw, out var qd1, out var qd2);
                ProgramPath.Choose(ws, dw);
                Assert.IsType<BillQuantityForm>(ws.ActiveExpansionView);
                string[] sums = null;
                Assert.True(CommandJobTests.Run<局部汇总窗体>(ws, "工程量.局部汇总", f =>
                {
                    Tick(f, qd1);
                    Tick(f, qd2);
                    Summarize(f);
                    sums = Sums(f);
                    f.Close();
                }));
                // Cement: 3 a unit of the first quota (2) and 0.5 of the second (4), at 4.
                Assert.Equal(new[] { "C1:8:32", "C2:28:56" }, sums);
            });
        }

        [Fact]
        public void BillCommand_InStepByStepSummaryMode_IsRefusedWithItsMessage_NoWindowOpens()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var was = AppSetting.CurCalcHzFs;
            AppSetting.CurCalcHzFs = 工程汇总方式.逐级汇总;
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                {
                    ws.ActiveCatalog = dw;
                    BillScreenTests.ShowBillPage(ws);
                    Form seen = null;
                    Assert.True(CommandJobTests.Run<Form>(ws, "工程量.局部汇总", f => { seen = f; f.Close(); }));
                    Assert.IsNotType<局部汇总窗体>(seen);
                    Assert.Empty(Application.OpenForms.OfType<局部汇总窗体>());
                }
            }
            finally
            {
                AppSetting.CurCalcHzFs = was;
            }
        }
    }
}
