namespace GroupingModel
{
    /// <summary>
    /// 分组的键值
    /// </summary>
    internal class GroupKeyValue
    {
    }
}
