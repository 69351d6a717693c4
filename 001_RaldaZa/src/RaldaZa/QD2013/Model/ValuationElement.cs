using System;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    public enum StoreElementType
    {
        Kzj,
        Sq
    }

    /// <summary>
    /// 有金额的计价元素（目录、项目）
    /// </summary>
    [Serializable]
    public class ValuationElement : CustomValueElement
    {
        public ValuationElement()
        {
        }

        public ValuationElement(object owner) : base(owner)
        {
        }

        public double JE { get; set; }

        //由下级重算金额
        public virtual void UpdateJe()
        {
        }

        //把各项目的当前值存为控制价或送审值
        public void GenerateStoreInfo(StoreElementType type)
        {
            foreach (XmItem x in this.GetXmItems(XmListType.All, true, true))
            {
                var s = new XmValueStoreInfo { MC = x.MC, DW = x.DW, SL = x.SL, DJ = x.DJ, HJ = x.HJ };
                s.SetOwner(x);
                if (type == StoreElementType.Kzj)
                    x.KZJ = s;
                else
                    x.SQ = s;
            }
        }
    }

    public partial class XmItem
    {
        //分部取子项合价之和，其余取数量乘单价
        public override void UpdateJe()
        {
            HJ = HasChild() ? XmItems.Sum(x => x.HJ) : SL * DJ;
            JE = HJ;
        }
    }

    public partial class GcCatalog
    {
        //有下级目录时取其金额之和，否则取各项目列表的合价
        public override void UpdateJe()
        {
            JE = HasCatalogs() ? Children.Sum(c => c.JE) : XmLists.Sum(l => l.Hj);
        }
    }
}
