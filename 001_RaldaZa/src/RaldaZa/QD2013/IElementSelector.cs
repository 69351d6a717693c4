using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>选择元素的视图（标记）</summary>
    public interface IElementSelector
    {
        IEnumerable<TElement> SelectElementsAs<TElement>(ElementSelectorType type) where TElement : Element;
    }
}
