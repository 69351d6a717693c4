namespace RaldaZa.QD2013.Data.Common.Utils
{
    /// <summary>
    /// 全局常量
    /// </summary>
    public static class GlobalConst
    {
        /// <summary>
        /// 主键字段名
        /// </summary>
        public const string IdField = "ID";
    }
}
