using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QD
{
    /// <summary>The rounding and display switches the summary windows read.</summary>
    public static class QDChK
    {
        /// <summary>Amounts are not rounded.</summary>
        public static bool IsNoRound => AppSetting.IgnoreRound;

        /// <summary>The places of each item come from the accuracy settings.</summary>
        public static bool IsUseCustomWs => AppSetting.使用新精度保留;

        /// <summary>The project's rule of places.</summary>
        public static GcCalcWsRule DlgGcRule => GcDefaultSetting.DefWsRule;

        /// <summary>Fee rows show their fee id rather than their code.</summary>
        public static bool IsShowFyflId { get; set; }

        public static int GetWs(string model, string group, string rule, int defaultValue) => ProjectCalcAccuracyHelper.GetElementAccuracy(model, group, rule, defaultValue);
    }
}
