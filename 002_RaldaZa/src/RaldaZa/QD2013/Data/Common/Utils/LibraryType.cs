namespace RaldaZa.QD2013.Data.Common.Utils
{
    /// <summary>
    /// 当前库类型
    /// </summary>
    public enum LibraryType
    {
        /// <summary>
        /// 未指定库
        /// </summary>
        None = 0,

        /// <summary>
        /// 指标指引
        /// </summary>
        Quota = 1,
        /// <summary>
        /// 工料机库
        /// </summary>
        List = 2,
        /// <summary>
        /// 电算模板库
        /// </summary>
        Template = 3,
        /// <summary>
        /// 工程指引
        /// </summary>
        Guide = 4
    }
}
