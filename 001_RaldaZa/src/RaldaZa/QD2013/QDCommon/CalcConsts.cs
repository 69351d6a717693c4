using System;

namespace RaldaZa.QD2013.QDCommon
{
    // 计算用的名称与精度键（值即其名称）
    public static class Ccxm
    {
        public const string ZBGLJ = "ZBGLJ";
        public const string ZHDJPREFIX = "ZHDJPREFIX";
        public const string QDXM = "QDXM";
        public const string ZHDJ = "ZHDJ";
    }

    public static class PrecisionDataKey
    {
        public const string SL_Jj_JS = "SL_Jj_JS";
        public const string Element_HJ = "Element_HJ";
    }

    // 按十进制取舍（四舍五入）
    public static class CoreDecimal
    {
        public static double SDecimal(double value, int digits)
        {
            return (double)Math.Round((decimal)value, digits, MidpointRounding.AwayFromZero);
        }
    }

    public static class QDCommonFormula
    {
        public static double RoundEx(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }
    }

    // 工程基本信息：工程所在省份与工程类型
    public class ProjBasicInfo
    {
        public static readonly ProjBasicInfo Instance = new ProjBasicInfo();

        public string EngProvince => AppSetting.CurProvince;

        public string EngType { get; set; } = "";
    }
}
