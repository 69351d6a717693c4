using RaldaZa.QD2013.Model;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The progress (验工) calculator's automatic summary items, through the workspace's calculator as the program
    // makes it.
    public class ProgressSummaryTests
    {
        // A part of a progress document with a priced bill (category "A": quota labour 300, machines 80, as the
        // contract it was made from holds them), a labour summary item and a machine summary item at half of its
        // total, both of category "A". The summary with its own expression (GrhzJss) had written a line's
        // expression; with the whole-project summary off, recalculating clears it.
        [Fact]
        public void ProgressRecalc_SummaryItemsTakeTheirPartsQuotaLabourAndMachinesOfTheirCategory_TheirWrittenExpressionsAreCleared()
        {
            var doc = new Document { Name = "P", DocumentType = DocumentType.dtYanGong };
            var dw = doc.NewItem().NewItem();
            foreach (var type in new[] { FyTableType.FyCs, FyTableType.FyQt, FyTableType.FyQtFy, FyTableType.FyZjhz })
                dw.FyTables.Add(new FyTable { FyType = type });
            var part = dw.NewItem();
            var qd = part.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.BH = "010101001001";
            qd.SL = 10;
            qd.GCLBM = "A";
            qd.Dergf = 300;
            qd.Dejxf = 80;
            var labour = part.XmItems.NewItem();
            labour.XmType = XmElementType.Qdx;
            labour.GCLBM = "A";
            labour.XmHzType = XmHzType.GrHz;
            labour.GrhzJss = "1,人工费,人工费,";
            var line = labour.HLItems.NewItem();
            line.LB = "人工费";
            line.JcSlExp = "300";
            var machines = part.XmItems.NewItem();
            machines.XmType = XmElementType.Qdx;
            machines.GCLBM = "A";
            machines.XmHzType = XmHzType.JxHz;
            machines.XmHzXs = 0.5;
            doc.OnAfterNewDocument();
            doc.PeriosdTable.NewItem();
            doc.AddElementPeriod(0);
            // The whole-project summary is off (the summary mode a new project's generator may have left is put back).
            var was = RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs;
            RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs = RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.分项工程;
            try
            {
                using (var ws = CommandJobTests.Open(doc))
                    ws.Calcer.CalcProject(true);
            }
            finally
            {
                RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs = was;
            }
            Assert.Equal(300, labour.SL);
            Assert.Equal(40, machines.SL);
            Assert.Null(line.JcSlExp);
        }
    }
}
