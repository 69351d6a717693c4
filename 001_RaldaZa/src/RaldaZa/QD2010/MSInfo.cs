namespace RaldaZa.QD2010
{
    /// <summary>
    /// 提示信息
    /// </summary>
    public static class MSInfo
    {
        public const string 当前行为空 = "当前行为空";
    }
}
