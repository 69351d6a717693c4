namespace GroupingModel
{
    /// <summary>
    /// 分组中的一行
    /// </summary>
    internal class GroupedItem
    {
    }
}
