using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    // Members of the calculation stack that the progress (验工) calculator calls.
    public partial class CalcInfoStack
    {
        // 弹出一层，按 1 倍并入上一层
        public void PopInfo()
        {
            PopInfo(1d, false);
        }

        // 追加计算项（与 AddCalcedItem 同样按编码累加）
        public InfoItem AppendCalcedItem(string code, string caption, double value, int lx = 0)
        {
            return AddCalcedItem(code, caption, value, lx);
        }

        // 按编码取当前层的项
        public InfoItem GetItem(string code)
        {
            return FindInfoItem(code);
        }

        public InfoItem GetInfoItem(string name)
        {
            return Find(name);
        }

        public object FindCalcedValueCmpStruct(string code)
        {
            return FindInfoItem(code);
        }

        // 暂存的计算项（CacheInfos）
        public CacheInfoView CacheInfo => new CacheInfoView(CacheInfos);

        public class CacheInfoView
        {
            public CacheInfoView(List<InfoItem> items)
            {
                CacheItems_Info = items;
            }

            public List<InfoItem> CacheItems_Info { get; }
        }

        // 计算值的保留位数（金额按此位数取舍）
        public int AmountValue { get; set; }

        // 费用表各项的合价按变量名记入当前层，返回该表
        public FyTable SumProperties(FyTable table)
        {
            if (table != null)
                table.FyItems.ForEachFyItems(p =>
                {
                    if (!string.IsNullOrEmpty(p.BL))
                        AddCalcedItem(p.BL.Trim(), p.MC, p.HJ);
                });
            return table;
        }
    }
}

namespace RaldaZa.QD2013.PrjCalc
{
    // 弹出时并入上一层的值的种类
    public enum AddType
    {
        Sl
    }

    public partial class CalcInfoStack
    {
        // 按种类弹出：本栈的各项同为一种值，按倍数并入上一层
        public void PopInfo(double scale, bool keep, AddType[] types)
        {
            PopInfo(scale, keep);
        }
    }
}
