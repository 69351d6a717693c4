using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class MaterialSummaryForm
    {
        //选中的（勾选的）汇总行
        public IEnumerable<TElement> SelectElementsAs<TElement>(ElementSelectorType type) where TElement : Element
        {
            return GetCheckdItems().OfType<TElement>();
        }
    }
}
