namespace RaldaZa.Model
{
    /// <summary>操作名称常量（历史记录用）</summary>
    public static class ResString
    {
        public const string DocEdit = "DocEdit";
    }
}
