using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // An item's quantity follows its quantity expression (XmItem.SlExp) when the program sets it.
    public class QuantityExpressionTests
    {
        // On a new project's bill (from 工程量.批量调用), 工程量.工程量系数调整 with a fixed quantity of 12.5 writes it as
        // the bill's quantity expression, which gives the bill its quantity; the catalog's recalculation keeps it,
        // and undo gives the old quantity back; in 系数 mode the expression takes the typed factor.
        [Fact]
        public void QuantityCoefficientAdjust_AFixedQuantity_TheBillsExpressionGivesItsQuantity()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                FixQuantity(ws, 12.5m);
                Assert.Equal(new object[] { "12.5", 12.5 }, new object[] { bill.SlExp, bill.SL });
                // 系数 mode appends the typed expression, the plain number bracketed full-width.
                BillScreenTests.Focus(view, bill);
                Assert.True(CommandJobTests.Run<基础单价.右键菜单窗体.工程量系数调整窗体>(ws, "工程量.工程量系数调整", f =>
                {
                    CommandJobTests.All(f).OfType<TextBox>().Single(t => !(t.Parent is UpDownBase)).Text = "*2";
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(new object[] { "（12.5）*2", 25.0 }, new object[] { bill.SlExp, bill.SL });
                ws.UnDo();
                ws.UnDo();
                Assert.Equal(1.0, bill.SL);
            });
        }

        // 系数 mode with 包含子项 on a bill priced by total (合价) that has no quantity expression of its own (as
        // 工程量.批量调用 lands it): the bill keeps none, its quota's expression still takes the typed factor.
        [Fact]
        public void QuantityCoefficientAdjust_WithChildren_OnABillWithoutAnExpression_AdjustsItsQuota()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                var quota = bill.XmItems.Single();
                BillScreenTests.Focus(view, quota);
                FixQuantity(ws, 3m);
                Assert.True(string.IsNullOrEmpty(bill.SlExp));
                bill.ZJFS = XmZjfs.HjFs; // children are adjusted through a bill priced by total, not by unit price
                BillScreenTests.Focus(view, bill);
                Assert.True(CommandJobTests.Run<基础单价.右键菜单窗体.工程量系数调整窗体>(ws, "工程量.工程量系数调整", f =>
                {
                    var all = CommandJobTests.All(f).ToList();
                    all.OfType<TextBox>().Single(t => !(t.Parent is UpDownBase)).Text = "*2";
                    all.OfType<CheckBox>().Single(c => c.Text == "包含子项").Checked = true;
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal("（3）*2", quota.SlExp);
            });
        }

        // 工程量.工程量系数调整 with a fixed quantity on a quota whose unit carries a multiple (the library's A1-1, per
        // 100m2): the quota's SLBDS takes the quantity divided by that multiple.
        [Fact]
        public void QuantityCoefficientAdjust_AFixedQuantity_OnAQuotaPer100m2_DividesItsSlbdsBy100()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                var quota = bill.XmItems.Single();
                Assert.Equal("100m2", quota.DW);
                BillScreenTests.Focus(view, quota);
                FixQuantity(ws, 12.5m);
                Assert.Equal(new[] { "12.5", "0.125" }, new[] { quota.SlExp, quota.SLBDS });
            });
        }

        // 工程量.工程量系数调整 on the focused item in its 工程量 mode: the quantity typed, then OK.
        static void FixQuantity(DocumentWorkspace ws, decimal quantity)
        {
            Assert.True(CommandJobTests.Run<基础单价.右键菜单窗体.工程量系数调整窗体>(ws, "工程量.工程量系数调整", f =>
            {
                var all = CommandJobTests.All(f).ToList();
                all.OfType<RadioButton>().Single(r => r.Text == "工程量").Checked = true;
                all.OfType<NumericUpDown>().Single().Value = quantity;
                f.DialogResult = DialogResult.OK;
            }));
        }
    }
}
