namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>共享数据视图（标记）</summary>
    public interface IShareData
    {
    }
}
