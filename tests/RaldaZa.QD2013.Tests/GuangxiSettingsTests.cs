using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Forms;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class GuangxiSettingsTests
    {
        // Unit project > part > bill item > two quota items; the first quota holds a category "2"
        // material (30 per unit) made of one mix-ratio component, the second an ordinary material.
        static DocumentWorkspace Open(out XmItem qd, out XmItem mixed, out XmItem plain)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var doc = new Document { Name = "P" };
            var part = doc.NewItem().NewItem().NewItem();
            qd = part.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = "010101001001";
            qd.MC = "Wall";
            mixed = qd.NewItem();
            mixed.XmType = XmElementType.Dex;
            mixed.BH = "A1-1";
            mixed.MC = "Concrete";
            mixed.SL = 2;
            mixed.DefaultHL = "C20";
            var concrete = mixed.HLItems.NewItem();
            concrete.LB = "2";
            concrete.SL = 30;
            concrete.BcpItems.NewItem().SL = 0.5;
            plain = qd.NewItem();
            plain.XmType = XmElementType.Dex;
            plain.BH = "A1-2";
            plain.HLItems.NewItem().LB = "1";
            doc.OnAfterNewDocument();
            var ws = new DocumentWorkspace();
            ws.InitDocument(doc);
            ws.ActiveCatalog = part;
            return ws;
        }

        static string Text(DevExpress.XtraTreeList.TreeList tree, DevExpress.XtraTreeList.Nodes.TreeListNode node, string field)
            => node.GetDisplayText(tree.Columns[field]);

        [Fact]
        public void AuxiliaryWindow_ListsMixRatioQuotas_DoubleClickAppliesTheMark_DefaultClearsIt()
        {
            XmItem qd, mixed, plain;
            using (var ws = Open(out qd, out mixed, out plain))
            using (var form = new 广西设置窗口(ws, "辅助功能"))
            {
                form.Show();
                Application.DoEvents();
                var main = form.TlMain;
                // The bill item with the one quota whose category "2" material has a composition;
                // listing it resets its HL to the default.
                Assert.Equal(1, main.Nodes.Count);
                Assert.Equal("Wall", Text(main, main.Nodes[0], "Col_XmMc"));
                Assert.Equal(new[] { "A1-1" }, main.Nodes[0].Nodes.Select(n => Text(main, n, "Col_Code")).ToArray());
                Assert.Equal("C20", mixed.HL);
                Assert.Equal("C20", Text(main, main.Nodes[0].Nodes[0], "Col_Category"));

                // The lower list holds the door marks; double-clicking the second applies its mark
                // to every quota item of the upper tree (as the Ys mark under this title), the bill
                // item keeps none.
                var plus = form.TlPlus;
                Assert.Equal(11, plus.Nodes.Count);
                Assert.Equal("4510034", Text(plus, plus.Nodes[1], "Col_Code"));
                plus.FocusedNode = plus.Nodes[1];
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plus, new object[] { EventArgs.Empty });
                Assert.Equal("4501", mixed.TemporaryYsXx);
                Assert.Null(mixed.TemporaryBsXx);
                Assert.Null(qd.TemporaryYsXx);

                // The default button clears both marks again.
                ((Button)form.Controls["btnDefault"]).PerformClick();
                Assert.Null(mixed.TemporaryYsXx);
                ((Button)form.Controls["btnOK"]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
