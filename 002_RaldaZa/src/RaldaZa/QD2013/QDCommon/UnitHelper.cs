namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>两个计量单位之间的换算（按单位换算配置）</summary>
    public static class UnitHelper
    {
        /// <summary>从 dw1 换到 dw2 的倍数；不能换算时为 0</summary>
        public static double GetConvertRate(string dw1, string dw2)
        {
            double rate;
            return UnitConversionConfig.GetValue(dw1, dw2, out rate) ? rate : 0d;
        }

        public static bool IsValidRate(double rate)
        {
            return rate != 0d;
        }
    }
}
