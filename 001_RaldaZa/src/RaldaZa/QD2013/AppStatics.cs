namespace RaldaZa.QD2013
{
    public static class AppStatics
    {
        /// <summary>项目的 xmmc（项目名称）值有内容时，该行是一个项目</summary>
        public static bool XmItemIsXmMc(object xmmc)
        {
            return !string.IsNullOrEmpty(xmmc as string);
        }
    }
}
