using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.材料汇总;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The main-material price page as the program registers it (its plug-in), with the 主要材料表
    // and 材料汇总 commands that run on it, by name, dialogs answered.
    public class MainMaterialTests
    {
        // The unit project of NewProject (cement: 3 per quota, quota quantity 2, price 4, so 6 at
        // 24) with a second material, sand (5 per quota, price 1, so 10 at 10), and the page the
        // program's plug-in makes, opened on the unit project.
        static DocumentWorkspace PricePage(out NewZyClPriceTableFrom view, out Dwgc dw)
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out _);
            var sand = de.HLItems.NewItem();
            sand.BH = "S1";
            sand.MC = "Sand";
            sand.SL = 5;
            sand.DJ = 1;
            dw = (Dwgc)doc.Catalogs[0].Catalogs[0];
            var ws = Open(doc);
            var page = ws.TcExpansions.TabPages.Cast<Control>().Single(p => p.Name == "主要材料价格表");
            view = page.Controls.OfType<NewZyClPriceTableFrom>().Single();
            ws.TcExpansions.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page;
            ws.ActiveCatalog = dw;
            return ws;
        }

        static string[] Rows(NewZyClPriceTableFrom view) =>
            view.treeListCbrClHz.Nodes.Select(n => n.DataAs<ZYCL>()).Select(z => z.JFCLH + ":" + z.MC).ToArray();

        [Fact]
        public void SetContractorMainMaterials_TopByAmount_KeepsTheMostExpensiveMaterials_AndShowsThemNumbered()
        {
            using (var ws = PricePage(out var view, out var dw))
            {
                Assert.True(Run<SetCbrZyclForm>(ws, "主要材料表.设置承包人主要材料", f =>
                {
                    All(f).OfType<RadioButton>().Single(r => r.Text == "是的").Checked = true;
                    All(f).OfType<TextBox>().Single().Text = "1";
                    All(f).OfType<Button>().Single(b => b.Text == "确定(&Y)").PerformClick();
                }));
                // cement's 24 beats sand's 10
                var zycl = Assert.Single(dw.ZyclPriceTable);
                Assert.Equal(new object[] { "Cement", "C1", 6.0, 4.0, "1" }, new object[] { zycl.MC, zycl.AssociatedMaBH, zycl.SL, zycl.DJ, zycl.JFCLH });
                Assert.Equal(new[] { "1:Cement" }, Rows(view));
            }
        }

        [Fact]
        public void ChooseFromTheSummary_TheChosenMaterialReplacesTheTable_CancelKeepsIt()
        {
            using (var ws = PricePage(out var view, out var dw))
            {
                var old = new ZYCL { MC = "Old" };
                dw.ZyclPriceTable.Add(old);
                Assert.True(Run<RcjSummarySelectForm>(ws, "主要材料表.从人材机汇总中选择", f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal(new[] { old }, dw.ZyclPriceTable.ToArray());

                Assert.True(Run<RcjSummarySelectForm>(ws, "主要材料表.从人材机汇总中选择", f =>
                {
                    // the all-types box lists every summary row; sand is ticked, then OK (the left one of the two bottom buttons)
                    All(f).OfType<CheckBox>().Single(c => !(c.Parent is GroupBox)).Checked = true;
                    f.BandList.Single(i => i.MC == "Sand").Selected = true;
                    f.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                }));
                var zycl = Assert.Single(dw.ZyclPriceTable);
                Assert.Equal(new object[] { "Sand", "S1", 10.0, "1" }, new object[] { zycl.MC, zycl.AssociatedMaBH, zycl.SL, zycl.JFCLH });
                Assert.Equal(new[] { "1:Sand" }, Rows(view));
            }
        }

        internal static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in All(child))
                    yield return d;
            }
        }
    }
}
