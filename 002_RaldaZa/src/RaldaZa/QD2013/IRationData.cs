namespace RaldaZa.QD2013
{
    /// <summary>定额数据（RationData 及其组成定额）</summary>
    public interface IRationData
    {
    }
}
