using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    // The calculator as the exporters' project calculation helper: items are checked (recalculated)
    // through the calculator, fee tables come from the items once calculated.
    public partial class ProjectCalctorOfDw : IProjectCalctorHelper
    {
        //工程规模：计算后的工程造价
        public InfoItem ProjectScale
        {
            get
            {
                InfoItem item = new InfoItem("工程规模", "");
                Document doc = _rootDoc;
                if (doc != null)
                    item.Value = doc.GetJe();
                return item;
            }
        }

        //校算：项目（力求）算过
        public void Jiaosuan(XmItem xmItem, bool force)
        {
            if (xmItem != null && (force || !xmItem.Calced))
                Calc(xmItem, force);
        }

        //综合单价表
        public FyTable GetFyTable(XmItem xmItem)
        {
            Jiaosuan(xmItem, false);
            return xmItem.GetFyTable(false);
        }

        public FyTable getFyTable(XmItem xmItem)
        {
            return GetFyTable(xmItem);
        }

        //项目自己的费用表，没有时为综合单价表
        public FyTable CalcFyTable(XmItem xmItem)
        {
            Jiaosuan(xmItem, false);
            return xmItem.FyTable ?? xmItem.GetFyTable(false);
        }

        public FyTable GetFyItem(XmItem xmItem)
        {
            return CalcFyTable(xmItem);
        }

        public FyTable GetSjSum_CollectTable(XmItem xmItem)
        {
            return CalcFyTable(xmItem);
        }

        //按精度设置中 key 的位数取舍，负数为不取舍
        public double RoundByXmlSet(double value, string key, int defaultDigits)
        {
            int digits = ProjectCalcAccuracyHelper.GetElementAccuracy((Element)null, key, defaultDigits);
            return digits < 0 ? value : RoundValue(value, digits);
        }
    }
}
