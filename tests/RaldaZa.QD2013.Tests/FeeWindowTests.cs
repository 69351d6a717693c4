using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.CostSummary.Forms;
using RaldaZa.QD2013.FeeConfig;
using RaldaZa.QD2013.Forms;
using RaldaZa.QD2013.MeasuresFee.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.ProjectCollect.Forms;
using RaldaZa.QD2013.QdViewShare.ReplaceTemplet;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The fee pages' commands and the windows they open, run by their command names on an open document.
    public class FeeWindowTests
    {
        // A project whose unit project holds two works, each with a measures table and a cost summary table.
        static Document TwoWorks(out Fxgc first, out Fxgc second)
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            first = dw.NewItem();
            first.Name = "Works A";
            second = dw.NewItem();
            second.Name = "Works B";
            foreach (var fx in new[] { first, second })
            {
                fx.FyTables.Add(new FyTable { FyType = FyTableType.FyCs });
                fx.FyTables.Add(new FyTable { FyType = FyTableType.FyZjhz });
                fx.FyTables.FyCs().FyItems.NewItem().MC = "Scaffolding";
            }
            return doc;
        }

        // 措施综合单价.取消独立取费 on the unit-price tab of the measures page: the list's current row gives up its
        // own unit-price table, in one undo step.
        [Fact]
        public void CancelOwnFees_TheMeasuresRowGivesUpItsOwnUnitPriceTable()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var zhdj = new FyTable { FyType = FyTableType.FyZhdj };
            dw.FyTables.Add(zhdj);
            zhdj.FyItems.NewItem().MC = "Overheads";
            var table = new FyTable { FyType = FyTableType.FyCs };
            dw.FyTables.Add(table);
            var row = table.FyItems.NewItem();
            row.MC = "Scaffolding";
            row.SetDlqf(true, null);
            Assert.True(row.IsDlQf());
            var ws = ProgramPath.Open(doc, out var window);
            try
            {
                PluginPath.UnitPriceTab(ws, table, 0);
                int steps = ws.History.UndoStack.Count;
                Assert.True(ws.InvokeAction("措施综合单价.取消独立取费"));
                Assert.False(row.IsDlQf());
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
            }
            finally
            {
                ProgramPath.Close(window);
            }
        }

        // 取费设置.模板详细 on the fee-setting page: cancelling its dialog records nothing; a chosen main template is
        // handed to the template reset (which cannot read it: its 2007ss element is no valid XML name, so the work
        // keeps its template) and the step is recorded, the page showing the work's template type.
        [Fact]
        public void TemplateDetail_CancelRecordsNothing_AChoiceIsRecorded()
        {
            var doc = TwoWorks(out var a, out _);
            a.Info.MBMC = "Tpl A";
            a.Info.Tags = "T1";
            var templates = TemplateCenter.TemplateManager.GetTemplateList();
            var added = new[] { new TemplateCenter.TemplateInfoItem { Name = "Tpl A" }, new TemplateCenter.TemplateInfoItem { Name = "Tpl B" } };
            templates.AddRange(added);
            try
            {
                using (var page = new ShownPage<FeeConfigForm>(doc, a))
                {
                    var ws = page.Ws;
                    Assert.True(Run<ReplaceTempletForm>(ws, "取费设置.模板详细", f => f.DialogResult = DialogResult.Cancel));
                    Assert.Equal(0, page.Steps);
                    Assert.True(Run<ReplaceTempletForm>(ws, "取费设置.模板详细", f =>
                    {
                        Assert.Equal("Tpl A", (string)f.TemplateList.SelectedItem);
                        f.TemplateList.SelectedItem = "Tpl B";
                        f.AcceptButton.PerformClick();
                    }));
                    Assert.Equal(1, page.Steps);
                    Assert.Equal("模板类型：T1", page.View.lblExtProps.Text);
                    Assert.Equal("Tpl A", a.Info.MBMC);
                }
            }
            finally
            {
                foreach (var t in added)
                    templates.Remove(t);
            }
        }

        // 造价汇总_重置 on the cost summary page: the summary's rows take their rates from the work's rate table again.
        [Fact]
        public void CostSummaryReset_RowsTakeTheRateTablesRates()
        {
            var doc = TwoWorks(out var a, out _);
            a.FlTable = new FlTable();
            a.FlTable.FlItems.Add("glf").Fl = 8;
            var row = a.FyTables.ZjHz().FyItems.NewItem();
            row.MC = "Overheads";
            row.BL = "glf";
            row.FL = 5;
            using (var page = new ShownPage<CostSummaryFrm>(doc, a))
            {
                Assert.True(Run(page.Ws, "造价汇总_重置"));
                Assert.Equal(8, row.FL);
                Assert.Equal(1, page.Steps);
            }
        }

        // 造价汇总_导出 on the cost summary page of a unit project: the summary table is written to the file named in
        // its save dialog, which the summary's import reads back.
        [Fact]
        public void CostSummaryExport_WritesTheFileNamedInTheDialog()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            dw.FyTables.Add(new FyTable { FyType = FyTableType.FyZjhz });
            dw.FyTables.ZjHz().FyItems.NewItem().MC = "Overheads";
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xml");
            try
            {
                using (var page = new ShownPage<CostSummaryFrm>(doc, dw))
                    Assert.True(RunAll(() => page.Ws.InvokeAction("造价汇总_导出"), BidImportTests.Answer(file, "Save"), box => box.Close()));
                var read = new FyTable();
                Assert.True(read.ReadFrom(file));
                Assert.Equal("Overheads", read.FyItems.Single().MC);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        // The other-fee page's tabs that the program made, on the chosen unit project holding the fee table.
        static T OtherFeeTab<T>(FyTableType type, string row, out FyItem item, out DocumentWorkspace ws, out AppWorkspace1 window) where T : Control
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            var table = new FyTable { FyType = type };
            dw.FyTables.Add(table);
            item = table.FyItems.NewItem();
            item.MC = row;
            ws = ProgramPath.Open(doc, out window);
            ProgramPath.Choose(ws, dw);
            return PluginPath.Tab<T>(ProgramPath.Page<其他费用.其他费用窗体>(ws));
        }

        // 总承包服务费增加子项 on the general contractor's service fee tab adds a sub-item under the current row,
        // undone in one step.
        [Fact]
        public void ContractorServiceFeeAddSubItem_UnderTheCurrentRow_Undoable()
        {
            var view = OtherFeeTab<总承包服务费.总承包服务费窗体>(FyTableType.FyZcbfwf, "Site services", out var row, out var ws, out var window);
            try
            {
                view.OperatingTreeList.FocusedNode = view.OperatingTreeList.Nodes[0];
                Assert.True(ws.InvokeAction("总承包服务费增加子项"));
                Assert.Equal("1.1", row.FyItems.Single().BH);
                ws.UnDo();
                Assert.Empty(row.FyItems);
            }
            finally
            {
                ProgramPath.Close(window);
            }
        }

        // The provisional-sum detail tab's toolbar button 增加子项 runs 暂列金明细.增加子项 under the current row,
        // undone in one step.
        [Fact]
        public void ProvisionalSumToolbarAddSubItem_UnderTheCurrentRow_Undoable()
        {
            var view = OtherFeeTab<暂列金额明细表.暂列金额明细表窗体>(FyTableType.FyZlj, "Contingency", out var row, out var ws, out var window);
            try
            {
                view.OperatingTreeList.FocusedNode = view.OperatingTreeList.Nodes[0];
                var toolbar = All(view).OfType<ToolStrip>().Single();
                toolbar.Items.Cast<ToolStripItem>().Single(i => (i.Tag as string) == "暂列金明细.增加子项").PerformClick();
                Assert.Equal("1.1", row.FyItems.Single().BH);
                ws.UnDo();
                Assert.Empty(row.FyItems);
            }
            finally
            {
                ProgramPath.Close(window);
            }
        }

        // The day-work page lists the catalog's day-work items with its three headings; 计日工.删除 asks
        // first: Cancel keeps the selected item, OK deletes it, and one undo step brings it back.
        [Fact]
        public void DayWorkPage_DeleteAsksFirst_OkDeletesTheSelectedItem_Undoable()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dw = doc.Catalogs[0].Catalogs[0];
            foreach (var heading in new[] { "直接费", "特殊费用", "暂列金额", "Labour" })
                dw.LxItems.NewItem().Name = heading;
            var labour = dw.LxItems[3];
            using (var page = new ShownPage<其他费用.其他费用窗体>(doc, dw))
            {
                var ws = page.Ws;
                var view = PluginPath.Tab<计日工.计日工窗体>(page.View);
                var tree = view.OperatingTreeList;
                Assert.Equal(dw.LxItems.Cast<object>(), tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.Tag));

                void Delete(DialogResult answer)
                {
                    tree.Selection.Clear();
                    tree.Selection.Add(tree.Nodes[3]);
                    Run<Form>(() => ws.InvokeAction("计日工.删除"), f => f.DialogResult = answer);
                }
                Delete(DialogResult.Cancel);
                Assert.Equal(4, dw.LxItems.Count);
                Delete(DialogResult.OK);
                Assert.Equal(new[] { "直接费", "特殊费用", "暂列金额" }, dw.LxItems.Select(x => x.Name));
                ws.UnDo();
                Assert.Same(labour, dw.LxItems[3]);
            }
        }

        // The day-work page's unit column offers the units of the province's unit list (Dw.xml), which
        // separates them by 、 or ；.
        [Fact]
        public void DayWorkPage_UnitColumnOffersEachUnitOfTheProvincesUnitList()
        {
            string file = RaldaZa.QD2013.QDCommon.QdPath.GetCurProvinceConfigFile("Dw.xml");
            Assert.False(System.IO.File.Exists(file));
            System.IO.File.WriteAllText(file, "<Dw><dw>工日、台班；m3</dw></Dw>");
            try
            {
                typeof(RaldaZa.QD2013.QDCommon.Configs.DwConfigHelper).TypeInitializer.Invoke(null, null);
                var doc = DocumentModelTests.NewProject(out _, out _, out _);
                using (var page = new ShownPage<其他费用.其他费用窗体>(doc, doc.Catalogs[0].Catalogs[0]))
                {
                    var view = PluginPath.Tab<计日工.计日工窗体>(page.View);
                    var units = view.OperatingTreeList.Columns.Select(c => c.ColumnEdit)
                        .OfType<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>().Single();
                    Assert.Equal(new[] { "工日", "台班", "m3" }, units.Items.Cast<string>());
                }
            }
            finally
            {
                System.IO.File.Delete(file);
                typeof(RaldaZa.QD2013.QDCommon.Configs.DwConfigHelper).TypeInitializer.Invoke(null, null);
            }
        }

        // 自动调整费率 on the measures page: the works ticked in its dialog take their measures rates
        // automatically, the others don't; cancelling changes nothing.
        [Fact]
        public void AutoAdjustRates_TickedWorksTakeAutomaticRates_CancelKeepsThem()
        {
            var doc = TwoWorks(out var a, out var b);
            b.AllowAutoFl = true;
            using (var page = new ShownPage<MeasuresFeeFrm>(doc, a))
            {
                var ws = page.Ws;
                Assert.True(Run<SetAutoFlCatalogsFrm>(ws, "自动调整费率", f =>
                {
                    f.CatalogList.SetItemChecked(0, true);
                    f.CatalogList.SetItemChecked(1, false);
                    f.DialogResult = DialogResult.Cancel;
                }));
                Assert.False(a.AllowAutoFl);
                Assert.True(b.AllowAutoFl);

                Assert.True(Run<SetAutoFlCatalogsFrm>(ws, "自动调整费率", f =>
                {
                    Assert.Equal(new[] { "Works A", "Works B" }, f.CatalogList.Items.Cast<string>());
                    f.CatalogList.SetItemChecked(0, true);
                    f.CatalogList.SetItemChecked(1, false);
                    f.AcceptButton.PerformClick();
                }));
                Assert.True(a.AllowAutoFl);
                Assert.False(b.AllowAutoFl);
            }
        }

        // 措施.修改关联其他分项: the works ticked in its dialog follow edits of the measures items; one undo
        // step puts the links back.
        [Fact]
        public void LinkOtherWorks_TickedWorkIsLinked_Undoable()
        {
            var doc = TwoWorks(out var a, out var b);
            using (var page = new ShownPage<MeasuresFeeFrm>(doc, a))
            {
                var ws = page.Ws;
                Assert.True(Run<ModifyOtherCSCatalogsFrm>(ws, "措施.修改关联其他分项", f =>
                {
                    f.CatalogList.SetItemChecked(1, true);
                    f.AcceptButton.PerformClick();
                }));
                Assert.False(a.AllowModifyOtherCSXM);
                Assert.True(b.AllowModifyOtherCSXM);
                Assert.Equal(1, page.Steps);
                ws.UnDo();
                Assert.False(b.AllowModifyOtherCSXM);
            }
        }

        // The same command from another fee page is refused with the program's error box; nothing changes.
        [Fact]
        public void LinkOtherWorks_FromTheCostSummaryPage_IsRefused()
        {
            var doc = TwoWorks(out var a, out var b);
            using (var page = new ShownPage<CostSummaryFrm>(doc, a))
            {
                string caption = null;
                Assert.False(Run<Form>(() => page.Ws.InvokeAction("措施.修改关联其他分项"), f => { caption = f.Text; f.Close(); }));
                Assert.Equal("处理程序命令异常!", caption);
                Assert.False(a.AllowModifyOtherCSXM || b.AllowModifyOtherCSXM);
                Assert.Equal(0, page.Steps);
            }
        }

        // 执行发包价 on the cost summary page: the factor goes to the unit project and every work is marked for
        // contract pricing; the button turns into 恢复预算价, which restores the budget prices. Undo reverts.
        [Fact]
        public void ContractPrice_AppliedThenRestored_EachUndoable()
        {
            var doc = TwoWorks(out var a, out var b);
            var dw = a.ReversalParent<Dwgc>(false);
            using (var shown = new ShownPage<CostSummaryFrm>(doc, a))
            {
                var ws = shown.Ws;
                var page = shown.View;
                page.edt发包价系数.Text = "95";
                Assert.True(Run(ws, "执行发包价"));
                Assert.Equal(95, dw.FBXS);
                Assert.True(a.AllowDownToAdjust && b.AllowDownToAdjust);
                Assert.Equal(R.恢复预算价, page.btn执行发包价.Tag);
                Assert.Equal(1, shown.Steps);

                Assert.True(Run(ws, "执行发包价"));
                Assert.False(a.AllowDownToAdjust || b.AllowDownToAdjust);
                Assert.Equal(R.执行发包价, page.btn执行发包价.Tag);
                ws.UnDo();
                Assert.True(a.AllowDownToAdjust && b.AllowDownToAdjust);
            }
        }
    }
}
