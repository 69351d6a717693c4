namespace RaldaZa.QD2013
{
    /// <summary>基础动作（标记）</summary>
    public interface IBaseAction
    {
    }
}
