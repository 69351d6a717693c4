namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 工料机编号配置里查找“其他人工、材料、机械”编号所用的键
    /// </summary>
    public static class QdParams
    {
        public const string QtRgKey = "其他人工费";
        public const string QtClKey = "其他材料费";
        public const string QtJxKey = "其他机械费";
    }
}
