using System;
using System.IO;
using System.Linq;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.ValuationBasis;
using Xunit;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The Yunnan area's file adjustments as the valuation-basis page the program shows runs them by name.
    public class YunnanExportTests
    {
        // A combined adjustment (Model "zh") runs the sub-adjustments of its data file: one with no
        // tax mode runs, one whose tax mode is none the project has is skipped; the project records
        // the combined one and the sub-adjustment that ran (beside the shipped 人工费调整, which runs too).
        [Fact]
        public void CombinedFileAdjustment_RunsTheSubAdjustmentsOfTheProjectsTaxMode()
        {
            string dir = QdPath.GetGcWjTzFile();
            string file = Path.Combine(dir, "YunnanExportTests.xml");
            string data = Path.Combine(dir, "YunnanExportTests.zh");
            Directory.CreateDirectory(dir);
            File.WriteAllText(file, "<Wjtzs><Wjtz ID='z' Name='Zh' Model='zh' DataFile='YunnanExportTests.zh' PerformDate='" +
                DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "'/></Wjtzs>");
            File.WriteAllText(data, "<Zh><I Name='Any' Model='fyts'><Config/></I>" +
                "<I Name='OtherTax' Model='fyts' Jsfs='none'><Config/></I></Zh>");
            try
            {
                var doc = DocumentModelTests.NewProject(out _, out _, out _);
                using (var page = new ShownPage<ValuationBasisForm>(doc, doc.Catalogs[0].Catalogs[0]))
                {
                    var ws = page.Ws;
                    Assert.IsType<ZhWjtzXm>(WjtzHelper.WjtzXms.Single(x => x.Name == "Zh"));
                    Assert.True(Run(ws, "计价依据.根据当前时间执行文件调整"));
                    Assert.Contains("人工费调整", ws.Document.Jjyj.WjtzXms);
                    Assert.Equal(new[] { "Zh", "Any" }, ws.Document.Jjyj.WjtzXms.Where(n => n != "人工费调整"));
                }
            }
            finally
            {
                File.Delete(file);
                File.Delete(data);
                // the executed adjustment would otherwise run again in later tests' commands
                WjtzHelper.WjtzXms.Clear();
            }
        }
    }
}
