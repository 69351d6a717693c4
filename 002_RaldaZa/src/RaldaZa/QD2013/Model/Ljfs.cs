namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 加减项计算方式
    /// </summary>
    public enum Ljfs
    {
        JFs,
        LjFs,
        LFs
    }
}
