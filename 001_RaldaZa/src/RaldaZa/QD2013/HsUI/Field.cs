namespace RaldaZa.QD2013.HsUI
{
    /// <summary>换算表的固定列</summary>
    public static class Field
    {
        public const string Code = "Code";
        public const string Name = "Name";
    }
}
