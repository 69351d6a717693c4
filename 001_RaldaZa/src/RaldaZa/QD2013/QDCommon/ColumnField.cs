namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>表格列的字段名</summary>
    public static class ColumnField
    {
        public const string MC = "MC";
    }
}
