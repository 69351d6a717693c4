using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class DocumentModelTests
    {
        // Project > single project > unit project > bill item > quota item > one material line.
        internal static Document NewProject(out XmItem qd, out XmItem de, out HLItem hl)
        {
            var doc = new Document { Name = "P" };
            var dw = doc.NewItem().NewItem();
            dw.Name = "U";
            qd = dw.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = "010101001001";
            qd.SL = 10;
            de = qd.NewItem();
            de.XmType = XmElementType.Dex;
            de.SL = 2;
            hl = de.HLItems.NewItem();
            hl.BH = "C1";
            hl.MC = "Cement";
            hl.SL = 3;
            hl.DJ = 4;
            doc.OnAfterNewDocument();
            return doc;
        }

        static void MarkCalced(Document doc)
        {
            doc.Calced = true;
            doc.ForEachCatalogs<GcCatalog>(c => c.Calced = true);
            doc.ForEachXmItems(x => x.Calced = x.XmItems.Calced = true);
            doc.ForEachHlItems(h => h.Calced = true);
        }

        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qd");
        }

        // Saved by the workspace's save and read back as the open command reads a project file.
        static Document SaveAndReload(Document doc, string path)
        {
            using (var ws = new DocumentWorkspace())
            {
                ws.Document = doc;
                doc.FileName = path;
                Assert.True(ws.DoSave());
            }
            return new RaldaZa.Framework.Common.ZjgcFileType().Load<Document>(path, new RaldaZa.Framework.Common.OpenFileParams());
        }

        [Fact]
        public void Project_SavedAndReloaded_KeepsItsItemsAndTheirValues()
        {
            var doc = NewProject(out var qd, out var de, out var hl);
            qd.DJ = 3;
            qd.JE = 30;
            var path = TempFile();
            try
            {
                var back = SaveAndReload(doc, path);
                Assert.False(doc.Modified);
                var qd2 = back.Catalogs[0].Catalogs[0].XmItems[0];
                var hl2 = qd2.XmItems[0].HLItems[0];
                Assert.Equal(new object[] { "010101001001", 10.0, 3.0, 30.0 }, new object[] { qd2.BH, qd2.SL, qd2.DJ, qd2.JE });
                Assert.Equal(new object[] { "C1", "Cement", 3.0, 4.0 }, new object[] { hl2.BH, hl2.MC, hl2.SL, hl2.DJ });
                Assert.Same(qd2, hl2.GetTopXm());
                Assert.Same(back, hl2.GetDocument());
            }
            finally
            {
                File.Delete(path);
            }
        }

        // Saved where the thread's culture writes decimal commas: the file holds the serializer's
        // culture, which it reads with, so the fractional values come back as they were.
        [Fact]
        public void Project_SavedUnderACommaDecimalCulture_ReloadsItsFractionalValues()
        {
            var doc = NewProject(out var qd, out var de, out var hl);
            qd.SL = 1.5;
            hl.DJ = 4.25;
            var path = TempFile();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                var back = SaveAndReload(doc, path);
                var qd2 = back.Catalogs[0].Catalogs[0].XmItems[0];
                Assert.Equal(new[] { 1.5, 4.25 }, new[] { qd2.SL, qd2.XmItems[0].HLItems[0].DJ });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(path);
            }
        }

        // A quota's tonnage-group name list (started with one empty name) and the project's chosen
        // periods are saved as lists of plain values: reloaded, they hold the same names and numbers.
        [Fact]
        public void Project_SavedAndReloaded_KeepsItsListsOfNamesAndNumbers()
        {
            var doc = NewProject(out var qd, out var de, out var hl);
            de.TongHsMaterialNameList = new List<string> { "", "Cement" };
            doc.SelectedPeriosdList = new List<int> { 1, 3 };
            var path = TempFile();
            try
            {
                var back = SaveAndReload(doc, path);
                Assert.Equal(new[] { "", "Cement" }, back.Catalogs[0].Catalogs[0].XmItems[0].XmItems[0].TongHsMaterialNameList);
                Assert.Equal(new[] { 1, 3 }, back.SelectedPeriosdList);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MaterialPrices_OnlyDifferingLinesTakeTheTablePriceAndVoidTheirSums()
        {
            var doc = NewProject(out var qd, out var de, out var hl);
            var other = de.HLItems.NewItem();
            other.BH = "C2";
            other.DJ = 7;
            var prices = doc.GetHelpers().CljgHelper;
            prices.FindAndUpdateMaterial(hl, 4);
            MarkCalced(doc);

            prices.ApplyLastestCljg(doc);

            // C1 already had the table's price; C2 has no entry in the table.
            Assert.Equal(new[] { 4, 7.0 }, new[] { hl.DJ, other.DJ });
            Assert.True(hl.Calced && other.Calced && de.Calced);
            prices.FindAndUpdateMaterial(other, 8);
            prices.ApplyLastestCljg(qd);
            Assert.Equal(8, other.DJ);
            Assert.True(hl.Calced);
            Assert.False(other.Calced || de.Calced);
        }

        [Fact]
        public void MaterialTable_SameCodeForAnotherMaterialGetsANewCode()
        {
            var doc = NewProject(out var qd, out var de, out var hl);
            var prices = doc.GetHelpers().CljgHelper;
            Assert.False(prices.CheckAndNewMaterialBH(hl, false));
            var sand = de.HLItems.NewItem();
            sand.BH = "C1";
            sand.MC = "Sand";

            Assert.True(prices.CheckAndNewMaterialBH(sand, false));
            Assert.Equal("C1@1", sand.BH);
            Assert.Equal(new[] { "C1", "C1@1" }, doc.ClItems.Select(c => c.BH));
            // Matched by name, spec and unit, the existing entry is found whatever the code.
            sand.BH = "X";
            Assert.Equal("C1@1", prices.FindAndNewMaterial(sand, true, true).BH);
            Assert.Equal(2, doc.ClItems.Count);
        }

        [Fact]
        public void CalcState_VoidingAnItemVoidsItsParentsOnly_DeepVoidReachesTheItems()
        {
            var doc = NewProject(out var qd, out var de, out var hl);
            var dw2 = doc.NewItem().NewItem();
            MarkCalced(doc);

            hl.SetCalcState(false);
            Assert.False(de.Calced || qd.Calced || qd.XmItems.Calced || doc.Catalogs[0].Catalogs[0].Calced || doc.Calced);
            Assert.True(dw2.Calced && dw2.Parent.Calced);

            // Marking done does not reach upward; a deep void reaches every catalog and item.
            de.SetCalcState(true);
            Assert.False(qd.Calced);
            doc.SetCalcedFalse(true);
            Assert.False(dw2.Calced || de.Calced);
        }

        [Fact]
        public void CalcInfoStack_PopScalesALevelByQuantityExceptIgnoredItems()
        {
            var info = new CalcInfoStack();
            info.AddCalcedItem("RGF", null, 1, 0);
            info.PushInfo();
            info.AddCalcedItem("RGF", null, 2, 0);
            info.AddCalcedItem("RGF", null, 3, 0);
            info.AddCalcedItem("GDF", null, 10, 0).IgnoreMultiply = true;
            info.PopInfo(4);
            Assert.Equal(21, info.FindCalcedValue("RGF"));
            Assert.Equal(10, info.FindCalcedValue("GDF"));
            Assert.Equal(0, info.FindCalcedValue("none"));
            // A pop with no level left starts from an empty one.
            info.PopInfo(2);
            Assert.Equal(42, info.FindCalcedValue("RGF"));
        }

        [Fact]
        public void FeeCalculator_RecalculatesTheBillItemsUnitPriceTableFromTheLabourCost()
        {
            NewProject(out var qd, out var de, out var hl);
            var table = qd.SetDlqf(true, new FyTable { FyType = FyTableType.FyZhdj });
            FyItem Add(string bl, string jss) { var f = table.FyItems.NewItem(); f.BL = bl; f.JSS = jss; return f; }
            Add("RGF", "");
            Add("GLF", "RGF*%").FL = 0.1;
            Add("ZHDJ", "GLF+RGF").IsHjx = true;
            var info = new CalcInfoStack();
            info.AddCalcedItem("RGF", null, 100, 0);
            var calc = new FyCxCalctorForYg(new PrjectRule());
            calc.CalcFyCx(table, info.DoOnVariable, null);
            Assert.Equal(110, table.JE);

            info.SetValue("RGF", 250);
            calc.CalcFyCx(table, info.DoOnVariable, null);
            Assert.Equal(new[] { 250, 25, 275.0 }, table.FyItems.Select(f => f.HJ));
            Assert.Equal(275, qd.GetFyTable(false).JE);
        }

        [Fact]
        public void Reload_EmptyFileGivesNoDocument()
        {
            var path = TempFile();
            try
            {
                File.WriteAllBytes(path, new byte[0]);
                Assert.False(new Document().ReadFrom(path));
                File.Delete(path);
                Assert.False(new Document().ReadFrom(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
