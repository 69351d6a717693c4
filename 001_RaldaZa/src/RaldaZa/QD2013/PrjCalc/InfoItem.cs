using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 一项计算值：编码、名称、表达式、值
    /// </summary>
    [Serializable]
    public class InfoItem : IInfoItem
    {
        public InfoItem()
        {
        }

        public InfoItem(string name, string exp)
        {
            Code = Name = name;
            Expression = exp;
        }

        public InfoItem(InfoItemOriginType origin, string code, string name)
        {
            OriginType = origin;
            Code = code;
            Name = name;
        }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Expression { get; set; }

        public double Value { get; set; }

        public int Lx { get; set; }

        //出栈乘倍数时不乘
        public bool IgnoreMultiply { get; set; }

        public InfoItemOriginType OriginType { get; set; }

        public InfoItemOriginType Origin { get => OriginType; set => OriginType = value; }

        public string Caption { get => Name; set => Name = value; }

        public string Exp { get => Expression; set => Expression = value; }

        public string Key => Code;

        public string InfoCode => Code;

        //定值：不再累加计算
        public bool IsFixed { get; set; }

        public int Precision { get; set; }

        //汇总项的合计
        public double TotalValue { get; set; }

        public double JeDouble => Value;

        public double ValueD => Value;

        public double je => Value;

        public T GetValue<T>()
        {
            return (T)Convert.ChangeType(Value, typeof(T));
        }

        public double GetCalcedValue()
        {
            return Value;
        }

        public T GetItemValue<T>()
        {
            return GetValue<T>();
        }

        public string GetText()
        {
            return Expression;
        }

        public void SetValue(double value)
        {
            Value = value;
        }

        public void Clear()
        {
            Value = 0d;
        }

        public InfoItem Clone()
        {
            return (InfoItem)MemberwiseClone();
        }
    }
}
