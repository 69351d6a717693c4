namespace RaldaZa.QD2013.QDBusiness.文件调整
{
    /// <summary>文件调整配置中所用的名称</summary>
    public static class XmlNames
    {
        public const string DSF_Wjtx_IndepConsortionBm = "DSF_Wjtx_IndepConsortionBm";
        public const string DSF_Wjtx_IndepConsortionMc = "DSF_Wjtx_IndepConsortionMc";
        public const string DSF_Wjtx_Shujv = "DSF_Wjtx_Shujv";
        public const string DSF_Wjtx_UseIndepConsortion = "DSF_Wjtx_UseIndepConsortion";
        public const string DSF_Wjtx_WjtzXmCfg = "DSF_Wjtx_WjtzXmCfg";
        public const string DSF_Wjtx_ZDY = "DSF_Wjtx_ZDY";
    }
}
