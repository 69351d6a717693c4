using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 工程计算的公共设置：取舍、精度规则、措施费归属、地区
    /// </summary>
    public static class ProjectPublic
    {
        public static bool IsNoRound() => AppSetting.IgnoreRound;

        public static bool UseWsRule() => AppSetting.使用新精度保留;

        public static GcCalcWsRule GetWsRule() => GcDefaultSetting.DefWsRule;

        public static int GetWs(string model, string group, string rule, int defaultValue)
        {
            return RaldaZa.QD2013.Model.ProjectCalcAccuracyHelper.GetElementAccuracy(model, group, rule, defaultValue);
        }

        // 措施费按归属（措施归属）汇总
        public static bool IsCsGsMode() => AppSetting.IsYunNanSheng();

        public static string GetAreaCode() => AppSetting.CurProvince;

        // 各目录最近算过的分部分项、措施项目列表
        public static readonly System.Collections.Generic.Dictionary<string, string> FbfxLists = new System.Collections.Generic.Dictionary<string, string>();

        public static readonly System.Collections.Generic.Dictionary<string, string> CsLists = new System.Collections.Generic.Dictionary<string, string>();

        public static void UpdateFbfx(string catalogGuid, string listGuid)
        {
            FbfxLists[catalogGuid ?? ""] = listGuid;
        }

        public static void UpdateCs(string catalogGuid, string listGuid)
        {
            CsLists[catalogGuid ?? ""] = listGuid;
        }
    }

    /// <summary>
    /// 计算中的异常：记入日志
    /// </summary>
    public static class ExceptionHelper
    {
        public static void HandleException(System.Exception e)
        {
            RaldaZa.Framework.Core.LogHelper.LogError(e);
        }
    }
}
