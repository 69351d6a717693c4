using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.HsUI;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.换算;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The standard-conversion page (标准换算) as its plug-in makes it for the bill screen's tabs, on the
    // quota item chosen there, with the conversion rules registered for the quota's code.
    public class StandardConversionTests
    {
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // The unit project chosen, its bill page shown, the quota item focused and the standard-conversion
        // tab the bill page made from its plug-in clicked. The bill page refreshes the tab it shows through
        // its RefreshView, which this page (first commit) answers by repainting only, so nothing in the
        // program reads the focused quota into it: the page's own RefreshData is called here.
        static 标准换算.StandardConversionFrm OpenPage(DocumentWorkspace ws, XmItem de)
        {
            ws.ActiveCatalog = ws.Document.Catalogs[0].Catalogs[0];
            BillScreenTests.ShowBillPage(ws);
            var bill = Assert.IsType<BillQuantityForm>(ws.ActiveExpansionView);
            var view = OpenProjectTests.BillTab<标准换算.StandardConversionFrm>(bill, de);
            view.RefreshData();
            return view;
        }

        // A thickness rule with a second quantity and a width item for the quota: the page lists the width
        // row, then the thickness row and its second row (flagged), each holding its rule; the rule shown
        // is the page's own copy, and the quota's name is rewritten by it: 20 + 5 x 3 = 35 renames it
        // "Slab 35mm" (the old name kept), while 20 + 5 x 0.5 = 22.5 is no whole number, which the
        // rounding rule refuses, leaving the name.
        [Fact]
        public void Page_ListsTheQuotasRules_AndItsThicknessRuleRenamesTheQuota()
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out _);
            de.BH = "SC-1";
            de.MC = "Slab 20mm";
            var rule = new CrHsItem { Mc = "Thickness", DefVar = 20, DefVar2 = 3, Dw1 = "mm", Dw2 = "layers", ZMc = "20mm", Value = "20", IsRound = true };
            var width = new KdHsItem { Name = "Width", Bh = "SC-1" };
            CrhsUtils.HsHelper.HsItems[de.BH] = rule;
            KdhsUtils.HsHelper.Items.Add(width);
            try
            {
                using (var ws = Open(doc))
                {
                    var view = OpenPage(ws, de);
                    var rows = view.OperatingMainTreeList.Nodes.Cast<TreeListNode>().Select(n => (HsItem)n.Tag).ToList();
                    Assert.Equal(3, rows.Count);
                    Assert.Same(width, rows[0].HSNR);
                    var shown = Assert.IsType<CrHsItem>(rows[1].HSNR);
                    Assert.NotSame(rule, shown);
                    Assert.Same(shown, rows[2].HSNR);
                    Assert.Equal("Thickness", shown.Mc);
                    Assert.Equal(new[] { false, false, true }, rows.Select(r => r.IsDeDj2));
                    Assert.Equal(new[] { 20d, 3d }, new[] { view.DeDjDisPlayValue, view.DeDjDisPlayValue2 });

                    var step = new CrHsItem { ZMc2 = "^^mm", Value2 = "5" };
                    view.UpdateDeMc(0.5, step, 22.5);
                    Assert.Equal("Slab 20mm", de.MC);
                    view.UpdateDeMc(3, step, 35);
                    Assert.Equal("Slab 35mm", de.MC);
                    Assert.Equal("Slab 20mm", de.YMC);
                }
            }
            finally
            {
                CrhsUtils.HsHelper.HsItems.Remove("SC-1");
                KdhsUtils.HsHelper.Items.Remove(width);
            }
        }
        // A main-material line named in a tonnage group (by its library key): the page makes one material
        // picker for the line and one row for the group, holding the group's items and the line, its
        // text beginning with the line's code and naming it; the quota's per-group name list is started
        // with one empty name, and the picker offers the group (the view model's current group).
        [Fact]
        public void Page_OnAQuotaWithATonnageGroup_GivesTheMainMaterialItsGroupRow()
        {
            var doc = DocumentModelTests.NewProject(out _, out var de, out var cement);
            cement.Zycl = false;
            var cable = de.HLItems.NewItem();
            cable.BH = "CU1";
            cable.MC = "Copper cable";
            cable.GG = "4mm";
            cable.Zycl = true;
            cable.ChgTonOfClk = "CLK1";
            var group = new RaldaZa.QD2013.QDBusiness.TonHsItem { Name = "Cable", Clmc = "Copper cable", Clk = "CLK1", Ton = "T1" };
            var other = new RaldaZa.QD2013.QDBusiness.TonHsItem { Name = "Wire", Clmc = "Copper wire", Clk = "CLK2", Ton = "T1" };
            TonHsUtils.TonHsHelper.Items.AddRange(new[] { group, other });
            try
            {
                using (var ws = Open(doc))
                {
                    var view = OpenPage(ws, de);
                    var row = Assert.IsType<HsItem>(view.OperatingMainTreeList.Nodes.Cast<TreeListNode>().Single().Tag);
                    Assert.Equal(new[] { group }, (IEnumerable<RaldaZa.QD2013.QDBusiness.TonHsItem>)row.HSNR);
                    Assert.Same(cable, row.TonHLItem);
                    Assert.StartsWith("CU1", row.TongHsMaterialName);
                    Assert.Contains("Copper cable", row.TongHsMaterialName);
                    Assert.Equal(new[] { "" }, de.TongHsMaterialNameList);
                    Assert.True(de.TongHsMaterialNameListInitialized);
                    Assert.Same(group, view.ScViewModel.CurrentTonHsItem);
                }
            }
            finally
            {
                TonHsUtils.TonHsHelper.Items.Remove(group);
                TonHsUtils.TonHsHelper.Items.Remove(other);
            }
        }
    }
}
