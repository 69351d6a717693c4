namespace RaldaZa.QD2013
{
    /// <summary>计价类型的常量</summary>
    public static class DeHelper
    {
        public const string JJLXJJJS = "JJLXJJJS";
    }
}
