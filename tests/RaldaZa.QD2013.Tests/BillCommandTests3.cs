using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The bill screen's remaining commands (工程量.*, the screen's 新* ones and its tabs' 消耗量/计算式 ones), run by
    // name on the bill page of a project made by 工程.新建工程 (the pricing type typed there): its unit project
    // chosen, the bill 010101001 平整场地 with the quota A1-1 picked by 工程量.批量调用 from the shipped libraries,
    // the bill focused as a user clicks it.
    public class BillCommandTests3
    {
        static object[] Shown(TreeListNodes nodes) => nodes.Cast<TreeListNode>().Select(n => n.Tag).ToArray();

        static T Find<T>(Control f, string name) where T : Control => NewProjectGuideTests.Find<T>(f, name);

        // 工程量.插入 puts a blank row before the focused bill, in the unit project's list and on the grid, focused;
        // one undo step takes it away.
        [Fact]
        public void Insert_ABlankRowBeforeTheFocusedBill_OneUndoStep()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run(ws, "工程量.插入"));
                var blank = dw.XmItems[0];
                Assert.Equal(new[] { blank, bill }, dw.XmItems.ToArray());
                Assert.Null(blank.BH);
                Assert.Equal(new object[] { blank, bill }, Shown(view.tlItems.Nodes));
                Assert.Same(blank, view.ActiveXmItem);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { bill }, dw.XmItems.ToArray());
            });
        }

        // 工程量.展开到清单 and 工程量.展开四级分部 fold every bill's quota rows (the grid lists a unit project's own
        // bills, no catalog rows, so nothing is opened again below them). The workspace rebinds the page after each
        // command, and the bill screen's rebind opens every row, so the fold does not stay (README).
        [Fact]
        public void ExpandToBillsAndToTheFourthLevel_FoldTheBillsQuotaRows()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                var folded = new System.Collections.Generic.List<object>();
                view.tlItems.AfterCollapse += (s, e) => folded.Add(e.Node.Tag);
                foreach (var cmd in new[] { "工程量.展开到清单", "工程量.展开四级分部" })
                {
                    folded.Clear();
                    Assert.True(view.tlItems.Nodes[0].Expanded);
                    Assert.True(Run(ws, cmd));
                    Assert.Contains(bill, folded);
                }
            });
        }

        // 工程量.工作特征以文本方式形式 puts the focused bill's features in text form, 工程量.工作特征以列表方式形式 back in
        // list form, each in one undo step; run again in the form the bill has, each records nothing.
        [Fact]
        public void FeaturesAsTextThenAsList_EachOneUndoStep()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run(ws, "工程量.工作特征以文本方式形式"));
                Assert.True(bill.XmTz.UseText);
                Assert.True(Run(ws, "工程量.工作特征以文本方式形式"));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                Assert.True(Run(ws, "工程量.工作特征以列表方式形式"));
                Assert.False(bill.XmTz.UseText);
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.True(bill.XmTz.UseText);
                ws.UnDo();
                Assert.False(bill.XmTz.UseText);
            });
        }

        // 工程量.按清单名称生成主材 on the focused quota gives it a priced material line named and measured as its bill
        // (the units differ, m2 and 100m2: no conversion ships, so its content is 1); one undo step takes it away.
        [Fact]
        public void MainMaterialByBillName_TheQuotaGetsALineNamedAfterItsBill_OneUndoStep()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                var quota = bill.XmItems.Single();
                BillScreenTests.Focus(view, quota);
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run(ws, "工程量.按清单名称生成主材"));
                var line = quota.HLItems.Single();
                Assert.Equal(new object[] { "1-80", "平整场地", "m2", "材料", "1", true }, new object[] { line.BH, line.MC, line.DW, line.LB, line.JcSlExp, line.IsJj });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Empty(quota.HLItems);
            });
        }

        // 工程量.插入归属小计 puts a group-subtotal row (归属小计) before the focused bill, counting in the quantities,
        // shown and focused on the grid; one undo step takes it away.
        [Fact]
        public void InsertGroupSubtotal_ASubtotalRowBeforeTheBill_OneUndoStep()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run(ws, "工程量.插入归属小计"));
                var subtotal = dw.XmItems[0];
                Assert.Equal(new object[] { "归属小计", XmElementType.Gsxj, true }, new object[] { subtotal.MC, subtotal.XmType, subtotal.IsIncludeGcl });
                Assert.Equal(new object[] { subtotal, bill }, Shown(view.tlItems.Nodes));
                Assert.Same(subtotal, view.ActiveXmItem);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { bill }, dw.XmItems.ToArray());
            });
        }

        // 工程量.新调用材料 on the focused quota: the material picked in the material library's window (中砂) becomes a
        // row after the quota, in the bill, carrying the material as its priced line; one undo step takes it away.
        [Fact]
        public void NewCallMaterial_ThePickedMaterialBecomesARowAfterTheQuota_OneUndoStep()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                var quota = bill.XmItems.Single();
                BillScreenTests.Focus(view, quota);
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<MaterialSearchFrm>(ws, "工程量.新调用材料", ProgramPath.PickSand));
                var row = bill.XmItems[1];
                Assert.Equal(new[] { quota, row }, bill.XmItems.ToArray());
                var line = row.HLItems.Single();
                Assert.Equal(new object[] { "中砂", line.BH, "中砂", true }, new object[] { row.MC, row.BH, line.MC, line.IsJj });
                Assert.Equal(new object[] { quota, row }, Shown(view.tlItems.Nodes[0].Nodes));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { quota }, bill.XmItems.ToArray());
            });
        }

        // 工程量.查找 shows the grid's find window; a text found from the bill focuses the row that holds it.
        [Fact]
        public void Find_ShowsTheFindWindowOnTheGrid_FindingFocusesTheRowThatHoldsTheText()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                Assert.True(Run(ws, "工程量.查找"));
                using (var find = Application.OpenForms.OfType<RaldaZa.UIControl.FindForm>().Single())
                {
                    Assert.True(find.Visible);
                    Assert.Same(view.tlItems, find.TreeView);
                    All(find).OfType<ComboBox>().Single().Text = "人工";
                    ((Button)typeof(RaldaZa.UIControl.FindForm).GetField("buttonFind", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(find)).PerformClick();
                    Assert.Same(bill.XmItems[0], view.tlItems.FocusedNode.Tag);
                    find.Close();
                }
            });
        }

        // A cell of the grid typed as a user types it: focused, the editor shown, the text typed, the cell left.
        // 工程量.清单整理 on a project priced by bills (清单计价, typed as its pricing type), its dialog answered with
        // the two-digit level unticked (the library's chapters start at four digits, 0101): the bill goes into
        // sections of the unit project made from the bill library's chapters (编号/Name, Setup/s156602/<province>/
        // 广西清单库), each named by its chapter's name: 0101 土石方工程 and under it 010101 土方工程, which holds the
        // bill. That section shows in the catalog tree under the first; chosen there, its bill page lists the
        // bill. One undo step puts the bill back.
        static void Arranged(Action<DocumentWorkspace, Dwgc, Fxgc, XmItem> job)
        {
            ProgramPath.NewProjectWithABill("清单计价", (ws, dw, view, bill) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<工程量.Forms.QdArrangeForm>(ws, "工程量.清单整理", f =>
                {
                    Find<CheckBox>(f, "chkShowXTH").Checked = false;
                    Find<Button>(f, "btnOk").PerformClick();
                }));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                job(ws, dw, dw.Catalogs.Single().Catalogs.Single(), bill);
            });
        }

        [Fact]
        public void ArrangeBills_TheBillGoesIntoASectionOfTheLibrarysChapter_ShownInTheCatalogTree_OneUndoStep()
        {
            Arranged((ws, dw, section, bill) =>
            {
                Assert.Empty(dw.XmItems);
                var chapter = dw.Catalogs.Single();
                Assert.Equal(new[] { "0101", "土石方工程" }, new[] { chapter.Code, chapter.Name });
                Assert.Equal(new[] { "010101", "土方工程" }, new[] { section.Code, section.Name });
                Assert.Equal(new[] { bill }, section.XmItems.ToArray());
                var node = ws.CatalogView.GetTreeNode(section);
                Assert.Same(chapter, node.Parent.Tag);
                ProgramPath.Choose(ws, section);
                Assert.Equal(new object[] { bill }, Shown(ProgramPath.Page<BillQuantityForm>(ws).tlItems.Nodes));
                ws.UnDo();
                Assert.Empty(dw.Catalogs);
                Assert.Equal(new[] { bill }, dw.XmItems.ToArray());
            });
        }

        // A second bill added by 工程量.增加 and only named (no code, so no chapter): 工程量.清单整理 leaves it in the unit
        // project while the coded bill goes into its chapter's section; one undo step puts both back, once each.
        [Fact]
        public void ArrangeBills_ABillWithoutACode_StaysInTheUnitProject_OneUndoStep()
        {
            ProgramPath.NewProjectWithABill("清单计价", (ws, dw, view, bill) =>
            {
                Assert.True(Run(ws, "工程量.增加"));
                ProgramPath.Type(view.tlItems, "MC", "零星项目");
                var named = dw.XmItems.Last();
                Assert.Equal(new[] { bill, named }, dw.XmItems.ToArray());
                Assert.True(Run<工程量.Forms.QdArrangeForm>(ws, "工程量.清单整理", f =>
                {
                    Find<CheckBox>(f, "chkShowXTH").Checked = false;
                    Find<Button>(f, "btnOk").PerformClick();
                }));
                Assert.Equal(new[] { named }, dw.XmItems.ToArray());
                Assert.Equal(new[] { bill }, dw.Catalogs.Single().Catalogs.Single().XmItems.ToArray());
                ws.UnDo();
                Assert.Empty(dw.Catalogs);
                Assert.Equal(new[] { bill, named }, dw.XmItems.ToArray());
            });
        }

        // On the section's bill page: 工程量.设置主要项目 lists the sections' bills; 按项数选取 (the top five by amount)
        // then 设置主要项目 makes the bill a main item, in one undo step (the pages are refreshed: the report page says
        // it cannot output, the lock stand-in refusing).
        [Fact]
        public void SetMainItems_TheTopBillsOfTheSectionsBecomeMainItems_OneUndoStep()
        {
            Arranged((ws, dw, section, bill) =>
            {
                ProgramPath.Choose(ws, section);
                ProgramPath.Page<BillQuantityForm>(ws);
                int steps = ws.History.UndoStack.Count;
                Assert.True(RunAll(() => ws.InvokeAction("工程量.设置主要项目"), f =>
                {
                    var tl = Find<RaldaZa.UIControl.cxTreeList>(f, "tlMain");
                    Assert.Equal(new[] { bill.BH }, Shown(tl.Nodes).Cast<XmItem>().Select(x => x.BH));
                    Find<Button>(f, "btnTopCount").PerformClick();
                    Find<Button>(f, "btnOK").PerformClick();
                }, box => box.Close()));
                Assert.Equal(new object[] { true, "是" }, new object[] { bill.Zyxm, bill.FzXx });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.False(bill.Zyxm);
            });
        }

        // In the section, two bills added by 工程量.增加 and typed: one coded 011701001 (typed codes are not looked up, so it keeps the code typed), one named 综合脚手架. The
        // province's measures list (Setup/Data/<province>/CSSJ.ini: the codes 011701001~011707999, the name
        // 综合脚手架) makes 工程量.清单自动分类按编号 move the first, 工程量.清单自动分类按名称 the second, to the section's
        // measures (a copy each), each in one undo step; the library's bill stays.
        [Fact]
        public void AutoClassifyByCodeAndByName_TheMeasureBillsGoToTheSectionsMeasures_EachOneUndoStep()
        {
            Arranged((ws, dw, section, bill) =>
            {
                ProgramPath.Choose(ws, section);
                var view = ProgramPath.Page<BillQuantityForm>(ws);
                XmItem Add(string field, string text)
                {
                    BillScreenTests.Focus(view, section.XmItems.Last());
                    Assert.True(Run(ws, "工程量.增加"));
                    ProgramPath.Type(view.tlItems, field, text);
                    return section.XmItems.Last();
                }
                var coded = Add("BH", "011701001");
                var named = Add("MC", "综合脚手架");
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run(ws, "工程量.清单自动分类按编号"));
                Assert.Equal(new[] { bill, named }, section.XmItems.ToArray());
                Assert.Equal(new[] { "011701001" }, section.CsItems.Select(x => x.BH));
                Assert.True(Run(ws, "工程量.清单自动分类按名称"));
                Assert.Equal(new[] { bill }, section.XmItems.ToArray());
                Assert.Equal(new[] { "011701001", "综合脚手架" }, section.CsItems.Select(x => x.BH ?? x.MC));
                Assert.Equal(steps + 2, ws.History.UndoStack.Count);
                ws.UnDo();
                ws.UnDo();
                Assert.Equal(new[] { bill, coded, named }, section.XmItems.ToArray());
                Assert.Empty(section.CsItems);
            });
        }

        // The range window (重套窗体) of the reset commands answered as a user would: the unit project ticked, OK.
        static void TickTheUnitProject(Form f)
        {
            All(f).OfType<TreeView>().Single().Nodes[0].Checked = true;
            f.DialogResult = DialogResult.OK;
        }

        // 工程量.重套清单 gives the bill its library entry's name back (typed over on the grid), keeping its code and
        // unit; 工程量.重置清单编码 gives a bill typed with another code the library code of its name and unit
        // (010101001, numbered); each in one undo step.
        [Fact]
        public void ReapplyBillAndResetBillCode_TheBillTakesItsLibraryNameAndCode_EachOneUndoStep()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                string code = bill.BH;
                ProgramPath.Type(view.tlItems, "MC", "场地");
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.重套窗体>(ws, "工程量.重套清单", TickTheUnitProject));
                Assert.Equal(new[] { code, "平整场地", "m2" }, new[] { bill.BH, bill.MC, bill.DW });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal("场地", bill.MC);

                BillScreenTests.Focus(view, bill);
                ProgramPath.Type(view.tlItems, "MC", "平整场地");
                ProgramPath.Type(view.tlItems, "BH", "010101002001");
                steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.重套窗体>(ws, "工程量.重置清单编码", TickTheUnitProject));
                Assert.StartsWith("010101001", bill.BH);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal("010101002001", bill.BH);
            });
        }

        // 工程量.重置清单特征 gives the bill the library's features for its code: a feature added on the features tab
        // (工作特征2.增加) goes, the shipped library holding none (README); one undo step brings it back.
        [Fact]
        public void ResetBillFeatures_TheBillTakesTheLibrarysFeatures_OneUndoStep()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                PluginPath.ItemTab<工作特征和工作内容.WorkFeaturesAndWorkContentsFrm>(view, bill);
                Assert.True(ws.InvokeAction("工作特征2.增加"));
                var feature = bill.XmTz.XmTzItems.Single();
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.重套窗体>(ws, "工程量.重置清单特征", TickTheUnitProject));
                Assert.Empty(bill.XmTz.XmTzItems);
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { feature }, bill.XmTz.XmTzItems.ToArray());
            });
        }

        // 工程量.重置定额类别 gives each quota of the range that the library holds the category of the nearest bill
        // above it with one (a picked bill has none), in one undo step. 工程量.重置定额编码 finds no quota by name and
        // unit: its query (RationDataEngine.GetRationDataByMcAndDw) selects columns and a table (AreaLocation) that the
        // shipped quota library does not have, and its reader other columns again (README); it records nothing.
        [Fact]
        public void ResetQuotaCategory_OneUndoStep_ResetQuotaCode_FindsNoQuota()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                var quota = bill.XmItems.Single();
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.重套窗体>(ws, "工程量.重置定额类别", TickTheUnitProject));
                Assert.Equal(new object[] { "A1-1", "", steps + 1 }, new object[] { quota.BH, quota.GCLB ?? "", ws.History.UndoStack.Count });
                Assert.True(Run<基础单价.右键菜单窗体.重套窗体>(ws, "工程量.重置定额编码", TickTheUnitProject));
                Assert.Equal(new object[] { "A1-1", "人工平整场地", steps + 1 }, new object[] { quota.BH, quota.MC, ws.History.UndoStack.Count });
            });
        }

        // On a project whose pricing type is 03 (the only one the command runs for), the bill's features typed as
        // text on the features tab (文本 chosen, C20混凝土 typed): 工程量.项目特征转为定额项目, the unit project ticked
        // in its window, gives the bill a row named by the text, after its quota, in one undo step.
        [Fact]
        public void FeaturesToQuotaItems_TheFeatureTextBecomesARowUnderTheBill_OneUndoStep()
        {
            ProgramPath.NewProjectWithABill("03", (ws, dw, view, bill) =>
            {
                var quota = bill.XmItems.Single();
                var tab = PluginPath.ItemTab<工作特征和工作内容.WorkFeaturesAndWorkContentsFrm>(view, bill);
                Find<RadioButton>(tab, "rbText").PerformClick();
                Find<TextBox>(tab, "rtxTextTz").Text = "C20混凝土";
                Assert.Equal("C20混凝土", bill.XmTz.Text);
                BillScreenTests.Focus(view, bill);
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.DeMcQdTzCommonForm>(ws, "工程量.项目特征转为定额项目", TickTheUnitProject));
                Assert.Equal(new[] { "A1-1 人工平整场地", " C20混凝土" }, bill.XmItems.Select(x => x.BH + " " + x.MC));
                Assert.Equal(bill.XmItems.Cast<object>(), Shown(view.tlItems.Nodes[0].Nodes));
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
                ws.UnDo();
                Assert.Equal(new[] { quota }, bill.XmItems.ToArray());
            });
        }

        // 工程量.批量删除 lists every item of the unit project unticked; the quota ticked and OK deletes it. The command
        // records no undo step.
        [Fact]
        public void BatchDelete_ListsTheUnitProjectsItems_TheTickedOneGoes()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<基础单价.右键菜单窗体.BatchOperateXmForm>(ws, "工程量.批量删除", f =>
                {
                    var rows = All(f).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().ToArray();
                    Assert.Equal(new[] { "False 010101001 平整场地", "False A1-1 人工平整场地" }, rows.Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value));
                    rows[1].Cells[0].Value = true;
                    All(f).OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                }));
                Assert.Empty(bill.XmItems);
                Assert.Equal(new[] { bill }, dw.XmItems.ToArray());
                Assert.Equal(steps, ws.History.UndoStack.Count);
            });
        }

        // 工程量.清空标识 offers its ranges; OK (the current unit project chosen) clears the marks of its bill and the
        // bill's quota in one undo step. No command of the build sets a mark (they come with projects opened).
        [Fact]
        public void ClearMarks_OnTheUnitProjectsItems_OneUndoStep()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<工程量.右键菜单窗体.清空标识窗体>(ws, "工程量.清空标识", f =>
                {
                    All(f).OfType<RadioButton>().Single(r => r.Text == "当前单位工程").Checked = true;
                    f.DialogResult = DialogResult.OK;
                }));
                Assert.Equal(new object[] { "", 0, "", 0 }, new object[] { bill.MarkSymbol, bill.MarkColor, bill.XmItems[0].MarkSymbol, bill.XmItems[0].MarkColor });
                Assert.Equal(steps + 1, ws.History.UndoStack.Count);
            });
        }

        // After a recalculation, 新计算变量表 lists the focused bill's calculated variables with their values.
        [Fact]
        public void NewCalcVariables_ListsTheFocusedBillsCalculatedValues()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                ws.Calcer.CalcProject(true);
                BillScreenTests.Focus(view, bill);
                string[] rows = null;
                Assert.True(Run<FormCalcInfo>(ws, "新计算变量表", f => { rows = Rows(f); f.Close(); }));
                Assert.NotEmpty(rows);
                Assert.Equal(bill.CalcedInfo.GetInfoItems().Select(i => i.Code + "=" + i.Value), rows);
            });
        }

        // 消耗量.保存到补充材料库 on the quota's consumption tab, a line (中砂, added by 消耗量.增加) selected: it says 操作成功
        // and keeps the line in the user's supplementary material file (User/<login>/UserMaterial, from the shipped
        // template): the file's material table then holds one row with the line's unit and price (m3, 135). The test
        // logs in under a name of its own and removes its folder.
        [Fact]
        public void SaveToSupplementaryMaterials_SaysItIsDone_AndKeepsTheLineInTheUsersFile()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                var lines = ProgramPath.AddSand(view, bill.XmItems[0]);
                var tl = lines.tlMaterial;
                tl.Selection.Clear();
                tl.Selection.Add(tl.Nodes[0]);
                string user = UserInfo.Name;
                UserInfo.Name = "BillCommandTests3" + Guid.NewGuid().ToString("N");
                string folder = QdPath.GetUserFilePath();
                try
                {
                    string said = null;
                    Assert.True(Run<Form>(() => lines.InvokeAction("消耗量.保存到补充材料库"), f => { said = OpenProjectTests.MessageText(f); f.Close(); }));
                    Assert.Contains("操作成功", said);
                    var kept = new Data.Core.Material.CustomCLBBll(QdPath.GetCurUserCustomMaterialFile(), "").GetAllList()
                        .Rows.Cast<System.Data.DataRow>().Select(r => new[] { r["CLDW"], r["CLDJ"] }).ToArray();
                    Assert.Equal(new[] { new object[] { "m3", 135.0 } }, kept);
                }
                finally
                {
                    UserInfo.Name = user;
                    System.IO.Directory.Delete(folder, true);
                }
            });
        }

        // What the program's path never gives these commands, shown on a new project: 工程量.离昆里程调整's window lists
        // no project (the mileage settings, LklcConfig, are Yunnan's), and OK changes nothing; 工程量.粘贴 with no bill
        // items on the clipboard (no command of the first commit puts any there) stops in the command error box;
        // 新工作特征.筛选清单 runs only for the pricing type DeHelper.JJLXJJJS; 工程量.自动生成目录节点 only on a list holding
        // catalog rows (which no path makes); 新增加大型钢构件厂内运输 finds no load classes (zzldwt.xml ships not);
        // 计算式.追加图形计算式 finds no graphic formula tool (an outside native program); 工程量.批量设置当前比例（上报）
        // and （审定） take the ratio typed in their window, but a new project's items have no progress period. None of
        // them opens anything else or records a step.
        [Fact]
        public void OnANewProject_TheCommandsWithoutTheirDataChangeNothing()
        {
            ProgramPath.NewProjectWithABill("J", (ws, dw, view, bill) =>
            {
                int steps = ws.History.UndoStack.Count;
                Assert.True(Run<工程量.Forms.离昆里程调整窗体>(ws, "工程量.离昆里程调整", f =>
                {
                    Assert.Empty(Find<ComboBox>(f, "cmbProject").Items);
                    Find<Button>(f, "btnOk").PerformClick();
                }));
                string caption = null;
                Assert.False(Run<Form>(ws, "工程量.粘贴", f => { caption = f.Text; f.Close(); }));
                Assert.Equal("处理程序命令异常!", caption);
                foreach (var cmd in new[] { "新工作特征.筛选清单", "工程量.自动生成目录节点", "新增加大型钢构件厂内运输" })
                    Assert.True(Run(ws, cmd), cmd);
                var exp = PluginPath.ItemTab<计算式.ExpressionForm>(view, bill);
                Assert.True(Run<Form>(() => exp.InvokeAction("计算式.追加图形计算式"), null));
                Assert.Empty(exp._exphelper.Lines.Where(l => !string.IsNullOrEmpty(l.Exp)));
                BillScreenTests.Focus(view, bill);
                foreach (var cmd in new[] { "工程量.批量设置当前比例（上报）", "工程量.批量设置当前比例（审定）" })
                    Assert.True(Run<工程量.Forms.YgBlFrm>(ws, cmd, f => { All(f).OfType<TextBox>().Single().Text = "50"; f.DialogResult = DialogResult.OK; }), cmd);
                Assert.Equal(new object[] { "010101001", "A1-1", steps }, new object[] { bill.BH.Substring(0, 9), bill.XmItems.Single().BH, ws.History.UndoStack.Count });
                Assert.Equal(new[] { bill }, dw.XmItems.ToArray());
            });
        }

        // The bill features dialog of the batch-call window (WorkFeaturesFrm, opened by a double click on the picked
        // bill's features cell) runs 清单特征.显示规则 by name (its tool bar's tags are hidden keys): the display-rule
        // window, 概算 chosen and 确认 pressed, keeps the numbering rule in the user's settings.
        [Fact]
        public void DisplayRules_FromTheBatchCallsFeaturesDialog_KeepTheChosenNumberingRule()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                ProgramPath.Choose(ws, ws.Document.Catalogs[0].Catalogs[0]);
                ProgramPath.Page<BillQuantityForm>(ws);
                bool ran = false;
                Assert.True(RunAll(() => ws.InvokeAction("工程量.批量调用"), f =>
                {
                    var nav = (NewBillRationNavigationFrm)f;
                    Find<TabControl>(nav, "tabQDData").SelectedIndex = 1;
                    nav.RationTree.Selection.Add(nav.RationTree.Nodes[0]);
                    Find<DevExpress.XtraEditors.SimpleButton>(nav, "btnAdd").PerformClick();
                    var picked = Find<RaldaZa.UIControl.cxTreeList>(nav, "cxTreeList1");
                    picked.FocusedNode = picked.GetNodeList().First(n => n.Tag is XmItem x && x.IsQd);
                    picked.FocusedColumn = picked.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().Last();
                    nav.BeginInvoke(new Action(() =>
                    {
                        typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(picked, new object[] { EventArgs.Empty });
                        nav.Close();
                    }));
                }, f =>
                {
                    var features = Assert.IsType<QdViewShare.WorkFeaturesFrm>(f);
                    features.BeginInvoke(new Action(() => { ran = features.InvokeAction("清单特征.显示规则"); features.Close(); }));
                }, f =>
                {
                    var rules = Assert.IsType<工作特征和工作内容.显示规则窗体>(f);
                    Find<RadioButton>(rules, "rb4").Checked = true;
                    Find<Button>(rules, "button1").PerformClick();
                }));
                Assert.True(ran);
                Assert.Equal("概算", AppSetting.ConfigRw.ValueAs<string>("显示规则.Xhxz"));
            });
        }
    }
}
