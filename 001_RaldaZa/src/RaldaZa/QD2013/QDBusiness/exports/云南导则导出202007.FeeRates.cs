/*
 * Holds, in a private nested partial class of the exporter, fourteen double values that other code
 * of the exporter can set and read; this part has no methods, so whatever fills or uses these
 * values lives elsewhere in the class.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.QDBusiness;
using DevExpress.XtraSpreadsheet;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DevExpress.Spreadsheet;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 导出云南定额导则格式
    /// </summary>
    public partial class 云南导则导出202007
    {
        private sealed partial class FeeRates
        {
            /// <summary>
            /// These are bare public fields with no checks, each starting at 0.0, so a value never
            /// assigned reads as zero rather than raising an error.
            /// </summary>
            public double LaborRate;
            public double MaterialRate;
            public double MachineRate;
            public double OverheadRate;
            public double RiskRate;
            public double ProvisionalPrice;
            public double ProfitRate;
            public double AQWMSGRate;
            public double QTCSRate;
            public double RegulateRate;
            public double TaxRate;
            public double FixtureRate;
            public double LSSSF;
            public double NormLaborRate;
        }
    }
}
