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
        // One unit project: qd1 (010101001001, quantity 10) with a quota item de1 (quantity 2,
        // one cement line 3 x 4), qd2 "Brick wall" with quota A4-1.
        internal static Document TwoBills(out Dwgc dw, out XmItem qd1, out XmItem qd2)
        {
            var doc = DocumentModelTests.NewProject(out qd1, out _, out _);
            dw = doc.Catalogs[0].Catalogs[0];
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

        // The unit project's pages are made when it is chosen; the user then picks the 分部分项 tab.
        internal static void ShowBillPage(DocumentWorkspace ws)
        {
            ws.TcExpansions.SelectedTabPage = ws.TcExpansions.TabPages.Single(p => p.Name == "分部分项");
        }

        internal static BillQuantityForm OpenBill(DocumentWorkspace ws, GcCatalog catalog)
        {
            ws.ActiveCatalog = catalog;
            ShowBillPage(ws);
            var view = Assert.IsType<BillQuantityForm>(ws.ActiveExpansionView);
            Application.DoEvents();
            return view;
        }

        // The item focused and chosen on the bill page, as a click does.
        internal static void Focus(BillQuantityForm view, XmItem item)
        {
            var node = view.tlItems.FindNode(n => n.Tag == item);
            view.tlItems.FocusedNode = node;
            view.tlItems.Selection.Clear();
            view.tlItems.Selection.Add(node);
        }

        static XmItem[] Rows(TreeListNodes nodes)
        {
            return nodes.Cast<TreeListNode>().Select(n => n.Tag as XmItem).ToArray();
        }

        [Fact]
        public void UnitProjectChosenInTheMainWindowsCatalog_BillPageShowsItsBillItemsAndTheirQuotas()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                ws.CatalogView.Select(ws.CatalogView.GetTreeNode(dw));
                Application.DoEvents();
                Assert.Same(dw, ws.ActiveCatalog);
                ShowBillPage(ws);
                var view = Assert.IsType<BillQuantityForm>(ws.ActiveExpansionView);
                Assert.Equal("分部分项", ws.ActiveExpansionViewName);
                Assert.Equal(new[] { qd1, qd2 }, Rows(view.tlItems.Nodes));
                Assert.Equal(new[] { qd1.XmItems[0] }, Rows(view.tlItems.Nodes[0].Nodes));
                Assert.Equal(new[] { qd2.XmItems[0] }, Rows(view.tlItems.Nodes[1].Nodes));
                window.RemoveDocumentWorkspace(ws);
                window.Close();
            }
        }

        // The message box draws its text itself: it is read from the box's own string fields.
        static string MessageText(Form box)
        {
            return string.Join(" ", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
        }

        [Fact]
        public void BillCommands_AddInsertMoveDelete_EachUndoneAndRedone()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var ws = CommandJobTests.Open(doc))
            {
                var calcs = new CommandJobTests.CalcSpy();
                ws.Calcer = calcs;
                var view = OpenBill(ws, dw);

                // Add: a new bill item after the focused one, in the same list.
                Focus(view, qd2);
                Assert.True(ws.InvokeAction("工程量.增加"));
                Assert.Equal(3, dw.XmItems.Count);
                var added = dw.XmItems[2];
                Assert.Same(added, view.ActiveXmItem);
                added.XmType = XmElementType.Qdx; // as when its bill code is entered

                // Insert a quota item under it.
                Assert.True(ws.InvokeAction("工程量.增加子项"));
                Assert.Single(added.XmItems);
                var quota = added.XmItems[0];

                // Move the new bill item up, above qd2.
                Focus(view, added);
                Assert.True(ws.InvokeAction("工程量.上移"));
                Assert.Equal(new[] { qd1, added, qd2 }, dw.XmItems.ToArray());
                Assert.Equal(1, calcs.Count("catalog"));

                // Delete it (with its quota item).
                Focus(view, added);
                Assert.True(CommandJobTests.Run<Form>(ws, "工程量.删除", f => f.DialogResult = DialogResult.Yes));
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());

                // Undo back to the start, one step at a time.
                ws.UnDo();
                Assert.Equal(new[] { qd1, added, qd2 }, dw.XmItems.ToArray());
                Assert.Equal(new[] { quota }, added.XmItems.ToArray());
                ws.UnDo();
                Assert.Equal(new[] { qd1, qd2, added }, dw.XmItems.ToArray());
                ws.UnDo();
                Assert.Empty(added.XmItems);
                ws.UnDo();
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());

                // Redo all four.
                for (int i = 0; i < 4; i++)
                    Assert.True(ws.History.Redo());
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
                ws.History.Undo();
                Assert.Equal(new[] { qd1, added, qd2 }, dw.XmItems.ToArray());
                Assert.Equal(new[] { quota }, added.XmItems.ToArray());
            }
        }

        [Fact]
        public void QuantityCoefficientAdjust_DialogsFixedQuantityGoesToTheSelectedBillItem_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var ws = CommandJobTests.Open(doc))
            {
                var calcs = new CommandJobTests.CalcSpy();
                ws.Calcer = calcs;
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                Assert.True(CommandJobTests.Run<基础单价.右键菜单窗体.工程量系数调整窗体>(ws, "工程量.工程量系数调整", f =>
                {
                    var all = f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).ToList();
                    all.OfType<RadioButton>().Single(r => r.Text == "工程量").Checked = true;
                    all.OfType<NumericUpDown>().Single().Value = 12.5m;
                    f.DialogResult = DialogResult.OK;
                }));
                // The unit has no multiple, so the expression and the quantity both read 12.5.
                Assert.Equal("12.5", qd1.SlExp);
                Assert.Equal("12.5", qd1.SLBDS);
                Assert.Null(qd2.SlExp);
                Assert.Equal(1, calcs.Count("catalog"));
                ws.UnDo();
                Assert.Null(qd1.SlExp);
                Assert.Null(qd1.SLBDS);
            }
        }

        [Fact]
        public void CopyConversionToSameQuotas_WithABillRowChosenInsteadOfAQuota_IsRefusedWithItsMessage()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var ws = CommandJobTests.Open(doc))
            {
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                string said = null;
                Assert.True(CommandJobTests.Run<Form>(ws, "工程量.复制换算应用于相同定额", f =>
                {
                    said = MessageText(f);
                    f.Close();
                }));
                Assert.Contains("请选择一个定额", said);
                Assert.Empty(ws.History.UndoStack);
            }
        }

        [Fact]
        public void ClearExpressions_ClearsTheChosenBillItemAndItsQuotas_OthersKeepTheirs_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var de1 = qd1.XmItems[0];
            qd1.JSS = "2*5";
            de1.JSS = "1+1";
            qd2.JSS = "3";
            using (var ws = CommandJobTests.Open(doc))
            {
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                // The range dialog takes the rows chosen on the bill screen (the workspace's selection).
                Assert.True(CommandJobTests.Run<工程量.右键菜单窗体.清空计算式窗体>(ws, "工程量.清空计算式", f => f.DialogResult = DialogResult.OK));
                Assert.Equal(new[] { "", "", "3" }, new[] { qd1.JSS, de1.JSS, qd2.JSS });
                ws.UnDo();
                Assert.Equal(new[] { "2*5", "1+1", "3" }, new[] { qd1.JSS, de1.JSS, qd2.JSS });
            }
        }

        [Fact]
        public void MergeBills_SameCodeBillMovesItsQuotasAndQuantityIntoTheChosenOne_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var de1 = qd1.XmItems[0];
            var qd3 = dw.XmItems.NewItem();
            qd3.XmType = XmElementType.Qdx;
            qd3.BH = qd1.BH;
            qd3.SL = 4;
            var de3 = qd3.NewItem();
            de3.XmType = XmElementType.Dex;
            using (var ws = CommandJobTests.Open(doc))
            {
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                Assert.True(CommandJobTests.Run<工程量.右键菜单窗体.清单合并窗体>(ws, "工程量(清单).合并", f => f.DialogResult = DialogResult.OK));
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
                Assert.Equal(new[] { de1, de3 }, qd1.XmItems.ToArray());
                Assert.Equal(10 + 4, qd1.SL);
                ws.UnDo();
                Assert.Equal(new[] { qd1, qd2, qd3 }, dw.XmItems.ToArray());
                Assert.Equal(new[] { de1 }, qd1.XmItems.ToArray());
                Assert.Equal(new[] { de3 }, qd3.XmItems.ToArray());
                Assert.Equal(10, qd1.SL);
            }
        }

        [Fact]
        public void CopyQuotasToSameBills_EachSameCodeBillGetsACopyOfTheChosenBillsQuotas_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            doc.GcInfo.JJLX = "清单计价";
            var de1 = qd1.XmItems[0];
            de1.BH = "A1-1";
            var qd3 = dw.XmItems.NewItem();
            qd3.XmType = XmElementType.Qdx;
            qd3.BH = qd1.BH;
            using (var ws = CommandJobTests.Open(doc))
            {
                var calcs = new CommandJobTests.CalcSpy();
                ws.Calcer = calcs;
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                Assert.True(CommandJobTests.Run<工程量.右键菜单窗体.复制定额于相同清单窗体>(ws, "工程量.复制定额于相同清单", f => f.DialogResult = DialogResult.OK));
                var copy = Assert.Single(qd3.XmItems);
                Assert.NotSame(de1, copy);
                Assert.Equal("A1-1", copy.BH);
                Assert.Equal(new[] { de1 }, qd1.XmItems.ToArray());
                Assert.Empty(qd2.XmItems.Where(x => x.BH == "A1-1"));
                ws.UnDo();
                Assert.Empty(qd3.XmItems);
            }
        }

        [Fact]
        public void FindItem_FindNextFocusesTheNextMatchingItemOnTheBillScreen_ThenWrapsAround()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            qd1.XmItems[0].MC = "Brick foundation";
            using (var ws = CommandJobTests.Open(doc))
            {
                ws.Calcer = new CommandJobTests.CalcSpy();
                var view = OpenBill(ws, dw);
                Assert.True(ws.InvokeAction("工程量.项目查找"));
                var find = 工程量.右键菜单窗体.查找窗体.GetInstance(ws, XmListType.Fbfx);
                try
                {
                    Assert.True(find.Visible);
                    find.FindText = "Brick";
                    Assert.Same(qd1.XmItems[0], find.FindNext());
                    Assert.Same(qd1.XmItems[0], view.tlItems.FocusedNode.Tag);
                    Assert.Same(qd2, find.FindNext());
                    Assert.Same(qd2, view.tlItems.FocusedNode.Tag);
                    Assert.Same(qd1.XmItems[0], find.FindNext());
                }
                finally
                {
                    find.Close();
                }
            }
        }

        [Fact]
        public void QuotaChosenInTheNavigation_IsInsertedUnderTheFocusedBillItem_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            // The lists' item types, as a saved document holds them: bills in the unit project, quotas under a bill.
            dw.XmItems.XmType = XmElementType.Qdx;
            qd2.XmItems.XmType = XmElementType.Dex;
            using (var ws = CommandJobTests.Open(doc))
            {
                ws.Calcer = new CommandJobTests.CalcSpy();
                var view = OpenBill(ws, dw);
                ws.Activate(); // as the main window does when the workspace becomes the active one
                Focus(view, qd2);
                var ration = new RationData { BH = "A1-5", MC = "Dig trench", DW = "m3", DJ = 12 };
                // The navigation hands the chosen quota to the workspace, which passes it to the bill screen.
                Assert.True(CommandJobTests.Run<Form>(() => { ws.InvokeData(new QDCommon.InvokeDataObj(ration, QDCommon.InvokeDataActionKind.Add)); return true; }, null));
                var added = qd2.XmItems.Last();
                Assert.Equal(2, qd2.XmItems.Count);
                Assert.Equal("A1-5", added.BH);
                Assert.True(added.IsDex());
                ws.UnDo();
                Assert.Single(qd2.XmItems);
            }
        }

        // A new unit project's bill page, no bill on it and no row focused: the bill screen shows its tabs (the
        // features and contents tab chosen), and 工程.表格设置 there opens the column designer.
        [Fact]
        public void EmptyBillPage_ShowsTheBillScreensTabs_TableSettingsOpensTheColumnDesigner()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                ProgramPath.Choose(ws, ws.Document.Catalogs[0].Catalogs[0]);
                var view = ProgramPath.Page<BillQuantityForm>(ws);
                Assert.Empty(view.tlItems.Nodes);
                Assert.Null(view.tlItems.FocusedNode);
                var tabs = CommandJobTests.All(view).OfType<DevExpress.XtraTab.XtraTabControl>().Single();
                Assert.Equal("特征及内容", tabs.SelectedTabPage?.Name);
                Assert.True(CommandJobTests.Run<RaldaZa.UIControl.LayoutDesignerForm>(() => window.InvokeAction("工程.表格设置"), f => f.DialogResult = DialogResult.Cancel));
            });
        }
    }
}
