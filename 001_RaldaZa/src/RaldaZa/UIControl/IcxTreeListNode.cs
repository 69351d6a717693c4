namespace RaldaZa.UIControl
{
    /// <summary>The nodes of cxTreeList.</summary>
    public interface IcxTreeListNode
    {
    }
}
