using System;
using System.Collections;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The other-fee page (其他费用) on a project made by 工程.新建工程, its unit project chosen.
    public class OtherFeeTests
    {
        static object[] Tags(TreeList tree) => tree.Nodes.Cast<TreeListNode>().Select(n => n.Tag).ToArray();

        // Each tab of the page, selected as a user selects it, opens and lists the rows of its table, which the
        // unit project took from the template: the other items, its other-fee table; the other tabs, the tables
        // reset with it (the day-work tab: its three headings). The provisional-sum details show their cells
        // through their helper's handlers, the other-items tab through its columns' members, the 5.1 tab through its layout file.
        [Fact]
        public void NewProject_EachTabOfTheOtherFeePage_ListsItsTablesRows()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                var t = dw.FyTables;
                var tabs = new (Type view, Func<IList> rows)[]
                {
                    (typeof(其他项目.其他项目窗体), () => t.Qtf().FyItems),
                    (typeof(暂列金额明细表.暂列金额明细表窗体), () => t.Zlj().FyItems),
                    (typeof(专业工程暂估价.专业工程暂估价窗体), () => t.Zygczgj().FyItems),
                    (typeof(签证及索赔计价表.签证及索赔计价表窗体), () => t.Spxcqz().FyItems),
                    (typeof(总承包服务费.总承包服务费窗体), () => t.Zcbfwf().FyItems),
                    (typeof(材料_工程设备_暂估价.材料_工程设备_暂估价窗体), () => t.Get(FyTableType.FyClGcSbZgj).FyItems),
                    (typeof(其他费扩展.独立费.视图.独立费窗体), () => t.Dlqf().FyItems),
                    (typeof(其他费扩展.材料检验试验费.材料检验试验费窗体), () => t.Get(FyTableType.FyCljysyf).FyItems),
                    (typeof(专项技术措施暂估价.专项技术措施暂估价窗体), () => t.ZXJSCSZGJ().FyItems),
                    (typeof(计日工.计日工窗体), () => dw.LxItems),
                };
                ProgramPath.Choose(ws, dw);
                var page = ProgramPath.Page<其他费用.其他费用窗体>(ws);
                Assert.Equal(new[] { "暂列金额", "计日工" }, t.Qtf().FyItems.Select(f => f.MC));
                foreach (var tab in tabs)
                {
                    var view = PluginPath.Tab(page, tab.view);
                    var tree = (TreeList)tab.view.GetProperty("OperatingTreeList").GetValue(view);
                    Assert.NotEmpty(tab.rows());
                    Assert.Equal(tab.rows().Cast<object>(), Tags(tree));
                }
                var zlj = PluginPath.Tab<暂列金额明细表.暂列金额明细表窗体>(page).OperatingTreeList;
                Assert.Equal("暂列金额", zlj.Nodes[0].GetDisplayText(zlj.Columns["MC"]));
                var zy = PluginPath.Tab<专业工程暂估价.专业工程暂估价窗体>(page).OperatingTreeList;
                Assert.Equal("专业工程暂估价", zy.Nodes[0].GetDisplayText(zy.Columns["MC"]));
                var qtxm = PluginPath.Tab<其他项目.其他项目窗体>(page).OperatingTreeList;
                Assert.Equal("暂列金额", qtxm.Nodes[0].GetDisplayText(qtxm.Columns[其他项目.LanHelper.sfxmmc]));
            });
        }

        // 其他费_增加子项 on the other-fee table (the other-items tab) adds a row under the focused one, shown under
        // its node; one undo step takes it away.
        [Fact]
        public void OtherFeeAddSubItem_AddsARowUnderTheFocusedOne_OneUndoStep()
        {
            ProgramPath.NewProject("J", (window, ws) =>
            {
                var dw = ws.Document.Catalogs[0].Catalogs[0];
                ProgramPath.Choose(ws, dw);
                var tree = PluginPath.Tab<其他项目.其他项目窗体>(ProgramPath.Page<其他费用.其他费用窗体>(ws)).OperatingTreeList;
                CommandJobTests.AddsASubItemUnderTheSecondRow(ws, tree, dw.FyTables.Qtf().FyItems[1], "其他费_增加子项");
                Assert.Equal(2, dw.FyTables.Qtf().FyItems.Count);
            });
        }
    }
}
