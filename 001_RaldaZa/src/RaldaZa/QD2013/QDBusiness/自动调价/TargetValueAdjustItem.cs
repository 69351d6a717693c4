using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.自动调价
{
    /// <summary>
    /// 调整对象的类别
    /// </summary>
    public enum ElementMatchType
    {
        材料
    }

    /// <summary>
    /// 调整的是对象的哪个值
    /// </summary>
    public enum AdjustValueType
    {
        单价,
        数量,
        系数
    }

    /// <summary>
    /// 调整值的范围（按位数取整）
    /// </summary>
    public class ValueLimit
    {
        public ValueLimit(int digits)
        {
            Digits = digits;
        }

        public int Digits { get; private set; }

        public double MaxValue { get; set; }

        public double MinValue { get; set; }
    }

    /// <summary>
    /// 被调整的工料机（汇总材料或含量）
    /// </summary>
    public class AdjustElement
    {
        private readonly ClItem item;

        public AdjustElement(ClItem item)
        {
            this.item = item;
        }

        public void AdjustValueTo(AdjustValueType type, double value)
        {
            item.AdjustValueTo(type, value);
        }

        //调整会改到的含量
        internal HLItem[] Lines
        {
            get
            {
                ClHzItem hz = item as ClHzItem;
                if (hz != null)
                    return hz.HLRecList.Select(r => r.HlItem).ToArray();
                HLItem hl = item as HLItem;
                return hl != null ? new[] { hl } : new HLItem[0];
            }
        }

        public static explicit operator ClHzItem(AdjustElement e)
        {
            return (ClHzItem)e.item;
        }

        public static explicit operator HLItem(AdjustElement e)
        {
            return (HLItem)e.item;
        }
    }

    /// <summary>
    /// 调整对象：被调整的元素、类别与是否选中
    /// </summary>
    public class VMAdjustObject
    {
        public AdjustElement AdjustObject { get; set; }

        public ElementMatchType ElementType { get; set; }

        public bool Selected { get; set; }
    }

    /// <summary>
    /// 按目标值调整的一项：原值、范围，调整后的新值
    /// </summary>
    public class TargetValueAdjustItem
    {
        private VMAdjustObject owner;

        public AdjustValueType ValueType { get; set; }

        public ElementMatchType ElementType { get; set; }

        public double OriValue { get; set; }

        public double? NewValue { get; set; }

        public bool XZ { get; set; }

        public ValueLimit Limit { get; set; }

        //单价取工料机单价的位数，数量、系数取含量的位数
        public int Digits
        {
            get { return ValueType == AdjustValueType.单价 ? GcCalcWsRule.Current.WsHldj : GcCalcWsRule.Current.WsHlSl; }
        }

        public AdjustElement AdjustObject
        {
            get { return owner == null ? null : owner.AdjustObject; }
        }

        public void SetOwner(VMAdjustObject owner)
        {
            this.owner = owner;
        }

        //按比例 t（0 为下限，1 为上限）取范围内的值
        internal double ValueAt(double t)
        {
            if (Limit == null)
                return OriValue;
            return Math.Round(Limit.MinValue + t * (Limit.MaxValue - Limit.MinValue), Limit.Digits);
        }
    }
}
