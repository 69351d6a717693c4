namespace RaldaZa.QD2013.材料汇总.主要材料价格表
{
    /// <summary>主要材料价格表的资源文字（缺失的资源类：各常量以其名为值）</summary>
    internal static class Resource1
    {
        public const string 发包人主要材料表 = "发包人主要材料表";
    }
}
