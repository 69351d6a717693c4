using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using Xunit;
using static RaldaZa.QD2013.Tests.BillScreenTests;

namespace RaldaZa.QD2013.Tests
{
    // The bill screen's remaining commands (工程量 and the measure/inspection ones), each run by its
    // name on an open bill screen, its dialog answered as a user would.
    public class BillCommandTests
    {
        static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                if (x is T t) yield return t;
                foreach (T y in All<T>(x)) yield return y;
            }
        }

        static void Ok(Form f)
        {
            f.DialogResult = DialogResult.OK;
        }

        static DocumentWorkspace Open(Document doc, out CommandJobTests.CalcSpy calcs)
        {
            var ws = CommandJobTests.Open(doc);
            ws.Calcer = calcs = new CommandJobTests.CalcSpy();
            return ws;
        }

        [Fact]
        public void FivePoles_AddsTheEnteredQuotaUnderTheChosenBill_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var ws = Open(doc, out _))
            {
                var view = OpenBill(ws, dw);
                Focus(view, qd2);
                Assert.True(CommandJobTests.Run<工程量.Forms.五支杆窗体>(ws, "五支杆", f =>
                {
                    All<ComboBox>(f).Single().SelectedIndex = 1;
                    All<TextBox>(f).First(t => !(t.Parent is UpDownBase)).Text = "D1-5";
                    All<NumericUpDown>(f).Single().Value = 3;
                    Ok(f);
                }));
                var de = qd2.XmItems.Last();
                Assert.Equal(new[] { "A4-1", "D1-5" }, qd2.XmItems.Select(x => x.BH).ToArray());
                Assert.Equal(3, de.SL);
                Assert.Equal(XmElementType.Dex, de.XmType);
                Assert.Single(qd1.XmItems);
                ws.UnDo();
                Assert.Equal(new[] { "A4-1" }, qd2.XmItems.Select(x => x.BH).ToArray());
            }
        }

        static HLItem Labour(XmItem de, double sl)
        {
            var rg = de.HLItems.NewItem();
            rg.LB = ClUtils.RgClLb;
            rg.MC = "Labour";
            rg.SL = sl;
            return rg;
        }

        [Fact]
        public void TerrainCoefficient_OkMultipliesTheTickedQuotasLabour_CancelTakesItBack()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var de1 = qd1.XmItems[0];
            var cement = de1.HLItems[0];
            var rg = Labour(de1, 2);
            using (var ws = Open(doc, out var calcs))
            {
                OpenBill(ws, dw);
                Assert.True(CommandJobTests.Run<工程量.Forms.TerrainCoefficient>(ws, "地形系数", f => { f.Xs = 1.5; f.Apply(); Ok(f); }));
                Assert.Equal(3, rg.SL);
                Assert.Equal(3, cement.SL);
                Assert.Equal(1, calcs.Count("catalog"));
                // Applied in the dialog and then cancelled: the command undoes what it recorded.
                Assert.True(CommandJobTests.Run<工程量.Forms.TerrainCoefficient>(ws, "地形系数", f => { f.Xs = 2; f.Apply(); f.DialogResult = DialogResult.Cancel; }));
                Assert.Equal(3, rg.SL);
                Assert.Equal(1, calcs.Count("catalog"));
            }
        }

        [Fact]
        public void StandardEarthwork_AddsTheEnteredBillItemWithTheCurrentPricingMode()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var ws = Open(doc, out _))
            {
                OpenBill(ws, dw);
                Assert.True(CommandJobTests.Run<工程量.Forms.标准土方窗体>(ws, "标准土方", f =>
                {
                    All<TextBox>(f).First().Text = "010101002001";
                    All<NumericUpDown>(f).Single().Value = 7;
                    Ok(f);
                }));
                Assert.Equal(3, dw.XmItems.Count);
                var qd = dw.XmItems[2];
                Assert.Equal(new object[] { "010101002001", "土方", 7.0, true }, new object[] { qd.BH, qd.MC, qd.SL, qd.IsQdx() });
            }
        }

        [Fact]
        public void SteelMemberTransport_TheMatchingBillGetsTheChosenLoadBandsQuota()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var zzl = new 载重量 { BH = "011705001", MC = "Steel transport" };
            zzl.Gds.Add(new 载重量档 { MC = "<10t", DeBh = "T-1" });
            zzl.Gds.Add(new 载重量档 { MC = ">=10t", DeBh = "T-2" });
            载重量单位t.载重量s.Add(zzl);
            var qd = dw.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = "011705001001";
            qd.YBH = "011705001";
            qd.MC = "Steel transport";
            try
            {
                using (var ws = Open(doc, out _))
                {
                    OpenBill(ws, dw);
                    Assert.True(CommandJobTests.Run<工程量.大型钢构件运输>(ws, "新增加大型钢构件运输", f =>
                    {
                        All<ComboBox>(f).Single().SelectedIndex = 1;
                        All<NumericUpDown>(f).Single().Value = 12;
                        Ok(f);
                    }));
                    var de = Assert.Single(qd.XmItems);
                    Assert.Equal(new object[] { "T-2", 12.0 }, new object[] { de.BH, de.SL });
                    Assert.Equal(3, dw.XmItems.Count);
                }
            }
            finally
            {
                载重量单位t.载重量s.Remove(zzl);
            }
        }

        [Fact]
        public void EquipmentInspection_TheMatchingBillGetsTheHeightBandsCraneAndLiftInspections()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var yg = new Jzwyg { BH = "011706001", MC = "Inspection" };
            yg.Gds.Add(new Gd { MC = "<50m", TdjcCount = 1, TdBh = "J-1", DtjcCount = 0, DtBh = "J-2" });
            yg.Gds.Add(new Gd { MC = ">=50m", TdjcCount = 2, TdBh = "J-1", DtjcCount = 3, DtBh = "J-2" });
            建筑物檐高Unit.Jzwygs.Add(yg);
            var qd = dw.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = "011706001001";
            qd.YBH = "011706001";
            qd.MC = "Inspection";
            try
            {
                using (var ws = Open(doc, out _))
                {
                    OpenBill(ws, dw);
                    Assert.True(CommandJobTests.Run<工程量.大型机械设备检测>(ws, "新增加大型设备机械检测", f =>
                    {
                        All<ComboBox>(f).Single().SelectedIndex = 1;
                        Ok(f);
                    }));
                    Assert.Equal(new[] { "J-1 2", "J-2 3" }, qd.XmItems.Select(x => x.BH + " " + x.SL).ToArray());
                }
            }
            finally
            {
                建筑物檐高Unit.Jzwygs.Remove(yg);
            }
        }

        [Fact]
        public void BatchUpdatePriceComposition_RecalculatesEachTickedBillsComposition()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var ws = Open(doc, out var calcs))
            {
                OpenBill(ws, dw);
                Assert.True(CommandJobTests.Run<工程量.Forms.批量更新综合价组成窗体>(ws, "工程量.批量更新综合价组成", f =>
                {
                    All<CheckedListBox>(f).Single().SetItemChecked(0, false);
                    Ok(f);
                }));
                Assert.Equal(1, calcs.Count("zhdj"));
            }
        }

        [Fact]
        public void BatchReplace_SameCodeQuotasOfTheUnitProjectBecomeTheEnteredOne_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var de1 = qd1.XmItems[0];
            var de2 = qd2.XmItems[0];
            de1.BH = "A4-1";
            using (var ws = Open(doc, out _))
            {
                var view = OpenBill(ws, dw);
                Focus(view, de2);
                Assert.True(CommandJobTests.Run<工程量.Forms.BatchReplaceXmForm>(ws, "工程量.批量替换", f => { f.NewDeBh = "A5-2"; Ok(f); }));
                Assert.Equal(new object[] { "A5-2", 2.0 }, new object[] { qd1.XmItems[0].BH, qd1.XmItems[0].SL });
                Assert.Equal(new object[] { "A5-2", 1.0 }, new object[] { qd2.XmItems[0].BH, qd2.XmItems[0].SL });
                ws.UnDo();
                Assert.Equal(new[] { de1 }, qd1.XmItems.ToArray());
                Assert.Equal(new[] { de2 }, qd2.XmItems.ToArray());
            }
        }

        [Fact]
        public void BatchSetMainItems_BillsNamedAsEnteredBecomeMainItems_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            using (var ws = Open(doc, out _))
            {
                OpenBill(ws, dw);
                Assert.True(CommandJobTests.Run<工程量.Forms.批量设置主要项目主要材料名称标识窗体>(ws, "工程量.批量设置主要项目", f => { f.Names = "Brick"; Ok(f); }));
                Assert.Equal(new[] { false, true }, new[] { qd1.Zyxm, qd2.Zyxm });
                ws.UnDo();
                Assert.False(qd2.Zyxm);
            }
        }

        [Fact]
        public void ApplyPricingMode_TheTickedQuotaTakesTheChosenQuotasMode_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var de1 = qd1.XmItems[0];
            var de2 = qd2.XmItems[0];
            de2.ZJFS = XmZjfs.YjFs;
            using (var ws = Open(doc, out _))
            {
                var view = OpenBill(ws, dw);
                Focus(view, de2);
                Assert.True(CommandJobTests.Run<工程量.右键菜单窗体.应用组价方式于选定定额窗体>(ws, "工程量.应用组价方式于选定定额", f =>
                {
                    All<CheckedListBox>(f).Single().SetItemChecked(0, true);
                    Ok(f);
                }));
                Assert.Equal(XmZjfs.YjFs, de1.ZJFS);
                ws.UnDo();
                Assert.Equal(XmZjfs.DjFs, de1.ZJFS);
            }
        }

        [Fact]
        public void BillCheck_OpensTheSharedCheckWindowOnTheWorkspace()
        {
            var doc = TwoBills(out var dw, out _, out _);
            using (var ws = Open(doc, out _))
            {
                OpenBill(ws, dw);
                Assert.True(ws.InvokeAction("工程量.清单检查"));
                var check = 工程量.右键菜单窗体.清单检查New.GetInstance();
                Assert.True(check.Visible);
                Assert.Same(ws, check.WorkSpace);
                check.Close();
            }
        }

        [Fact]
        public void Import_CopiesTheTickedBillOfAnotherUnitProjectToTheEndOfTheList_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var dw2 = doc.Catalogs[0].NewItem();
            dw2.Name = "U2";
            var other = dw2.XmItems.NewItem();
            other.XmType = XmElementType.Qdx;
            other.BH = "010501001001";
            other.MC = "Concrete";
            other.NewItem().XmType = XmElementType.Dex;
            using (var ws = Open(doc, out _))
            {
                OpenBill(ws, dw);
                Assert.True(CommandJobTests.Run<工程量.CopyProjectDataForm>(ws, "工程量.导入", f =>
                {
                    All<CheckedListBox>(f).Single().SetItemChecked(0, true);
                    Ok(f);
                }));
                Assert.Equal(3, dw.XmItems.Count);
                var copy = dw.XmItems[2];
                Assert.NotSame(other, copy);
                Assert.Equal(new object[] { "010501001001", "Concrete", 1 }, new object[] { copy.BH, copy.MC, copy.XmItems.Count });
                Assert.Single(dw2.XmItems);
                ws.UnDo();
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
            }
        }

        [Fact]
        public void TestSelectionRange_ListsTheWholeProjectsItems()
        {
            var doc = TwoBills(out var dw, out _, out _);
            using (var ws = Open(doc, out _))
            {
                OpenBill(ws, dw);
                string[] rows = null;
                Assert.True(CommandJobTests.Run<基础单价.TestSelectorForm1>(ws, "新测试项目选择范围", f =>
                {
                    rows = f.lstItems.Items.Cast<string>().ToArray();
                    f.Close();
                }));
                // Two bills and their two quotas.
                Assert.Equal(4, rows.Length);
                Assert.Contains("010401001001 Brick wall", rows);
            }
        }

        [Fact]
        public void ForcedUnitPrice_NewPriceIsSharedOverTheQuotasMaterials()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            qd1.DJ = 10;
            var cement = qd1.XmItems[0].HLItems[0];
            using (var ws = Open(doc, out _))
            {
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                Assert.True(CommandJobTests.Run<工程量.右键菜单窗体.强制修改综合单价>(ws, "工程量.强制修改综合单价", f =>
                {
                    // OK with only a blank in the box keeps the dialog open.
                    All<TextBox>(f).Single(t => t.Name == "txtNewZhDj").Text = " ";
                    All<Button>(f).Single(b => b.Name == "btnOk").PerformClick();
                    Assert.Equal(DialogResult.None, f.DialogResult);
                    All<TextBox>(f).Single(t => t.Name == "txtNewZhDj").Text = "12";
                    All<Button>(f).Single(b => b.Name == "btnOk").PerformClick();
                }));
                // Cement 3 x 4 in a quota of 2: 24 of material; (12 - 10) x 10 = 20 more is
                // shared to it, so its consumption grows by 44 / 24.
                Assert.Equal(3 * 44.0 / 24, cement.SL, 9);
            }
        }

        [Fact]
        public void FeaturesToConversionInfo_EachFeatureValueBecomesARule_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            doc.GcInfo.JJLX = "清单标准";
            qd1.XmTz.XmTzItems.Add(new XmTzItem { Name = "Depth", Value = "2m" });
            qd1.XmTz.XmTzItems.Add(new XmTzItem { Name = "Soil", Value = "Clay" });
            using (var ws = Open(doc, out _))
            {
                OpenBill(ws, dw);
                Assert.True(CommandJobTests.Run<基础单价.右键菜单窗体.DeMcQdTzCommonForm>(ws, "工程量.项目特征转为换算信息", f =>
                {
                    All<TreeView>(f).Single().Nodes[0].Checked = true;
                    Ok(f);
                }));
                Assert.Equal(new[] { "2m", "Clay" }, qd1.XongChuongInfos.Select(x => x.GuiZe).ToArray());
                Assert.Empty(qd2.XongChuongInfos);
                ws.UnDo();
                Assert.Empty(qd1.XongChuongInfos);
            }
        }

        [Fact]
        public void CopyFeaturesToSameBills_TheSameCodeBillTakesTheChosenBillsFeatures_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            qd1.XmTz.XmTzItems.Add(new XmTzItem { Name = "Depth", Value = "2m" });
            var qd3 = dw.XmItems.NewItem();
            qd3.XmType = XmElementType.Qdx;
            qd3.BH = qd1.BH;
            var old = new XmTzItem { Name = "Old", Value = "x" };
            qd3.XmTz.XmTzItems.Add(old);
            using (var ws = Open(doc, out _))
            {
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                Assert.True(CommandJobTests.Run<工程量.右键菜单窗体.复制定额于相同清单窗体>(ws, "工程量.复制特征于相同清单", Ok));
                Assert.Equal(new[] { "Depth:2m" }, qd3.XmTz.XmTzItems.Select(t => t.Name + ":" + t.Value).ToArray());
                ws.UnDo();
                Assert.Equal(new[] { old }, qd3.XmTz.XmTzItems.ToArray());
            }
        }

        [Fact]
        public void OtherMaterialLibrary_OnABillOfAListPricedProject_IsRefusedAndNothingIsAdded()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            doc.GcInfo.JJLX = "清单计价";
            using (var ws = Open(doc, out _))
            {
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                bool refused = false;
                Assert.True(CommandJobTests.Run<Form>(ws, "工程量.新调用其它材料库", f => { refused = !(f is 工程量.OtherMatTableForm); f.Close(); }));
                Assert.True(refused);
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
                Assert.Empty(ws.History.UndoStack);
            }
        }
    
        [Fact]
        public void MatchRationSelect_ListsLibraryAndProjectQuotasUnderHeadings_ConfirmReturnsTheFocusedOne()
        {
            var ration = new RationData { BH = "A1-1", MC = "Dig" };
            var de = new XmItem { XmType = XmElementType.Dex, BH = "A1-2", MC = "Fill" };
            using (var f = new 工程量.Forms.MatchRationSelectForm())
            {
                f.Init(new List<RationData> { ration }, new List<XmItem> { de });
                Assert.True(CommandJobTests.Run<工程量.Forms.MatchRationSelectForm>(() => { f.ShowDialog(); return true; }, d =>
                {
                    Assert.Equal(new object[] { "", "" }, d.tlItems.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag).ToArray());
                    d.tlItems.FocusedNode = d.tlItems.Nodes[1].Nodes[0];
                    All<DevExpress.XtraEditors.SimpleButton>(d).Single(b => b.Text == "确定").PerformClick();
                }));
                Assert.Same(de, f.SelectXm);
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
        }
    
        [Fact]
        public void ExcelImport_TheChosenFilesBillAndItsQuotaAreAppended_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xlsx");
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = book.CreateSheet("清单");
            string[][] rows = { new[] { "项目编码", "项目名称", "计量单位", "工程量" }, new[] { "010101003001", "Trench", "m3", "12.5" }, new[] { "A1-9", "Dig trench", "m3", "12.5" } };
            for (int r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < 4; c++)
                    row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (var fs = System.IO.File.Create(path))
                book.Write(fs);
            try
            {
                using (var ws = Open(doc, out _))
                {
                    OpenBill(ws, dw);
                    Assert.True(CommandJobTests.Run<Form>(ws, "工程量.Excel导入", f =>
                    {
                        All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        All<Button>(f).First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    }));
                    Assert.Equal(3, dw.XmItems.Count);
                    var qd = dw.XmItems[2];
                    Assert.Equal(new object[] { "010101003001", "Trench", "m3", 12.5, true }, new object[] { qd.BH, qd.MC, qd.DW, qd.SL, qd.IsQdx() });
                    var de = Assert.Single(qd.XmItems);
                    Assert.Equal(new object[] { "A1-9", 12.5, true }, new object[] { de.BH, de.SL, de.IsDex() });
                    ws.UnDo();
                    Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
                }
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void UploadBillPricing_OnAnotherPricingType_IsRefusedWithItsMessage_OnABillTheLibraryRefusesTheUpload()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            UserInfo.IsLogin = true;
            try
            {
                using (var ws = Open(doc, out _))
                {
                    var view = OpenBill(ws, dw);
                    Focus(view, qd1);
                    // Not a bill-priced project: the command says so and opens nothing else.
                    Assert.Equal(new[] { "MessageBoxForm" }, CommandJobTests.Dialogs(() => ws.InvokeAction("工程量.上传清单组价"), f => f.Close()));
                    doc.GcInfo.JJLX = "清单计价";
                    string[] rows = null;
                    var seen = CommandJobTests.Dialogs(() => ws.InvokeAction("工程量.上传清单组价"), f =>
                    {
                        if (f is 工程量.Forms.上传清单组价窗体 up)
                        {
                            rows = All<ListBox>(up).Single().Items.Cast<string>().ToArray();
                            // Clicked after the timer's tick, so that the timer can answer the box it opens.
                            f.BeginInvoke(new System.Action(() => All<Button>(f).Single(b => b.Text == "确定").PerformClick()));
                        }
                        else
                            f.Close();
                    });
                    Assert.Equal(new[] { "上传清单组价窗体", "MessageBoxForm" }, seen);
                    Assert.Equal(new[] { "010101001001 Earthwork   0" }, rows); // code, name, no unit, unit price 0
                    Assert.Empty(ws.History.UndoStack);
                }
            }
            finally
            {
                UserInfo.IsLogin = false;
            }
        }

        [Fact]
        public void SubmittedToApproved_TheBillTakesBackItsSubmittedValuesAndQuotas_Undoable()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var de1 = qd1.XmItems[0];
            var sent = new XmItem { XmType = XmElementType.Qdx, BH = "010101001002", MC = "Earthwork (sent)", SL = 8 };
            var sentDe = sent.NewItem();
            sentDe.XmType = XmElementType.Dex;
            sentDe.BH = "A1-5";
            sentDe.SL = 3;
            qd1.RelationalItem = sent;
            using (var ws = Open(doc, out _))
            {
                var view = OpenBill(ws, dw);
                Focus(view, qd1);
                Assert.True(CommandJobTests.Run<Form>(ws, "工程量.送审转审定", f => f.DialogResult = DialogResult.Yes));
                Assert.Equal(new object[] { "010101001002", "Earthwork (sent)", 8.0 }, new object[] { qd1.BH, qd1.MC, qd1.SL });
                var copy = Assert.Single(qd1.XmItems);
                Assert.NotSame(sentDe, copy);
                Assert.Equal(new object[] { "A1-5", 3.0, sentDe }, new object[] { copy.BH, copy.SL, copy.RelationalItem });
                Assert.Equal("Brick wall", qd2.MC);
                ws.UnDo();
                Assert.Equal(new object[] { "010101001001", "Earthwork", 10.0 }, new object[] { qd1.BH, qd1.MC, qd1.SL });
                Assert.Equal(new[] { de1 }, qd1.XmItems.ToArray());
            }
        }

        [Fact]
        public void SortQuotasByInput_AQuotaListIsPutBackInInputOrder_ABillListIsLeftAsItIs()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            qd1.SrXh = 2;
            qd2.SrXh = 1;
            using (var ws = Open(doc, out _))
            {
                OpenBill(ws, dw);
                Assert.True(ws.InvokeAction("工程量.定额按编号排序"));
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
                dw.XmItems.XmType = XmElementType.Dex;
                Assert.True(ws.InvokeAction("工程量.定额按编号排序"));
                Assert.Equal(new[] { qd2, qd1 }, dw.XmItems.ToArray());
            }
        }

        [Fact]
        public void OtherMaterialLibrary_OnAQuota_OpensTheLibraryPicker_CancelAddsNothing()
        {
            var doc = TwoBills(out var dw, out var qd1, out var qd2);
            var de2 = qd2.XmItems[0];
            using (var ws = Open(doc, out _))
            {
                var view = OpenBill(ws, dw);
                Focus(view, de2);
                Assert.True(CommandJobTests.Run<工程量.OtherMatTableForm>(ws, "调用其它材料库", f => f.DialogResult = DialogResult.Cancel));
                Assert.Equal(new[] { de2 }, qd2.XmItems.ToArray());
                Assert.Equal(new[] { qd1, qd2 }, dw.XmItems.ToArray());
                Assert.Empty(ws.History.UndoStack);
            }
        }
}
}
