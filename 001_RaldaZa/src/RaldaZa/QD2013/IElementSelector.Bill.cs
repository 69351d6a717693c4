using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    public partial interface IElementSelector
    {
        /// <summary>按选择方式取视图中选中的某类元素</summary>
        IEnumerable<TElement> SelectElementsAs<TElement>(ElementSelectorType type) where TElement : Element;
    }
}
