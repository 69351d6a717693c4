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
    // window on the chosen unit project; the items ticked there are summed up on a copy of the
    // project, and the copy's materials are the chosen items' materials.
    public class PartialSummaryTests
    {
        // A unit project with two bills, each with a quota: the first uses cement, the second sand
        // and cement.
        static Document TwoBills(out Dwgc dw, out XmItem qd1, out XmItem qd2)
        {
            var doc = DocumentModelTests.NewProject(out qd1, out _, out _);
            dw = (Dwgc)doc.Catalogs[0].Catalogs[0];
            qd2 = dw.XmItems.NewItem();
            qd2.XmType = XmElementType.Qdx;
            qd2.BH = "010401001001";
            qd2.SL = 5;
            var de2 = qd2.NewItem();
            de2.XmType = XmElementType.Dex;
            de2.BH = "A4-1";
            de2.SL = 4;
            var sand = de2.HLItems.NewItem();
            sand.BH = "C2";
            sand.MC = "Sand";
            sand.SL = 7;
            sand.DJ = 2;
            var cement = de2.HLItems.NewItem();
            cement.BH = "C1";
            cement.MC = "Cement";
            cement.SL = 0.5;
            cement.DJ = 4;
            // Its measure fees and other items, as every unit project has.
            dw.FyTables.Add(new FyTable { FyType = FyTableType.FyCs });
            dw.FyTables.Add(new FyTable { FyType = FyTableType.FyQt });
            return doc;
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
        public void CatalogCommand_TheTickedBillAlone_IsSummedUp_TheProjectKeepsBoth()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var was = AppSetting.CurCalcHzFs;
            AppSetting.CurCalcHzFs = 工程汇总方式.单位工程;
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                {
                    ws.ActiveCatalog = dw;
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
                }
            }
            finally
            {
                AppSetting.CurCalcHzFs = was;
            }
        }

        [Fact]
        public void BillCommand_BothBillsTicked_TheirMaterialsAreMergedByCode()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var was = AppSetting.CurCalcHzFs;
            AppSetting.CurCalcHzFs = 工程汇总方式.单位工程;
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                {
                    ws.ActiveCatalog = dw;
                    BillScreenTests.ShowBillPage(ws);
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
                }
            }
            finally
            {
                AppSetting.CurCalcHzFs = was;
            }
        }

        [Fact]
        public void BillCommand_InStepByStepSummaryMode_IsRefusedWithItsMessage_NoWindowOpens()
        {
            var doc = TwoBills(out var dw, out _, out _);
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
