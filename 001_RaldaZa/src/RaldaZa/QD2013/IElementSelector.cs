namespace RaldaZa.QD2013
{
    /// <summary>选择元素的视图（标记）</summary>
    public partial interface IElementSelector
    {
    }
}
