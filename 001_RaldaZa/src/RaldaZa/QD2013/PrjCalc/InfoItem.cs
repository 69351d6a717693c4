using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 一项计算值：编码、名称、表达式、值
    /// </summary>
    [Serializable]
    public class InfoItem
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string Expression { get; set; }

        public double Value { get; set; }

        public int Lx { get; set; }

        public InfoItemOriginType OriginType { get; set; }

        public string Caption { get => Name; set => Name = value; }

        public string Exp { get => Expression; set => Expression = value; }

        public double JeDouble => Value;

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
