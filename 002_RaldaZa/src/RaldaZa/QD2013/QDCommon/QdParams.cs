namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 工料机编号配置里查找“其他人工、材料、机械”编号所用的键
    /// </summary>
    public static class QdParams
    {
        public const string QtRgKey = nameof(QtRgKey);
        public const string QtClKey = nameof(QtClKey);
        public const string QtJxKey = nameof(QtJxKey);
    }
}
