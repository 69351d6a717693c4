using System;
using System.IO;
using System.Linq;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm;
using RaldaZa.QD2013.QDCommon;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The file adjustments (文件调整) as 计价依据.根据当前时间执行文件调整 runs them, through WjtzHelper, the class the
    // command runs (the 计价依据 page is not yet one the program makes).
    public class FileAdjustmentTests
    {
        // An adjustment whose work no file shows (Model "dj") runs as the base: executing it records it in the
        // project's 计价依据 and changes no item; one of another area is not recorded; withdrawing takes it out.
        [Fact]
        public void AnAdjustmentOfTheProjectsArea_IsRecordedInTheValuationBasis_AnotherAreasIsNot_NoItemChanges()
        {
            string dir = QdPath.GetGcWjTzFile();
            string file = Path.Combine(dir, "FileAdjustmentTests.xml");
            string day = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            Directory.CreateDirectory(dir);
            File.WriteAllText(file, "<Wjtzs><Wjtz ID='a' Name='Due' Group='g' Model='dj' PerformDate='" + day + "'/>" +
                "<Wjtz ID='b' Name='Elsewhere' Group='h' Model='dj' Area='OtherArea' PerformDate='" + day + "'/></Wjtzs>");
            try
            {
                var doc = DocumentModelTests.NewProject(out var qd, out var de, out _);
                var before = new[] { qd.SL, qd.DJ, de.SL, de.DJ };
                WjtzHelper.Document = doc;
                WjtzHelper.LoadWjtzXms();
                Assert.All(WjtzHelper.WjtzXms, x => Assert.IsType<DjWjtzXm>(x));
                WjtzHelper.PerformRecentWjtz(true);
                Assert.Equal(new[] { "Due" }, doc.Jjyj.WjtzXms);
                Assert.Equal(before, new[] { qd.SL, qd.DJ, de.SL, de.DJ });
                WjtzHelper.PerformRecentWjtz(false);
                Assert.Empty(doc.Jjyj.WjtzXms);
            }
            finally
            {
                File.Delete(file);
                WjtzHelper.WjtzXms.Clear();
                WjtzHelper.Document = null;
            }
        }
    }
}
