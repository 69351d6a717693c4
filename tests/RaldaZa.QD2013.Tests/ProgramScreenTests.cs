using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Forms;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class ProgramScreenTests
    {
        static void Bill(Fxgc part, string bh, string mc, double hj)
        {
            var x = part.XmItems.NewItem();
            x.XmType = XmElementType.Qdx;
            x.BH = bh;
            x.MC = mc;
            x.DW = "m3";
            x.HJ = hj;
        }

        [Fact]
        public void MainItemsDialog_ListsTheUnitProjectsBillItems_TopCountMarksTheLargest()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            var earth = dw.NewItem();
            var walls = dw.NewItem();
            var brick = walls.NewItem();
            Bill(earth, "010101001001", "Excavation", 500);
            Bill(walls, "010502001001", "Column", 800);
            Bill(brick, "010401001001", "Brick wall", 1200);
            // Another unit project's items are not listed.
            Bill(doc.NewItem().NewItem().NewItem(), "X", "Other", 9999);
            doc.OnAfterNewDocument();

            using (var ws = new DocumentWorkspace())
            {
                ws.InitDocument(doc);
                ws.ActiveCatalog = brick;
                using (var form = new 广西设置主要项目窗口(ws))
                {
                    form.Show();
                    Application.DoEvents();
                    var tree = form.tlMain;
                    string[] Column(string field) => tree.Nodes.Select(n => n.GetDisplayText(tree.Columns[field])).ToArray();

                    // One flat row per bill item of the unit project's parts, sub-parts before their parent.
                    Assert.Equal(3, tree.Nodes.Count);
                    Assert.All(tree.Nodes, n => Assert.True(n.Level == 0 && n.Nodes.Count == 0));
                    Assert.Equal(new[] { "Excavation", "Brick wall", "Column" }, Column("MC"));
                    Assert.Equal(new[] { "010101001001", "010401001001", "010502001001" }, Column("BH"));
                    Assert.Equal(new[] { "m3", "m3", "m3" }, Column("DW"));
                    Assert.Equal(new[] { "500", "1200", "800" }, Column("HJ"));
                    Assert.Equal(new[] { "", "", "" }, Column("Zyxm"));

                    // "Pick by count" with 2 marks the two largest amounts on the listed rows.
                    form.Controls["cbxTopCount"].Text = "2";
                    ((Button)form.Controls["btnTopCount"]).PerformClick();
                    Application.DoEvents();
                    Assert.Equal(3, tree.Nodes.Count);
                    Assert.Equal(new[] { "", "是", "是" }, Column("Zyxm"));
                    // The rows are copies: the project's own items stay unmarked.
                    Assert.False(walls.XmItems[0].Zyxm || brick.XmItems[0].Zyxm);
                }
            }
        }
    }
}
