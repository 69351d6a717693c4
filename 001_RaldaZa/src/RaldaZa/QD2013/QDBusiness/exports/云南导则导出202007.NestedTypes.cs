/*
 * Declares two private nested classes: bcs, with no members here, and bct, a mutable holder of
 * thirteen public double fields.
 */
namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        private sealed partial class bcs
        {
        }

        private sealed partial class bct
        {
            /// <summary>
            /// No constructor or initializer sets these fields, so each one reads 0.0 until it is
            /// assigned.
            /// </summary>
            public double LaborRate;
            public double MaterialRate;
            public double MachineRate;
            public double OverheadRate;
            public double RiskRate;
            public double ProfitRate;
            public double FixtureRate;
            public double AQWMSGRate;
            public double QTCSRate;
            public double RegulateRate;
            public double TaxRate;
            public double LSSSRate;
            public double NormLaborRate;
        }
    }
}
