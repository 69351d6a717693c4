namespace RaldaZa.QD2013
{
    /// <summary>可添加项目副本的视图（标记）</summary>
    public interface IAddXmCopy
    {
    }
}
