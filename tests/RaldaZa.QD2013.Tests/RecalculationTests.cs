using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // Recalculation through the calculator that the document workspace creates for its document.
    public class RecalculationTests
    {
        // Prices and totals keep two decimals (the calculator's default rule), rounded as written
        // (through decimal), midpoints away from zero.
        static double R2(double v) => (double)Math.Round(Convert.ToDecimal(v), 2, MidpointRounding.AwayFromZero);

        internal static HLItem Line(XmItem de, string bh, string lb, double sl, double dj, bool jj = false)
        {
            var hl = de.HLItems.NewItem();
            hl.BH = bh;
            hl.MC = bh;
            hl.LB = lb;
            hl.SL = sl;
            hl.DJ = dj;
            hl.IsJj = jj;
            return hl;
        }

        internal static XmItem Bill(Dwgc dw, string bh, double sl, double deSl, out XmItem de)
        {
            var qd = dw.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = bh;
            qd.SL = sl;
            de = qd.NewItem();
            de.XmType = XmElementType.Dex;
            de.BH = bh + "-1";
            de.SL = deSl;
            return qd;
        }

        // One unit project with two bill items; each bill has one quota item with labour, material
        // and machine lines.
        static Document Project(out Dwgc dw, out XmItem qd1, out XmItem de1, out XmItem qd2, out XmItem de2)
        {
            var doc = new Document { Name = "P" };
            dw = doc.NewItem().NewItem();
            dw.Name = "U";
            qd1 = Bill(dw, "010101001001", 12.5, 1.2, out de1);
            Line(de1, "R1", "人工", 0.35, 86.4);
            Line(de1, "C1", "材料", 1.02, 47.3);
            Line(de1, "J1", "机械", 0.08, 612.55);
            qd2 = Bill(dw, "010101002001", 3, 0.75, out de2);
            Line(de2, "R2", "人工", 1.4, 86.4);
            Line(de2, "C2", "材料", 2.5, 13.07);
            Line(de2, "J2", "机械", 0.11, 420);
            doc.OnAfterNewDocument();
            return doc;
        }

        // The calculator's rule for items priced by unit price (the default way): a quota item's price
        // is the sum of consumption times price of its lines, a bill item's price the sum of its quota
        // items' totals (their quantities are per unit of the bill), each total the price times the
        // quantity.
        static double QuotaPrice(XmItem de) => R2(de.HLItems.Sum(h => h.SL * h.DJ));

        [Fact]
        public void CalcProject_PricesQuotaAndBillItemsAndTotalsTheUnitProject()
        {
            using (var ws = CommandJobTests.Open(Project(out var dw, out var qd1, out var de1, out var qd2, out var de2)))
            {
                Assert.IsType<ProjectCalcer>(ws.Calcer);
                ws.Calcer.CalcProject(true);

                double de1Dj = QuotaPrice(de1), de1Hj = R2(de1Dj * de1.SL);
                double de2Dj = QuotaPrice(de2), de2Hj = R2(de2Dj * de2.SL);
                double qd1Dj = R2(de1Hj), qd1Hj = R2(qd1Dj * qd1.SL);
                double qd2Dj = R2(de2Hj), qd2Hj = R2(qd2Dj * qd2.SL);
                Assert.Equal(new[] { de1Dj, de1Hj, de2Dj, de2Hj }, new[] { de1.DJ, de1.HJ, de2.DJ, de2.HJ });
                Assert.Equal(new[] { qd1Dj, qd1Hj, qd2Dj, qd2Hj }, new[] { qd1.DJ, qd1.HJ, qd2.DJ, qd2.HJ });
                Assert.Equal(qd1Hj + qd2Hj, dw.JE, 6);
                Assert.Equal(dw.JE, ws.Document.GetJe(), 6);
                Assert.True(qd1.Calced && dw.Calced);
            }
        }

        // The bill list's auto-summary: a labour-summary item takes as its quantity the labour days of
        // the quota items tagged with its code (consumption times quota quantity, bills of quantity 1).
        [Fact]
        public void CalcProject_ALabourSummaryItemTakesTheLabourDaysOfTheQuotaItemsTaggedWithItsCode()
        {
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            var fx = dw.NewItem();
            XmItem Tagged(string bh, double rg, double deSl)
            {
                var qd = fx.XmItems.NewItem();
                qd.XmType = XmElementType.Qdx;
                qd.BH = bh;
                qd.SL = 1;
                var de = qd.NewItem();
                de.XmType = XmElementType.Dex;
                de.SL = deSl;
                de.GrTag = "T1";
                Line(de, "R" + bh, "人工", rg, 86.4);
                return de;
            }
            Tagged("1", 0.35, 1.2);
            Tagged("2", 1.4, 0.75);
            var sum = fx.XmItems.NewItem();
            sum.XmType = XmElementType.Qdx;
            sum.BH = "T1";
            sum.XmHzType = XmHzType.GrHz;
            sum.GrTag = RaldaZa.QD2013.PrjCalc.XmDict.Instance.GetItem(252802);
            doc.OnAfterNewDocument();
            using (var ws = CommandJobTests.Open(doc))
            {
                ws.Calcer.CalcProject(true);
                Assert.Equal(0.35 * 1.2 + 1.4 * 0.75, sum.SL, 6);
            }
        }

        // On a unit project the measure list's labour-summary item takes the labour days tagged with its
        // code both in the sub-projects and in the unit project's own measure list.
        [Fact]
        public void CalcProject_AUnitProjectsMeasureSummaryItemAlsoTakesTheTaggedMeasureItemsOfTheUnitProject()
        {
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            var fx = dw.NewItem();
            XmItem Tagged(XmList list, string bh, double rg, double deSl)
            {
                var qd = list.NewItem();
                qd.XmType = XmElementType.Qdx;
                qd.BH = bh;
                qd.SL = 1;
                var de = qd.NewItem();
                de.XmType = XmElementType.Dex;
                de.SL = deSl;
                de.GrTag = "T1";
                Line(de, "R" + bh, "人工", rg, 86.4);
                return de;
            }
            Tagged(fx.XmItems, "1", 0.35, 1.2);
            Tagged(dw.CsItems, "2", 1.4, 0.75);
            var sum = dw.CsItems.NewItem();
            sum.XmType = XmElementType.Qdx;
            sum.BH = "T1";
            sum.XmHzType = XmHzType.GrHz;
            sum.GrTag = RaldaZa.QD2013.PrjCalc.XmDict.Instance.GetItem(252802);
            doc.OnAfterNewDocument();
            using (var ws = CommandJobTests.Open(doc))
            {
                ws.Calcer.CalcProject(true);
                Assert.Equal(0.35 * 1.2 + 1.4 * 0.75, sum.SL, 6);
            }
        }

        [Fact]
        public void ChangedMaterialPrice_Recalculated_ChangesOnlyTheTotalsThatDependOnIt()
        {
            using (var ws = CommandJobTests.Open(Project(out var dw, out var qd1, out var de1, out var qd2, out var de2)))
            {
                ws.Calcer.CalcProject(true);
                double qd2Hj = qd2.HJ, de2Hj = de2.HJ, before = dw.JE;

                // The price update as the program makes it: the project's material table, then the lines.
                var c1 = de1.HLItems.Single(h => h.BH == "C1");
                var prices = ws.Document.GetHelpers().CljgHelper;
                prices.FindAndUpdateMaterial(c1, 52.1);
                prices.ApplyLastestCljg(ws.Document);
                ws.Calcer.CalcProject(false);

                double de1Hj = R2(QuotaPrice(de1) * de1.SL), qd1Hj = R2(R2(de1Hj) * qd1.SL);
                Assert.Equal(52.1, c1.DJ);
                Assert.Equal(new[] { de1Hj, qd1Hj }, new[] { de1.HJ, qd1.HJ });
                Assert.Equal(new[] { de2Hj, qd2Hj }, new[] { de2.HJ, qd2.HJ });
                Assert.Equal(qd1Hj + qd2Hj, dw.JE, 6);
                Assert.NotEqual(before, dw.JE);
            }
        }

        [Fact]
        public void BillItemWithEmptyQuantity_KeepsItsPriceAndAddsNothingToTheUnitProject()
        {
            using (var ws = CommandJobTests.Open(Project(out var dw, out var qd1, out var de1, out var qd2, out var de2)))
            {
                qd2.SL = 0;
                ws.Calcer.CalcProject(true);

                // With no quantity the bill still takes its price from its quota items; its total is zero.
                Assert.Equal(R2(R2(QuotaPrice(de2) * de2.SL)), qd2.DJ);
                Assert.Equal(0, qd2.HJ);
                Assert.Equal(qd1.HJ, dw.JE, 6);
                Assert.True(qd1.HJ > 0);
            }
        }

        // The other ways of pricing a bill item: a fixed price keeps its unit price; pricing by total
        // takes the unit price from the rounded total and rebuilds the total from that price.
        [Fact]
        public void PriceModes_FixedPriceKeepsItsPrice_TotalModeRebuildsTheTotalFromTheRoundedPrice()
        {
            using (var ws = CommandJobTests.Open(Project(out var dw, out var qd1, out var de1, out var qd2, out var de2)))
            {
                qd1.ZJFS = XmZjfs.YjFs;
                qd1.DJ = 100.5;
                qd2.ZJFS = XmZjfs.HjFs;
                qd2.SL = 7;
                ws.Calcer.CalcProject(true);

                Assert.Equal(new[] { 100.5, R2(100.5 * qd1.SL) }, new[] { qd1.DJ, qd1.HJ });
                double total = R2(QuotaPrice(de2) * de2.SL);
                double price = R2(total / qd2.SL);
                double miss = R2(price * qd2.SL) - total;
                if (miss != 0)
                    price = R2(price - miss / qd2.SL);
                Assert.Equal(new[] { price, R2(price * qd2.SL) }, new[] { qd2.DJ, qd2.HJ });
                Assert.Equal(qd1.HJ + qd2.HJ, dw.JE, 6);
            }
        }

        [Fact]
        public void TemporarilyDeletedBillItem_KeepsItsPriceButAddsNothing()
        {
            using (var ws = CommandJobTests.Open(Project(out var dw, out var qd1, out var de1, out var qd2, out var de2)))
            {
                qd1.TempDel = true;
                ws.Calcer.CalcProject(true);

                Assert.Equal(R2(R2(QuotaPrice(de1) * de1.SL)), qd1.DJ);
                Assert.Equal(0, qd1.HJ);
                Assert.Equal(qd2.HJ, dw.JE, 6);
            }
        }

        // The bill screen recalculates the item it edits: the item and its quota items are priced again.
        [Fact]
        public void CalcElement_OnABillItem_PricesItAgainFromItsQuotaLines()
        {
            using (var ws = CommandJobTests.Open(Project(out var dw, out var qd1, out var de1, out var qd2, out var de2)))
            {
                ws.Calcer.CalcProject(true);
                de1.HLItems.Single(h => h.BH == "R1").DJ = 120;
                ws.Calcer.CalcElement(qd1, true);

                double de1Hj = R2(QuotaPrice(de1) * de1.SL);
                Assert.Equal(new[] { de1Hj, R2(de1Hj), R2(R2(de1Hj) * qd1.SL) }, new[] { de1.HJ, qd1.DJ, qd1.HJ });
            }
        }

        [Fact]
        public void MinAmountCheck_CalculatesAnUncalculatedProjectBeforeItShowsTheCheck()
        {
            using (var ws = CommandJobTests.Open(Project(out var dw, out var qd1, out var de1, out var qd2, out var de2)))
            {
                Assert.False(ws.Document.Calced);
                Assert.True(CommandJobTests.Run<MinAmountCheckForm>(ws, "工程.最低金额检查", f => f.DialogResult = System.Windows.Forms.DialogResult.OK));

                Assert.True(ws.Document.Calced && dw.Calced);
                Assert.NotEqual(0, dw.JE);
            }
        }
        static void Click(System.Windows.Forms.Form f, string button)
        {
            var b = (System.Windows.Forms.Button)f.GetType().GetField(button, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
            b.PerformClick();
        }

        // The material picker of the unified pricing forms: "all", "select all", OK hand back every
        // material of the project (one per code), each with all its consumption records locked.
        [Fact]
        public void LockingMaterials_AllSelectAllOk_HandsBackEveryMaterialOfTheProjectLocked()
        {
            using (var ws = CommandJobTests.Open(Project(out var dw, out var qd1, out var de1, out var qd2, out var de2)))
            using (var f = new LockingMaterialsForm(ws, true))
            {
                f.Show();
                Click(f, "groupButton1");
                Click(f, "bottomButton1");
                Click(f, "bottomButton4");

                Assert.Equal(System.Windows.Forms.DialogResult.OK, f.DialogResult);
                Assert.Equal(new[] { "C1", "C2", "J1", "J2", "R1", "R2" }, f.BandList.Select(i => i.BH).OrderBy(b => b));
                Assert.All(f.BandList, i => Assert.True(i.HLRecList.All(r => r.Locked)));
            }
        }

        // Typing in the picker's search box lists the materials whose name holds the text; clearing it lists all again.
        [Fact]
        public void LockingMaterials_SearchBoxFiltersTheListByName()
        {
            using (var ws = CommandJobTests.Open(Project(out _, out _, out _, out _, out _)))
            using (var f = new LockingMaterialsForm(ws, true))
            {
                f.Show();
                var box = CommandJobTests.All(f).OfType<System.Windows.Forms.TextBox>().Single();
                var list = CommandJobTests.All(f).OfType<RaldaZa.UIControl.cxTreeList>().Single();
                box.Text = "J";
                Assert.Equal(new[] { "J1", "J2" }, list.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => ((RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem)n.Tag).BH).OrderBy(b => b));
                box.Text = "";
                Assert.Equal(6, list.Nodes.Count);
            }
        }
    }
}
