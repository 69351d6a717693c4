using System.ComponentModel;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// Hash表健值的类型
    /// </summary>
	public enum ClHashType
	{
        /// <summary>
        /// 使用材料编码做Hash检
        /// </summary>
        [Description("编码")]
        YBm=1,
        /// <summary>
        /// 使用材料全编码做Hash检
        /// </summary>
        [Description("全编码")]
        FullBm,
        /// <summary>
        /// 使用名称单位规格做Hash检
        /// </summary>
        [Description("名称单位规格")]
        McDwGg,
        /// <summary>
        /// 使用材料名称规格单位价格做Hash检
        /// </summary>
        [Description("名称单位规格单价")]
        McDwGgDj,
        /// <summary>
        /// 使用材料名称规格单位价格(非零)做Hash检
        /// </summary>
        [Description("名称单位规格单价0")]
        McDwGgDj0
    }
}
