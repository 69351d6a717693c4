using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // More of the bill screen's commands (工程量.*), each run by its name on the bill page of a project made by
    // 工程.新建工程, whose unit project takes its bills through 工程量.批量调用 from the shipped libraries.
    public class BillCommandTests2
    {
        // The unit project of a new project chosen, its bill page shown, and `bills` bills landed by 工程量.批量调用,
        // each after the last: the bill library's 010101001 平整场地 with the quota library's A1-1 人工平整场地
        // (quantities 1); with quotas 2, each bill takes that quota twice (添加所选 pressed twice).
        static void OnBills(string pricingType, int bills, int quotas, Action<DocumentWorkspace, Dwgc, BillQuantityForm> job)
        {
            ProgramPath.NewProject(pricingType, (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                var view = ProgramPath.Page<BillQuantityForm>(ws);
                for (int i = 0; i < bills; i++)
                {
                    if (i > 0)
                        BillScreenTests.Focus(view, dw.XmItems.Last());
                    Assert.True(Run<NewBillRationNavigationFrm>(ws, "工程量.批量调用", f => Pick(f, quotas)));
                }
                Assert.Equal(bills, dw.XmItems.Count);
                job(ws, dw, view);
            });
        }

        static void OnBills(int bills, Action<DocumentWorkspace, Dwgc, BillQuantityForm> job) => OnBills("J", bills, 1, job);

        static void Pick(NewBillRationNavigationFrm f, int quotas)
        {
            NewProjectGuideTests.Find<TabControl>(f, "tabQDData").SelectedIndex = 1;
            f.RationTree.Selection.Add(f.RationTree.Nodes[0]);
            for (int i = 0; i < quotas; i++)
                NewProjectGuideTests.Find<DevExpress.XtraEditors.SimpleButton>(f, "btnAdd").PerformClick();
            foreach (var node in NewProjectGuideTests.Find<RaldaZa.UIControl.cxTreeList>(f, "cxTreeList1").GetNodeList())
                node.Checked = true;
            NewProjectGuideTests.Find<Button>(f, "button1").PerformClick();
        }

        static object[] Shown(BillQuantityForm view) => view.tlItems.Nodes.Cast<TreeListNode>().Select(n => n.Tag).ToArray();

        // A grid cell typed as a user types it: focused, the editor shown, the text typed, the cell left.
        // The bill nodes the grid collapsed (AfterCollapse) and expanded (AfterExpand) while the command ran.
        static (object[] collapsed, object[] expanded) Folds(BillQuantityForm view, DocumentWorkspace ws, string command)
        {
            var collapsed = new System.Collections.Generic.List<object>();
            var expanded = new System.Collections.Generic.List<object>();
            DevExpress.XtraTreeList.NodeEventHandler c = (s, e) => collapsed.Add(e.Node.Tag), x = (s, e) => expanded.Add(e.Node);
            view.tlItems.AfterCollapse += c;
            view.tlItems.AfterExpand += x;
            try { Assert.True(ws.InvokeAction(command)); }
            finally { view.tlItems.AfterCollapse -= c; view.tlItems.AfterExpand -= x; }
            return (collapsed.ToArray(), expanded.ToArray());
        }

        // 工程量.下移 (the twin of 工程量.上移): the focused first bill goes below the second, in the list and on the
        // grid, in one undo step; on the last bill it does nothing.
        [Fact]
        public void MoveDown_TheFocusedBillGoesBelowTheNext_OneUndoStep()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.下移"));
                Assert.Equal(new[] { bills[1], bills[0] }, dw.XmItems.ToArray());
                Assert.Equal(new object[] { bills[1], bills[0] }, Shown(view));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.下移"));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(bills, dw.XmItems.ToArray());
            });
        }

        // 工程量.勾选主要项目 marks the selected bill as a main item, 工程量.不勾选主要项目 takes the mark off; each is one
        // undo step (the other bill is left as it is).
        [Fact]
        public void MainItemTickAndUntick_MarkTheSelectedBillAndTakeTheMarkOff_EachOneUndoStep()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.勾选主要项目"));
                Assert.Equal(new[] { true, false }, bills.Select(b => b.Zyxm));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.不勾选主要项目"));
                Assert.Equal(new[] { false, false }, bills.Select(b => b.Zyxm));
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.True(bills[0].Zyxm);
            });
        }

        // 工程量.临时删除 marks the selected bill, its quota and the quota's lines as deleted for now; 工程量.取消临时删除
        // takes the marks off; each is one undo step.
        [Fact]
        public void TemporaryDeleteAndItsCancel_MarkTheSelectedBillAndItsQuota_AndTakeTheMarksOff()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                var quota = bills[0].XmItems.Single();
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.临时删除"));
                Assert.Equal(new[] { true, true, false }, new[] { bills[0].TempDel, quota.TempDel, bills[1].TempDel });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.取消临时删除"));
                Assert.Equal(new[] { false, false }, new[] { bills[0].TempDel, quota.TempDel });
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.True(bills[0].TempDel);
            });
        }

        // 工程量.Excel导出 asks for a file (Save), writes the grid's columns and rows into it as an .xls workbook and
        // says where; it records no undo step.
        [Fact]
        public void ExcelExport_WritesTheGridsRowsToTheChosenFile_AndSaysWhere()
        {
            OnBills(1, (ws, dw, view) =>
            {
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xls");
                string said = null;
                int steps = ws.History.UndoStack.Count;
                try
                {
                    Assert.True(RunAll(() => ws.InvokeAction("工程量.Excel导出"), BidImportTests.Answer(file, "Save"), f => { said = OpenProjectTests.MessageText(f); f.Close(); }));
                    Assert.Contains("导出" + file, said);
                    using (var fs = System.IO.File.OpenRead(file))
                    {
                        var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
                        var rows = Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => string.Join("|", sheet.GetRow(r).Cells.Select(c => c.ToString().Trim()))).ToArray();
                        // Under the bands' captions: the columns' captions, the bill and its quota.
                        Assert.Equal(new[] { "编码|名称|单位|工程量|综合单价|合价", "010101001|平整场地|m2|1|0|0", "A1-1|人工平整场地|100m2|1|0|0" }, rows.Skip(1));
                    }
                    Assert.Equal(steps, ws.History.UndoStack.Count);
                }
                finally { System.IO.File.Delete(file); }
            });
        }

        // 工程量.名称同步修改 lists the bills of the focused bill's code with another name (the user typed a new name into
        // the first bill), all ticked; 确定 gives them the focused bill's name. The dialog records no undo step.
        [Fact]
        public void NameSync_TheSameCodeBillOfAnotherNameTakesTheFocusedBillsName()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                BillScreenTests.Focus(view, bills[0]);
                ProgramPath.Type(view.tlItems, "MC", "Levelling");
                Assert.Equal("Levelling", bills[0].MC);
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.BatchOperateXmForm>(ws, "工程量.名称同步修改", f =>
                {
                    var grid = All(f).OfType<DataGridView>().Single();
                    Assert.Equal(new object[] { bills[1] }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Tag));
                    All(f).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                }));
                Assert.Equal("Levelling", bills[1].MC);
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // 工程量.定额项目转为项目特征 (a project not priced 清单标准): its range dialog lists the unit project; ticked, each
        // bill's features become the names of its quotas, in one undo step.
        [Fact]
        public void QuotaNamesToFeatures_EachBillOfTheTickedRangeTakesItsQuotasNames_OneUndoStep()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.DeMcQdTzCommonForm>(ws, "工程量.定额项目转为项目特征", f =>
                {
                    var range = All(f).OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single();
                    Assert.Same(dw, range.Tag);
                    range.Checked = true;
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.All(bills, b => Assert.Equal(new[] { "人工平整场地" }, b.XmTz.XmTzItems.Select(t => t.Value)));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.All(bills, b => Assert.Empty(b.XmTz.XmTzItems));
            });
        }

        // 消耗量.增加 gives the quota the material library's 中砂, recorded as the quota's conversion; 工程量.块恢复 on the
        // ticked unit project cancels each quota's last conversion: 中砂 goes with its record, in one undo step (which
        // gives back the record only).
        [Fact]
        public void BlockRestore_CancelsTheQuotasLastConversion_TheAddedMaterialGoes_OneUndoStep()
        {
            OnBills(1, (ws, dw, view) =>
            {
                var quota = dw.XmItems.Single().XmItems.Single();
                ProgramPath.AddSand(view, quota);
                Assert.Equal(new[] { "中砂" }, quota.HLItems.Select(h => h.MC));
                Assert.Single(quota.DeHs.DePubHsLogs);
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.重套窗体>(ws, "工程量.块恢复", f =>
                {
                    All(f).OfType<TreeView>().Single().Nodes[0].Checked = true;
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Empty(quota.HLItems);
                Assert.Empty(quota.DeHs.DePubHsLogs);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
            });
        }

        // A quota whose quantity the user types negative takes a fixed price (YjFs) from 工程.工程自动调价 (its lock
        // question answered no, its window accepted); 工程量.取消强制综合价 on it gives it the labour-material-machine
        // mode (HjFs), in one undo step.
        [Fact]
        public void CancelForcedPrice_AFixedPriceQuotaTakesTheResourceMode_OneUndoStep()
        {
            OnBills(1, (ws, dw, view) =>
            {
                var quota = dw.XmItems.Single().XmItems.Single();
                BillScreenTests.Focus(view, quota);
                ProgramPath.Type(view.tlItems, "SL", "-1");
                Assert.True(RunAll(() => ws.InvokeAction("工程.工程自动调价"), f => f.DialogResult = DialogResult.No,
                    f => ((PriceAdjustment.AutoAdjustForm)f).AcceptButton.PerformClick()));
                Assert.Equal(XmZjfs.YjFs, quota.ZJFS);
                BillScreenTests.Focus(view, quota);
                int steps = ws.History.UndoStack.Count;
                Assert.True(ws.InvokeAction("工程量.取消强制综合价"));
                Assert.Equal(XmZjfs.HjFs, quota.ZJFS);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(XmZjfs.YjFs, quota.ZJFS);
            });
        }

        // The review commands on a project the program makes, which has no submitted (送审) document: 工程量.审定转送审,
        // answered yes, gives the focused bill and its quota submitted copies (linked by id, held by no catalog: there
        // is none) in one undo step; it leaves the program in review mode (it sets it back on after calculating the
        // submitted side). 工程量.修改送审 opens the 单项表 window with the workspace's document pages.
        [Fact]
        public void ReviewCommands_ApprovedToSubmittedCopiesTheBill_EditSubmittedOpensThePages()
        {
            OnBills(1, (ws, dw, view) =>
            {
                var bill = dw.XmItems.Single();
                var quota = bill.XmItems.Single();
                BillScreenTests.Focus(view, bill);
                int steps = ws.History.UndoStack.Count;
                try
                {
                    Assert.True(Run<Form>(ws, "工程量.审定转送审", f => f.DialogResult = DialogResult.Yes));
                    Assert.True(QDCommon.JjCommon.IsShModel);
                }
                finally { QDCommon.JjCommon.IsShModel = false; }
                var copy = bill.RelationalItem;
                Assert.NotSame(bill, copy);
                Assert.Equal(new object[] { bill.BH, bill.MC, copy.Ident }, new object[] { copy.BH, copy.MC, bill.RelationalId });
                Assert.Same(quota.RelationalItem, copy.XmItems.Single());
                Assert.Null(copy.Parent);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);

                Form shown = null;
                Assert.True(Run<工程量.Forms.EditSsProjectFrm>(ws, "工程量.修改送审", f =>
                {
                    var pages = All(f).OfType<DevExpress.XtraTab.XtraTabControl>().First().TabPages.Cast<DevExpress.XtraTab.XtraTabPage>();
                    Assert.Contains(pages, p => p.Text == "分部分项" && p.Controls[0] is BillQuantityForm);
                    shown = f;
                    f.Close();
                }));
                shown.Dispose(); // the command leaves its window undisposed
            });
        }

        // On the 计日工 page (the bill screen on the day-work list, empty on a new unit project) 工程量.增加计日工人工,
        // 增加计日工机械 and 增加计日工材料 each append their row to the day-work list and the grid (not to the bills); the
        // labour and the machinery rows are one undo step each, the material row records none.
        [Fact]
        public void DayWorkPage_AddLabourMachineryAndMaterial_EachAppendsItsRow()
        {
            OnBills(1, (ws, dw, view) =>
            {
                ws.TcExpansions.SelectedTabPage = ws.TcExpansions.TabPages.Single(p => p.Name == "计日工");
                var page = Assert.IsType<BillQuantityForm>(ws.ActiveExpansionView);
                Assert.Equal(XmListType.Lx, page.XmListType);
                Assert.Empty(dw.LxItems);
                int steps = ws.History.UndoStack.Count;
                Assert.True(ws.InvokeAction("工程量.增加计日工人工"));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                Assert.True(ws.InvokeAction("工程量.增加计日工机械"));
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                Assert.True(ws.InvokeAction("工程量.增加计日工材料"));
                Assert.Equal(new[] { "计日工", "机械名称", "暂估材料" }, dw.LxItems.Select(x => x.Name));
                Assert.Equal(dw.LxItems.ToArray<object>(), Shown(page));
                Assert.Single(dw.XmItems);
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { "计日工", "暂估材料" }, dw.LxItems.Select(x => x.Name));
            });
        }

        // 工程量.基础图形库 opens the graphics library's window through its native library (pelvoRioLibView), which the
        // program does not ship: nothing opens and the focused bill's quantity formula stays; no undo step.
        [Fact]
        public void BasicGraphicsLibrary_WithoutItsNativeLibrary_OpensNothing()
        {
            OnBills(1, (ws, dw, view) =>
            {
                var bill = dw.XmItems.Single();
                BillScreenTests.Focus(view, bill);
                int steps = ws.History.UndoStack.Count;
                Assert.Empty(Dialogs(() => ws.InvokeAction("工程量.基础图形库"), f => f.Close()));
                Assert.Null(bill.SlExp);
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // 工程量.其他设置 places its popup (OtherDisplayConfigForm) under the bill screen's tool-strip button
        // btnOtherDisplayConfigForm, which no file gives the tool strip: nothing opens.
        [Fact]
        public void OtherSettings_WithoutItsToolStripButton_OpensNoPopup()
        {
            OnBills(1, (ws, dw, view) =>
            {
                Assert.Null(view.toolStrip1.Items["btnOtherDisplayConfigForm"]);
                Assert.Empty(Dialogs(() => ws.InvokeAction("工程量.其他设置"), f => f.Close()));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is 工程量.OtherDisplayConfigForm && f.Visible);
            });
        }

        // 工程量.主材设备名称等于定额名称 (a special package job): its range dialog lists the unit project; ticked, each
        // quota's single package-fee line (设备包机费/措施包机费) would take the quota's name, and the shipped material
        // library has none, so nothing changes and no undo step is recorded.
        [Fact]
        public void PackageLineNamesFromQuotas_NoQuotaHasAPackageFeeLine_NothingChanges()
        {
            OnBills(1, (ws, dw, view) =>
            {
                var quota = dw.XmItems.Single().XmItems.Single();
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.重套窗体>(ws, "工程量.主材设备名称等于定额名称", f =>
                {
                    var range = All(f).OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single();
                    Assert.Same(dw, range.Tag);
                    range.Checked = true;
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal("人工平整场地", quota.MC);
                Assert.Empty(quota.HLItems);
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // 工程量.展开一级分部 and 工程量.展开三级分部 on a unit project (no section above it, and a bill list holds no
        // catalog nodes) collapse every bill; 工程量.全部展开 expands a bill the user collapsed. The workspace's
        // refresh after each command rebinds the grid, which expands every bill again.
        [Fact]
        public void ExpandLevels_OneAndThreeCollapseEveryBill_AllExpandsTheCollapsedOne()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray<object>();
                Assert.Equal(bills, Folds(view, ws, "工程量.展开一级分部").collapsed);
                Assert.Equal(bills, Folds(view, ws, "工程量.展开三级分部").collapsed);
                Assert.All(view.tlItems.Nodes.Cast<TreeListNode>(), n => Assert.True(n.Expanded));
                var node = view.tlItems.Nodes[1];
                node.Expanded = false;
                Assert.Contains(node, Folds(view, ws, "工程量.全部展开").expanded);
            });
        }

        // 工程量.合并定额项: of the same quotas under a bill, the first takes their summed quantity as its quantity
        // formula, and so as its quantity, and the others go, in one undo step.
        [Fact]
        public void MergeQuotaItems_TheSameQuotasUnderABillBecomeOne_OneUndoStep()
        {
            OnBills("J", 1, 2, (ws, dw, view) =>
            {
                var bill = dw.XmItems.Single();
                var quotas = bill.XmItems.ToArray();
                Assert.Equal(2, quotas.Length);
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bill);
                Assert.True(ws.InvokeAction("工程量.合并定额项"));
                var kept = Assert.Single(bill.XmItems);
                Assert.Same(quotas[0], kept);
                Assert.Equal(new object[] { "2", 2.0 }, new object[] { kept.SlExp, kept.SL });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(quotas, bill.XmItems.ToArray());
                Assert.Equal(new object[] { "", 1.0 }, new object[] { kept.SlExp ?? "", kept.SL });
            });
        }

        // 工程量(定额).合并 lists the groups of same-code quotas under a bill in its dialog; the ticked group, confirmed,
        // becomes its first quota with the group's quantity, in one undo step.
        [Fact]
        public void QuotaMerge_TheDialogListsTheSameCodeQuotas_ConfirmedTheyBecomeOne()
        {
            OnBills("J", 1, 2, (ws, dw, view) =>
            {
                var bill = dw.XmItems.Single();
                var quotas = bill.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<工程量.右键菜单窗体.定额合并窗体>(ws, "工程量(定额).合并", f =>
                {
                    var list = All(f).OfType<CheckedListBox>().Single();
                    Assert.Equal(new[] { "010101001 平整场地：A1-1 人工平整场地 ×2" }, list.CheckedItems.Cast<object>().Select(g => g.ToString()));
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(new object[] { quotas[0], 2.0 }, new object[] { bill.XmItems.Single(), quotas[0].SL });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(quotas, bill.XmItems.ToArray());
            });
        }

        // 工程量.合并清单项 on a 市政 project: the same bills become the first, which takes their summed quantity as its
        // quantity formula and quantity, and their quotas (the same quota summed too), in one undo step.
        [Fact]
        public void MergeBillItems_OnAMunicipalProject_TheSameBillsBecomeOne_OneUndoStep()
        {
            OnBills("市政", 2, 1, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                var quota = bills[0].XmItems.Single();
                Assert.True(ws.InvokeAction("工程量.合并清单项"));
                Assert.Equal(new[] { bills[0] }, dw.XmItems.ToArray());
                Assert.Equal(new object[] { quota, "2", "2", 2.0, 2.0 }, new object[] { bills[0].XmItems.Single(), bills[0].SlExp, quota.SlExp, bills[0].SL, quota.SL });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(bills, dw.XmItems.ToArray());
            });
        }

        // 工程量.增加分部小计不合计工程量 puts a subtotal row after the focused bill, 工程量.增加分部小计合计工程量 one that
        // counts the quantities; each is one undo step.
        [Fact]
        public void SectionSubtotals_ARowAfterTheFocusedBill_OneCountingQuantities_EachOneUndoStep()
        {
            OnBills(2, (ws, dw, view) =>
            {
                var bills = dw.XmItems.ToArray();
                int steps = ws.History.UndoStack.Count;
                BillScreenTests.Focus(view, bills[0]);
                Assert.True(ws.InvokeAction("工程量.增加分部小计不合计工程量"));
                BillScreenTests.Focus(view, bills[1]);
                Assert.True(ws.InvokeAction("工程量.增加分部小计合计工程量"));
                var rows = dw.XmItems.ToArray();
                Assert.Equal(new[] { bills[0], bills[1] }, new[] { rows[0], rows[2] });
                Assert.Equal(new[] { "Fbxj 小计 False", "Fbxj 分部小计 True" }, new[] { rows[1], rows[3] }.Select(x => x.XmType + " " + x.MC + " " + x.IsIncludeGcl));
                Assert.Equal(rows, Shown(view));
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                ws.UnDo();
                Assert.Equal(bills, dw.XmItems.ToArray());
            });
        }
    }
}
