namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>把选中的数据送入视图时的方式：增加、替换或自动</summary>
    public enum InvokeDataActionKind
    {
        None,
        Undefine,
        Auto,
        Add,
        Repalce,
        Modify
    }
}
