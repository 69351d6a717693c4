using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The progress (验工) calculator and the price-adjustment commands, through the workspace as the
    // program creates it.
    public class ProgressCalcTests
    {
        // Runs a command whose dialogs come one after another: each modal dialog goes to the next
        // answer, which closes it; a dialog beyond the answers fails the test.
        static bool RunAll(DocumentWorkspace ws, string cmd, params Action<Form>[] answers)
        {
            var seen = new List<Form>();
            Form extra = null;
            bool result;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && !seen.Contains(x));
                    if (f == null) return;
                    seen.Add(f);
                    if (seen.Count <= answers.Length) answers[seen.Count - 1](f);
                    else { extra = extra ?? f; f.Close(); }
                };
                timer.Start();
                result = ws.InvokeAction(cmd);
            }
            Assert.True(extra == null, "unexpected dialog " + extra?.Text);
            Assert.Equal(answers.Length, seen.Count);
            return result;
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
                Assert.True(RunAll(ws, "工程.工程自动调价",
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
    }
}
