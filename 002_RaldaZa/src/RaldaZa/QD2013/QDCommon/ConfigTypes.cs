using System.Collections.Generic;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 配置项的保存位置
    /// </summary>
    public enum CfgType
    {
        Sys,
        User,
        Gc
    }

    /// <summary>
    /// 配置项分组时的筛选
    /// </summary>
    public enum CfgFilterType
    {
        All,
        Visible
    }

    /// <summary>
    /// 附加到全局配置上的独立配置（如随工程保存的设置）
    /// </summary>
    public interface IAddtchConfig
    {
        Dictionary<string, string> GetKeyValues();

        void SaveKeyValues(Dictionary<string, string> values, bool clear);
    }

    public interface IConfigRw
    {
    }
}
