using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The navigation and conversion windows that bill-screen commands open, run by the command's
    // name on the bill page of an open document with two bill items.
    public class NavigationTests
    {
        static Document TwoBills(out Dwgc dw, out XmItem qd1, out XmItem qd2)
        {
            var doc = DocumentModelTests.NewProject(out qd1, out _, out _);
            dw = (Dwgc)doc.Catalogs[0].Catalogs[0];
            qd2 = dw.XmItems.NewItem();
            qd2.XmType = XmElementType.Qdx;
            qd2.BH = "010401001001";
            qd2.SL = 5;
            return doc;
        }

        class Calcs : ICalcer
        {
            public int Count;
            public void CalcActiveCatalog(bool force) { Count++; }
            public void Calc(CalcType type, bool force) { }
            public void CalcProject(bool force) { }
            public void CalcRelationActiveCatalog(bool force) { }
            public void CalcElement(Element element, bool force) { }
            public void CalcTopXm() { }
            public double CalcExp(string expression) { return 0; }
            public double CalcValue(string formula) { return 0; }
            public FyTable CalcZhdjByXmItem(XmItem xmItem) { return null; }
        }

        static BillQuantityForm OpenBill(DocumentWorkspace ws, GcCatalog catalog, XmItem focus)
        {
            ws.ActiveCatalog = catalog;
            BillScreenTests.ShowBillPage(ws);
            var view = Assert.IsType<BillQuantityForm>(ws.ActiveExpansionView);
            Application.DoEvents();
            var node = view.tlItems.FindNode(n => n.Tag == focus);
            view.tlItems.FocusedNode = node;
            view.tlItems.Selection.Clear();
            view.tlItems.Selection.Add(node);
            return view;
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        // The user's picks in the batch-call window: a bill item with a quota item under it in the
        // picked-items tree, both ticked, the call mode chosen, then OK.
        static void Pick(NewBillRationNavigationFrm f, CallModel mode, XmItem bill, XmItem quota)
        {
            var picked = Find<cxTreeList>(f, "cxTreeList1");
            var billNode = picked.AddNode(null, bill);
            picked.AddNode(billNode, quota).Checked = true;
            billNode.Checked = true;
            Find<ComboBox>(f, "cbProject").SelectedIndex = (int)mode;
            Find<Button>(f, "button1").PerformClick();
        }

        static XmItem NewItem(XmElementType type, string bh)
        {
            return new XmItem { XmType = type, BH = bh };
        }

        [Fact]
        public void BatchCall_InsertsThePickedBillWithItsQuotaAfterTheFocusedBill_OneUndoTakesItOut()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var bill = NewItem(XmElementType.Qdx, "010101003001");
            var quota = NewItem(XmElementType.Dex, "A1-9");
            using (var ws = CommandJobTests.Open(doc))
            {
                var calcs = new Calcs();
                ws.Calcer = calcs;
                OpenBill(ws, dw, qd1);
                Assert.True(CommandJobTests.Run<NewBillRationNavigationFrm>(ws, "工程量.批量调用", f => Pick(f, CallModel.Insert, bill, quota)));
                Assert.Equal(new[] { qd1, bill, qd2 }, dw.XmItems.ToArray());
                Assert.Equal(new[] { quota }, bill.XmItems.ToArray());
                Assert.Equal(1, calcs.Count);
                Assert.Single(ws.History.UndoStack);
                ws.UnDo();
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
            }
        }

        [Fact]
        public void BatchCall_AddModeAppendsAtTheEnd_CancelAddsNothingButStillRecalculates()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var bill = NewItem(XmElementType.Qdx, "010101003001");
            var quota = NewItem(XmElementType.Dex, "A1-9");
            using (var ws = CommandJobTests.Open(doc))
            {
                var calcs = new Calcs();
                ws.Calcer = calcs;
                OpenBill(ws, dw, qd1);
                Assert.True(CommandJobTests.Run<NewBillRationNavigationFrm>(ws, "工程量.批量调用", f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
                Assert.Empty(ws.History.UndoStack);
                Assert.Equal(1, calcs.Count);

                Assert.True(CommandJobTests.Run<NewBillRationNavigationFrm>(ws, "工程量.批量调用", f => Pick(f, CallModel.Add, bill, quota)));
                Assert.Equal(new[] { qd1, qd2, bill }, dw.XmItems.ToArray());
                Assert.Equal(new[] { quota }, bill.XmItems.ToArray());
            }
        }
    }
}
