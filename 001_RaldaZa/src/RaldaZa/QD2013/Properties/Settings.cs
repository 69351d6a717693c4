using System.Configuration;

namespace RaldaZa.QD2013.Properties
{
    /// <summary>程序的用户设置</summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>界面版本（功能区用哪一组页）</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DorrizaUISet
        {
            get { return (string)this["DorrizaUISet"]; }
            set { this["DorrizaUISet"] = value; }
        }
    }
}
