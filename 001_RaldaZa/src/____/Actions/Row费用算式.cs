namespace 费用编辑.Actions
{
    /// <summary>费用算式行各列的字段名</summary>
    internal static class Row费用算式
    {
        internal static class _PropertyReference
        {
            internal const string DJqH = nameof(DJqH);
        }
    }
}
