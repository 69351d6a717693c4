using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The progress (验工) calculator and the price-adjustment commands, through the workspace as the
    // program creates it.
    public class ProgressCalcTests
    {
        // The period figures round as written (through decimal), midpoints away from zero:
        // quantities to three places, amounts to two (the default precision rule).
        static double R(double v, int places) => (double)Math.Round(Convert.ToDecimal(v), places, MidpointRounding.AwayFromZero);

        static XmItem Bill(Dwgc dw, string bh, double sl, double deSl, double lineSl, double lineDj, out XmItem de)
        {
            var qd = dw.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = bh;
            qd.SL = sl;
            de = qd.NewItem();
            de.XmType = XmElementType.Dex;
            de.BH = bh + "-1";
            de.SL = deSl;
            var hl = de.HLItems.NewItem();
            hl.BH = "C" + bh;
            hl.LB = "材料";
            hl.SL = lineSl;
            hl.DJ = lineDj;
            return qd;
        }

        // A progress document: one unit project (with its fee tables) holding two bill items, each
        // with one quota item and one material line, and two valuation periods.
        static Document ProgressProject(out Dwgc dw, out XmItem qd1, out XmItem de1, out XmItem qd2, out XmItem de2)
        {
            var doc = new Document { Name = "P", DocumentType = DocumentType.dtYanGong };
            dw = doc.NewItem().NewItem();
            foreach (var type in new[] { FyTableType.FyCs, FyTableType.FyQt, FyTableType.FyQtFy, FyTableType.FyZjhz })
                dw.FyTables.Add(new FyTable { FyType = type });
            qd1 = Bill(dw, "010101001001", 12.5, 1.2, 1.02, 47.3, out de1);
            qd2 = Bill(dw, "010101002001", 3, 0.75, 2.5, 13.07, out de2);
            doc.OnAfterNewDocument();
            doc.PeriosdTable.NewItem();
            doc.PeriosdTable.NewItem();
            doc.AddElementPeriod(1);
            return doc;
        }

        static void Period(XmItem qd, int i, double sbSl, double sbDj, double sdSl, double sdDj)
        {
            var p = qd.YG.Periods[i];
            p.Sb_Sl = sbSl;
            p.Sb_Dj = sbDj;
            p.Sd_Sl = sdSl;
            p.Sd_Dj = sdDj;
        }

        [Fact]
        public void ProgressDocument_TwoPeriodsRecalculated_GivesEachPeriodsQuantitiesAndAmounts()
        {
            int count = AppSetting.CurPeriodCount;
            try
            {
                AppSetting.CurPeriodCount = 2;
                var doc = ProgressProject(out var dw, out var qd1, out var de1, out var qd2, out var de2);
                Period(qd1, 0, 5.12345, 60.89, 5.0004, 60.5);
                Period(qd1, 1, 7.4, 60.89, 7.38888, 60.5);
                Period(qd2, 0, 1.0006, 24.51, 0.9994, 24.5);
                Period(qd2, 1, 2, 24.51, 1.5, 24.5);
                using (var ws = CommandJobTests.Open(doc))
                {
                    ws.Calcer.CalcProject(true);
                }

                // Each period's quantity is rounded to three places and its amount is the period's
                // own unit price times that quantity, rounded to two.
                void Check(XmItem qd, int i, double sbSl, double sbDj, double sdSl, double sdDj)
                {
                    var p = qd.YG.Periods[i];
                    Assert.Equal(new[] { R(sbSl, 3), R(sbDj * R(sbSl, 3), 2), R(sdSl, 3), R(sdDj * R(sdSl, 3), 2) },
                        new[] { p.Sb_Sl, p.Sb_Hj, p.Sd_Sl, p.Sd_Hj });
                }
                Check(qd1, 0, 5.12345, 60.89, 5.0004, 60.5);
                Check(qd1, 1, 7.4, 60.89, 7.38888, 60.5);
                Check(qd2, 0, 1.0006, 24.51, 0.9994, 24.5);
                Check(qd2, 1, 2, 24.51, 1.5, 24.5);
                // The bill's summary holds the approved quantities and amounts of all periods.
                Assert.Equal(qd1.YG.Periods.Sum(p => p.Sd_Sl), qd1.YG.Summary.Wc_Sl, 9);
                Assert.Equal(qd1.YG.Periods.Sum(p => p.Sd_Hj), qd1.YG.Summary.Wc_Hj, 9);
                // The unit project's periods hold the sums of its bill items' period amounts.
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(qd1.YG.Periods[i].Sb_Hj + qd2.YG.Periods[i].Sb_Hj, dw.YG.Periods[i].HT_SBJE, 9);
                    Assert.Equal(qd1.YG.Periods[i].Sd_Hj + qd2.YG.Periods[i].Sd_Hj, dw.YG.Periods[i].HT_SDJE, 9);
                }
                Assert.True(dw.Calced);
            }
            finally
            {
                AppSetting.CurPeriodCount = count;
            }
        }

        // Under unit-project summary, a cost-summary fee whose formula names a fee-file rate as J01 and the rate's name
        // takes the unit project's rate as a fraction: 1000 at 8 gives 80.
        [Fact]
        public void ProgressDocument_AFeeFormulaNamingAFeeFileRate_TakesTheUnitProjectsRate()
        {
            var mode = AppSetting.CurCalcHzFs;
            try
            {
                AppSetting.CurCalcHzFs = QDCommon.枚举.工程汇总方式.单位工程;
                var doc = ProgressProject(out var dw, out _, out _, out _, out _);
                var rate = dw.FlTable.FlItems.NewItem();
                rate.Name = "GLF";
                rate.Fl = 8;
                var fee = dw.FyTables.Single(t => t.FyType == FyTableType.FyZjhz).FyItems.NewItem();
                fee.BL = "A";
                fee.JSS = "1000*J01GLF";
                using (var ws = CommandJobTests.Open(doc))
                {
                    ws.Calcer.CalcProject(true);
                }
                Assert.Equal(80, fee.HJ, 9);
            }
            finally
            {
                AppSetting.CurCalcHzFs = mode;
            }
        }

        [Fact]
        public void ProgressDocument_GroupsSumTheirBillsPeriodAmounts_MeasuresPriceTheirPeriodsByTheItemPrice()
        {
            int count = AppSetting.CurPeriodCount;
            try
            {
                AppSetting.CurPeriodCount = 2;
                var doc = new Document { Name = "P", DocumentType = DocumentType.dtYanGong };
                var dw = doc.NewItem().NewItem();
                foreach (var type in new[] { FyTableType.FyCs, FyTableType.FyQt, FyTableType.FyQtFy, FyTableType.FyZjhz })
                    dw.FyTables.Add(new FyTable { FyType = type });
                // A sub-section group holding one bill item, and one measure item.
                var group = dw.XmItems.NewItem();
                group.XmType = XmElementType.Fbfx;
                var qd = group.NewItem();
                qd.XmType = XmElementType.Qdx;
                qd.SL = 10;
                var de = qd.NewItem();
                de.XmType = XmElementType.Dex;
                de.SL = 1;
                var line = de.HLItems.NewItem();
                line.SL = 2;
                line.DJ = 15.5;
                var cs = dw.CsItems.NewItem();
                cs.XmType = XmElementType.Qdx;
                cs.SL = 1;
                var csDe = cs.NewItem();
                csDe.XmType = XmElementType.Dex;
                csDe.SL = 1;
                var csLine = csDe.HLItems.NewItem();
                csLine.SL = 1;
                csLine.DJ = 800;
                doc.OnAfterNewDocument();
                doc.PeriosdTable.NewItem();
                doc.PeriosdTable.NewItem();
                doc.AddElementPeriod(1);
                Period(qd, 0, 3.3333, 31, 3, 31);
                Period(qd, 1, 4, 31, 4.0004, 31);
                // The measure's periods carry no price of their own.
                Period(cs, 0, 0.4, 0, 0.35, 0);
                Period(cs, 1, 0.6, 0, 0.6, 0);
                using (var ws = CommandJobTests.Open(doc))
                {
                    ws.Calcer.CalcProject(true);
                }

                double csDj = 1 * 800;
                Assert.Equal(csDj, cs.DJ);
                for (int i = 0; i < 2; i++)
                {
                    var p = qd.YG.Periods[i];
                    Assert.Equal(R(31 * p.Sb_Sl, 2), p.Sb_Hj);
                    // The group's period amounts are its bill items' amounts; so are the unit
                    // project's, which take the sub-section list's top items.
                    Assert.Equal(new[] { p.Sb_Hj, p.Sd_Hj }, new[] { group.YG.Periods[i].Sb_Hj, group.YG.Periods[i].Sd_Hj });
                    Assert.Equal(new[] { p.Sb_Hj, p.Sd_Hj }, new[] { dw.YG.Periods[i].HT_SBJE, dw.YG.Periods[i].HT_SDJE });
                    // A measure's period amount is the measure's own unit price times the period's
                    // quantity.
                    var m = cs.YG.Periods[i];
                    Assert.Equal(new[] { R(csDj * m.Sb_Sl, 2), R(csDj * m.Sd_Sl, 2) }, new[] { m.Sb_Hj, m.Sd_Hj });
                }
                Assert.Equal(new[] { 3.333, 4.0 }, qd.YG.Periods.Select(p => p.Sb_Sl));
                Assert.Equal(new[] { 320d, 280d }, new[] { cs.YG.Periods[0].Sb_Hj, cs.YG.Periods[0].Sd_Hj });
            }
            finally
            {
                AppSetting.CurPeriodCount = count;
            }
        }

        [Fact]
        public void AutoAdjust_MakesTheControlPricePinsNegativeItemsAndRecalculates()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out var de, out var hl);
            var dw = doc.Catalogs[0].Catalogs[0];
            var fx = dw.NewItem();
            var neg = dw.XmItems.NewItem();
            neg.XmType = XmElementType.Qdx;
            neg.SL = -2;
            var negDe = neg.NewItem();
            negDe.XmType = XmElementType.Dex;
            negDe.SL = 1;
            var line = negDe.HLItems.NewItem();
            line.SL = 1.5;
            line.DJ = 7;
            // The sub-section's measure table holds the fee whose base is back-solved from the
            // control price when the fee is locked.
            var cs = new FyTable { FyType = FyTableType.FyCs };
            fx.FyTables.Add(cs);
            var fee = cs.FyItems.NewItem();
            fee.BL = global::ResourceStrings.StringTable.lCt3WjtfUFd(231992);
            fee.HJ = 1200;
            fee.FL = 3;
            double total = 0;
            using (var ws = CommandJobTests.Open(doc))
            {
                Assert.IsType<Fxgc>(fx);
                Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("工程.工程自动调价"),
                    f => f.DialogResult = DialogResult.Yes,
                    f => f.DialogResult = DialogResult.Yes,
                    f =>
                    {
                        var form = (PriceAdjustment.AutoAdjustForm)f;
                        Assert.True(form.isLockAqwmsgf);
                        form.AcceptButton.PerformClick();
                        total = form.Total;
                    }));
            }
            // Unit price: consumption times price of the quota lines, times the quota quantity per
            // bill unit; total: price times quantity.
            double qdDj = hl.SL * hl.DJ * de.SL, qdHj = qdDj * qd.SL;
            double negDj = line.SL * line.DJ * negDe.SL;
            Assert.Equal(new[] { qd.SL, qdDj, qdHj }, new[] { qd.KZJ.SL, qd.KZJ.DJ, qd.KZJ.HJ });
            Assert.True(fx.IsKZJ && doc.Jjyj.LockAqwmsgf);
            Assert.Equal("H=" + (1200 / 3 / 0.01) + "%", fee.JSS);
            // The bill item with a negative quantity keeps the price it had, now as a fixed price.
            Assert.Equal(XmZjfs.YjFs, neg.ZJFS);
            Assert.Equal(negDj, neg.DJ);
            Assert.Equal(negDj * neg.SL, neg.HJ);
            Assert.Equal(qdHj + negDj * neg.SL, total);
        }

        // 工程.工程自动调价 with its lock question answered no: the document stays unlocked. In a sub-section's
        // provisional-sum table a row whose expression names a variable keeps it, and its child row's expression
        // still becomes its amount (500 at rate 2 gives "H=25000%").
        [Fact]
        public void AutoAdjust_LockAnsweredNo_LeavesTheDocumentUnlocked_RewritesTheChildrenOfAKeptExpression()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var fx = doc.Catalogs[0].Catalogs[0].NewItem();
            var zlj = new FyTable { FyType = FyTableType.FyZlj };
            fx.FyTables.Add(zlj);
            var group = zlj.FyItems.NewItem();
            group.JSS = "A1";
            group.HJ = 800;
            var child = group.FyItems.NewItem();
            child.JSS = "1000-500";
            child.HJ = 500;
            child.FL = 2;
            using (var ws = CommandJobTests.Open(doc))
            {
                Assert.True(CommandJobTests.RunAll(() => ws.InvokeAction("工程.工程自动调价"),
                    f => f.DialogResult = DialogResult.Yes,
                    f => f.DialogResult = DialogResult.No,
                    f => ((PriceAdjustment.AutoAdjustForm)f).AcceptButton.PerformClick()));
            }
            Assert.False(doc.Jjyj.LockAqwmsgf);
            Assert.Equal("A1", group.JSS);
            Assert.Equal("H=25000%", child.JSS);
        }
    }
}
