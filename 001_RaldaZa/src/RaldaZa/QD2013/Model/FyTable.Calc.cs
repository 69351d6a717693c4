using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model.验工.费用;

namespace RaldaZa.QD2013.Model
{
    //费用表计算器（FyCxCalctorForYg）用的成员
    public partial class FyTable
    {
        //算前：各项待算，未算的项被引用时现算
        public void BeforeCalc(int periodNo, string periodType)
        {
            FyItems.ForEachFyItems(f => f.Calced = false);
        }

        //算后：全工程计算时表的金额取合计行，没有合计行时取一级各项之和
        public void AfterCalc(int periodNo, string periodType)
        {
            if (periodNo != -1)
                return;
            FyItem hj = FyItems.LastOrDefault(f => f.IsHjx);
            JE = hj != null ? hj.HJ : FyItems.SumHj();
        }
    }

    public partial class FyItem
    {
        //按费用编号、编号或变量名（不分大小写）认项
        public bool IsCode(string code)
        {
            return FyId == code || BH == code || string.Equals(BL, code, StringComparison.CurrentCultureIgnoreCase);
        }
    }

    public partial class FyList
    {
        //第 periodNo 期（-1 为全工程）各项合计之和：上报取上报合计，送达取送达合计
        public double SumHj(int periodNo, string periodType)
        {
            if (periodNo == -1)
                return SumHj();
            return this.Sum(f => f.YG == null || periodNo >= f.YG.Periods.Count ? f.HJ
                : periodType == YGModelConst.期的类型_上报 ? f.YG.Periods[periodNo].SB_HJ
                : periodType == YGModelConst.期的类型_送达 ? f.YG.Periods[periodNo].SD_HJ : f.HJ);
        }

        //分包前合计：各项之和记到所属费用项
        public double SumFbqHj()
        {
            double v = this.Sum(f => f.FBQHJ);
            if (GetOwner() is FyItem p)
                p.FBQHJ = v;
            return v;
        }
    }

    public static class FyItemsExtension
    {
        public static FyItem FindFyItem(this IEnumerable<FyItem> items, string code)
        {
            foreach (FyItem f in items)
            {
                FyItem r = f.IsCode(code) ? f : f.FyItems.FindFyItem(code);
                if (r != null)
                    return r;
            }
            return null;
        }
    }
}
