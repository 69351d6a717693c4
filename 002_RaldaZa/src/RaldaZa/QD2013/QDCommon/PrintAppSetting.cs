/*
 * Keeps one shared ConfigRw for print settings. The static constructor loads the report options
 * file into it once, and SaveSetting writes it to AppSetting.PrintSetFileName only after a load
 * and only when that name is set.
 */
using RaldaZa.Framework;
using RaldaZa.QD2013.QDCommon.ReportHelper.PageSetup;

namespace RaldaZa.QD2013.QDCommon;

public static class PrintAppSetting
{
    private static bool _isInit;
    public static ConfigRw ConfigRw { get; set; }

    static PrintAppSetting()
    {
        ConfigRw = new ConfigRw();
        LoadSetting();
    }
    public static void UnLoadSetting()
    {
        // This only clears the flag and leaves ConfigRw's contents in place, so the next
        // LoadSetting adds the report options file to the same ConfigRw again.
        _isInit = false;
    }
    public static void LoadSetting( )
    {
        if (!_isInit)
        {
            ConfigRw.AddConfigFile(QdPath.GetReportOptionsFile(),true);
            _isInit = true;
        }
    }
    public static void SaveSetting( )
    {
        if(string.IsNullOrEmpty(AppSetting.PrintSetFileName))
            return;
        if (!_isInit)
            return;
        ConfigRw.SaveConfigFile(AppSetting.PrintSetFileName, false);
    }
}
