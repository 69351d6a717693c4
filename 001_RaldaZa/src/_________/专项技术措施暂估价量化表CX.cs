namespace 专项技术措施暂估价
{
    /// <summary>专项技术措施暂估价量化表的列名</summary>
    public static class 专项技术措施暂估价量化表CX
    {
        public const string S_KeyField_FyItem_HJ = "S_KeyField_FyItem_HJ";
        public const string S_KeyField_FyItem_MC = "S_KeyField_FyItem_MC";
        public const string S_KeyField_FyItem_GCNR = "S_KeyField_FyItem_GCNR";
        public const string S_KeyField_FyItem_BZ = "S_KeyField_FyItem_BZ";
        public const string S_KeyField_FyItem_ZBBM = "S_KeyField_FyItem_ZBBM";
    }
}
