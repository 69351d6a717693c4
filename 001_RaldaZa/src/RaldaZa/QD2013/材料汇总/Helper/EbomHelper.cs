namespace RaldaZa.QD2013.材料汇总.Helper
{
    /// <summary>材料汇总扩展页的选行条件</summary>
    public static class EbomHelper
    {
        /// <summary>选中行的条件；这个程序里没有另行选出的行，条件为空</summary>
        public static string GetSelectedRowsCondition()
        {
            return string.Empty;
        }
    }
}
