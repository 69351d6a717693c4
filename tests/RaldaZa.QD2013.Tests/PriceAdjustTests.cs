using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Forms;
using Xunit;
using static RaldaZa.QD2013.Tests.RecalculationTests;

namespace RaldaZa.QD2013.Tests
{
    // 统一调价.指定造价调整: the target-cost window over an open project, run by the main window.
    public class PriceAdjustTests
    {
        // One unit project with two bill items; their materials are the priced (summarised) ones.
        static Document Project(out List<HLItem> materials, out List<HLItem> others, out List<XmItem[]> bills)
        {
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            dw.Name = "U";
            var qd1 = Bill(dw, "010101001001", 12.5, 1.2, out var de1);
            var qd2 = Bill(dw, "010101002001", 3, 0.75, out var de2);
            materials = new List<HLItem> { Line(de1, "C1", "材料", 1.02, 47.3, true), Line(de2, "C2", "材料", 2.5, 13.07, true) };
            others = new List<HLItem> { Line(de1, "R1", "人工", 0.35, 86.4), Line(de1, "J1", "机械", 0.08, 612.55), Line(de2, "R2", "人工", 1.4, 86.4), Line(de2, "J2", "机械", 0.11, 420) };
            bills = new List<XmItem[]> { new[] { qd1, de1 }, new[] { qd2, de2 } };
            doc.OnAfterNewDocument();
            return doc;
        }

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // Runs the command in the main window on the document; every modal window it opens goes to
        // answer once (the window itself, the confirmation, the wait window, message boxes); those
        // answer doesn't take are closed and returned. What answer does in a window that opens
        // another one it posts (BeginInvoke), so that the next window is seen too.
        static List<Form> RunCommand(Document doc, Func<Form, bool> answer, string command = "统一调价.指定造价调整")
        {
            var others = new List<Form>();
            var seen = new HashSet<Form>();
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                using (var timer = new Timer { Interval = 20 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && !seen.Contains(x));
                        if (f == null) return;
                        seen.Add(f);
                        if (!answer(f)) { others.Add(f); f.Close(); }
                    };
                    timer.Start();
                    Assert.True(window.InvokeAction(command));
                }
                window.RemoveDocumentWorkspace(ws);
                window.Close();
            }
            return others;
        }

        // The window offers the project's total and the target entered for the project is spread over
        // the catalogs; 调整 (confirmed with the update check, which asks for no save) lowers the unit prices of the priced materials,
        // all by one ratio and to no less than half, so that the recalculated total meets the target.
        // Labour and machine prices stay. The target can be off only by the roundings: prices to 3
        // places (times each material's quantity in the project) and each quota price, quota total,
        // bill price and bill total to 2 places (times the quantities they are multiplied by).
        [Fact]
        public void TargetCost_LowersTheMaterialPricesByOneRatio_TheTotalMeetsTheTarget()
        {
            var doc = Project(out var materials, out var others, out var bills);
            double before = 0, target = 0;
            var oldPrices = materials.Select(m => m.DJ).ToArray();
            var otherPrices = others.Select(m => m.DJ).ToArray();
            bool shown = false;
            var unexpected = RunCommand(doc, f =>
            {
                if (f is 指定造价调整窗体)
                {
                    shown = true;
                    before = doc.JE;
                    target = Math.Floor(before) - 200;
                    Assert.Equal(before.ToString("F0"), Field<TextBox>(f, "txt_base").Text);
                    f.BeginInvoke(new Action(() =>
                    {
                        Field<TextBox>(f, "txt_target").Text = target.ToString();
                        Field<Button>(f, "button2").PerformClick();
                    }));
                    return true;
                }
                if (f is UpdateForm)
                {
                    Field<CheckBox>(f, "chkUpdate").Checked = true;
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                return f is RaldaZa.Framework.Common.WaitForm2;
            });
            Assert.Empty(unexpected.Select(f => f.Text));
            Assert.True(shown);

            double materialCost = bills.Sum(b => b[0].SL * b[1].SL * b[1].HLItems.Where(h => h.IsJj).Sum(h => h.SL * oldPrices[materials.IndexOf(h)]));
            Assert.True(before - materialCost / 2 < target, "the target is within reach");
            double ratio = materials[0].DJ / oldPrices[0];
            Assert.InRange(ratio, 0.5, 1);
            for (int i = 0; i < materials.Count; i++)
                Assert.Equal(Math.Round(oldPrices[i] * ratio, 3), materials[i].DJ, 3);
            Assert.Equal(otherPrices, others.Select(m => m.DJ).ToArray());
            double roundings = materials.Sum(m => 0.0005 * m.SL * bills.Single(b => b[1] == m.XmItem).Sum(x => x.SL))
                + bills.Sum(b => 0.005 * (b[0].SL * b[1].SL + 2 * b[0].SL + 1));
            Assert.InRange(doc.JE, target - roundings, target + roundings);
        }

        // 预览 shows the adjusted totals without changing the project: every line keeps its own price,
        // also a material that two quota items price differently (the adjustment gives it one price).
        [Fact]
        public void Preview_ShowsTheTotalNearTheTarget_TheProjectKeepsEachLinesPrice()
        {
            var doc = Project(out var materials, out var others, out var bills);
            materials.Add(Line(bills[1][1], "C1", "材料", 0.4, 51.2, true));
            var lines = materials.Concat(others).ToList();
            var prices = lines.Select(m => m.DJ).ToArray();
            double before = 0, target = 0, previewed = 0;
            var unexpected = RunCommand(doc, f =>
            {
                if (f is 指定造价调整窗体)
                {
                    before = doc.JE;
                    target = Math.Floor(before) - 150;
                    f.BeginInvoke(new Action(() =>
                    {
                        Field<TextBox>(f, "txt_target").Text = target.ToString();
                        Field<Button>(f, "button3").PerformClick();
                        var preview = Field<RaldaZa.UIControl.cxTreeList>(f, "treeList1");
                        previewed = ((RaldaZa.QD2013.QDBusiness.AdjustPriceModel)preview.Nodes.Single().Tag).AfterPrice;
                        f.DialogResult = DialogResult.Cancel;
                    }));
                    return true;
                }
                return f is RaldaZa.Framework.Common.WaitForm2;
            });
            Assert.Empty(unexpected.Select(f => f.Text));
            Assert.Equal(prices, lines.Select(m => m.DJ).ToArray());
            Assert.Equal(before, doc.JE, 6);
            // The preview's total is rounded to whole units (the project total's precision).
            double roundings = materials.Sum(m => 0.0005 * m.SL * bills.Single(b => b[1] == m.XmItem).Sum(x => x.SL))
                + bills.Sum(b => 0.005 * (b[0].SL * b[1].SL + 2 * b[0].SL + 1)) + 0.5;
            Assert.InRange(previewed, target - roundings, target + roundings);
        }

        // A target above the project's current total is refused with a message; nothing changes.
        [Fact]
        public void TargetAboveTheCurrentTotal_IsRefused_NothingChanges()
        {
            var doc = Project(out var materials, out var others, out var bills);
            double before = 0;
            var prices = materials.Concat(others).Select(m => m.DJ).ToArray();
            var boxes = RunCommand(doc, f =>
            {
                if (!(f is 指定造价调整窗体))
                    return false;
                before = doc.JE;
                f.BeginInvoke(new Action(() =>
                {
                    Field<TextBox>(f, "txt_target").Text = (before + 100).ToString();
                    f.DialogResult = DialogResult.Cancel;
                }));
                return true;
            });
            Assert.Single(boxes);
            Assert.True(before > 0);
            Assert.Equal(before, doc.JE);
            Assert.Equal(prices, materials.Concat(others).Select(m => m.DJ).ToArray());
        }

        // 统一调价.造价系数调整: its window lists the project and its catalogs, all ticked, and the
        // project's total to preview; cancelled, no price changes.
        [Fact]
        public void CoefficientWindow_ListsTheProjectsCatalogs_CancelChangesNothing()
        {
            var doc = Project(out var materials, out var others, out var bills);
            var prices = materials.Concat(others).Select(m => m.DJ).ToArray();
            string[] listed = null;
            double previewed = -1;
            var unexpected = RunCommand(doc, f =>
            {
                if (!(f is TytjForZjxsForm))
                    return false;
                var catalogs = Field<RaldaZa.UIControl.cxTreeList>(f, "treeListItems");
                var root = catalogs.Nodes.Single();
                listed = new[] { root }.Concat(root.Nodes).Concat(root.Nodes.SelectMany(n => n.Nodes))
                    .Select(n => (RaldaZa.QD2013.QDBusiness.AdjustPriceCatalog)n.Tag).Where(c => c.TzSelect).Select(c => c.MC).ToArray();
                previewed = ((RaldaZa.QD2013.QDBusiness.AdjustPriceModel)Field<RaldaZa.UIControl.cxTreeList>(f, "treeListDetail").Nodes.Single().Tag).BeforePrice;
                f.BeginInvoke(new Action(() => Field<Button>(f, "buttonBottom5").PerformClick()));
                return true;
            }, "统一调价.造价系数调整");
            Assert.Empty(unexpected.Select(f => f.Text));
            var dw = doc.Catalogs[0].Catalogs[0];
            Assert.Equal(new[] { doc.GetName(), doc.Catalogs[0].GetName(), dw.GetName() }, listed);
            Assert.Equal(bills.Sum(b => b[0].HJ), previewed, 6);
            Assert.Equal(prices, materials.Concat(others).Select(m => m.DJ).ToArray());
        }
    }
}
