namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>程序的公共设置：当前的皮肤（外观）名称</summary>
    public static class QDCommonClass
    {
        public static string CurrentSkinName
        {
            get { return DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName; }
        }
    }
}
