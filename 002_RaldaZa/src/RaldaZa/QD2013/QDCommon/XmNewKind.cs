namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 新建清单项的方式
    /// </summary>
    public enum XmNewKind
    {
        Auto,
        Add,
        Repalce
    }
}
