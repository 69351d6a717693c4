namespace RaldaZa.QD2013.QDCommon
{
    //计算设置的配置项名
    public static class CfgCalc
    {
        public const string UNDISPLAY_UNHZ_VALUES = "UNDISPLAY_UNHZ_VALUES";

        public const string UNDISPLAY_DWHZ_VALUES = "UNDISPLAY_DWHZ_VALUES";
    }
}
