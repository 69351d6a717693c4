using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 含量行（人材机）的取值：类别、单价、数量，及其下级（配合比）各类的合价
    /// </summary>
    public static class HLItemHelper
    {
        public static string GetItemType(HLItem hl) => hl.LB;

        public static string GetItemLb(HLItem hl) => hl.RcjLb;

        public static ClZcType GetClZcType(HLItem hl) => hl.ClZcType;

        // 含量价（市场价）、数量价（基价）、数量
        public static double GetHLJ(HLItem hl) => hl == null ? 0d : hl.DJ;

        public static double GetSLJ(HLItem hl) => hl.JJ;

        public static double GetSLMarketPrice(HLItem hl) => hl.SL;

        public static double GetGCL(HLItem hl) => hl.GCL;

        // 人材机的费率、损耗率
        public static double GetRCGLR(HLItem hl) => hl.Fl;

        public static double GetLossPhjxxb(HLItem hl) => hl.SHL;

        // 下级含量行的合价：全部、材料、人工、机械、其他
        public static double GetSlPhj(HLItem hl) => hl.BcpItems.Sum(x => x.SL * x.DJ);

        public static double GetSlScbcl(HLItem hl) => SumOf(hl, ClUtils.ClClLb);

        public static double GetSlRg(HLItem hl) => SumOf(hl, ClUtils.RgClLb);

        public static double GetSlcb(HLItem hl) => SumOf(hl, ClUtils.JxClLb);

        public static double GetSlQt(HLItem hl) => hl.BcpItems.Where(x => x.LB != ClUtils.ClClLb && x.LB != ClUtils.RgClLb && x.LB != ClUtils.JxClLb).Sum(x => x.SL * x.DJ);

        private static double SumOf(HLItem hl, string lb) => hl.BcpItems.Where(x => x.LB == lb).Sum(x => x.SL * x.DJ);

        // 机械费（台班折算系数）
        public static double GetJXF(HLItem hl) => hl.JXF;

        public static void SetJXF(HLItem hl, string value)
        {
            double.TryParse(value, out double v);
            hl.JXF = v;
        }

        public static double GetSLJxf(HLItem hl) => hl.SL * hl.JXF;
    }

    /// <summary>
    /// 清单计价规则对含量行的判断与精度
    /// </summary>
    public static class QdRuleHelper
    {
        // 配合比行：有下级含量行
        public static bool IsSlt(HLItem hl) => hl.BcpItems.Count > 0;

        public static bool IsSlChild(HLItem hl) => hl.ReversalParent<HLItem>(false) != null;

        public static void PushInfo(PrjCalc.CalcInfoStack stack) => stack.PushInfo();

        public static int GetWsDigits(HLItem hl, string name, int defaultValue) => ProjectCalcAccuracyHelper.GetElementAccuracy(hl, name, defaultValue);

        // 费用取自分部的字段：行的变量名即字段名
        public static bool IsYsfFromFxgc(HLItem hl) => !string.IsNullOrEmpty(hl.BL);

        public static object GetYsfFieldName(HLItem hl) => hl.BL;

        // 计价、暂估、锁定
        public static bool IsYj(HLItem hl) => hl.IsJj;

        public static bool IsZg(HLItem hl) => hl.LB == "暂估材料";

        public static bool IsLocked(HLItem hl) => hl.IsLocked;

        public static bool IsSlMaterialType(string type) => type == ClUtils.ClClLb || type == ClUtils.ZcClLb;
    }
}
