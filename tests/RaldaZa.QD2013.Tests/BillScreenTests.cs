using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The bill screen (分部分项) as the program opens it: a unit project chosen in a document
    // workspace's catalog shows its bill items on the bill page; commands run by name.
    public class BillScreenTests
    {
        static Document TwoBills(out Dwgc dw, out XmItem qd1, out XmItem qd2)
        {
            var doc = DocumentModelTests.NewProject(out qd1, out _, out _);
            dw = (Dwgc)doc.Catalogs[0].Catalogs[0];
            qd1.MC = "Earthwork";
            qd2 = dw.XmItems.NewItem();
            qd2.XmType = XmElementType.Qdx;
            qd2.BH = "010401001001";
            qd2.MC = "Brick wall";
            qd2.SL = 5;
            var de2 = qd2.NewItem();
            de2.XmType = XmElementType.Dex;
            de2.BH = "A4-1";
            de2.SL = 1;
            return doc;
        }

        static BillQuantityForm OpenBill(DocumentWorkspace ws, GcCatalog catalog)
        {
            ws.ActiveCatalog = catalog;
            var view = Assert.IsType<BillQuantityForm>(ws.ActiveExpansionView);
            Application.DoEvents();
            return view;
        }

        static XmItem[] Rows(TreeListNodes nodes)
        {
            return nodes.Cast<TreeListNode>().Select(n => n.Tag as XmItem).ToArray();
        }

        [Fact]
        public void UnitProjectChosen_BillPageShowsItsBillItemsAndTheirQuotas()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var ws = CommandJobTests.Open(doc))
            {
                var view = OpenBill(ws, dw);
                Assert.Equal("分部分项", ws.ActiveExpansionViewName);
                Assert.Equal(new[] { qd1, qd2 }, Rows(view.tlItems.Nodes));
                Assert.Equal(new[] { qd1.XmItems[0] }, Rows(view.tlItems.Nodes[0].Nodes));
                Assert.Equal(new[] { qd2.XmItems[0] }, Rows(view.tlItems.Nodes[1].Nodes));
            }
        }
    }
}
