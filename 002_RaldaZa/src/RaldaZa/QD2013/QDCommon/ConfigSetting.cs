namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 配置文件名
    /// </summary>
    public class ConfigSetting
    {
        public const string PrjInfoConfigFile = "PrjInfoConfigFile";
    }
}
