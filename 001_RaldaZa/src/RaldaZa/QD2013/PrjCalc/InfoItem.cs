using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 一项计算值：编码、名称、表达式、值
    /// </summary>
    [Serializable]
    public partial class InfoItem : IInfoItem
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

        //定值：不再累加计算
        public bool IsFixed { get; set; }

        public int Precision { get; set; }

        //汇总项的合计
        public double TotalValue { get; set; }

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

        //材料汇总规则的匹配方式与内容
        public HTotalMatch HMatch { get; set; }

        public string Nr { get; set; }

        public HTotalMatch HMatch2 { get; set; }

        public string Nr2 { get; set; }

        //汇总到本项的材料及其单价、数量、合价
        [NonSerialized]
        public HLItem hlItem;

        public double hl_dj { get; set; }

        public double hl_sl { get; set; }

        public double hl_hj { get; set; }

        public double hl_wsHj { get; set; }

        public bool isLocked { get; set; }

        public bool IsCalculated { get; set; }

        public bool UseCalc { get; private set; }

        private Dictionary<string, string> _attribs;

        [NonSerialized]
        private List<object> _origins;

        //本值的来源
        public List<object> GetOrQueryOrigins()
        {
            return _origins ?? (_origins = new List<object>());
        }

        public void SetOrigins(List<object> origins)
        {
            _origins = origins;
        }

        public void SetSL(double sl)
        {
            Value = sl;
        }

        public double GetSL()
        {
            return Value;
        }

        public void SetUseCalc(bool use)
        {
            UseCalc = use;
        }

        public void SetValue(string name, string value)
        {
            (_attribs ?? (_attribs = new Dictionary<string, string>()))[name] = value;
        }

        public string GetAttribValue(string name)
        {
            string v = null;
            _attribs?.TryGetValue(name, out v);
            return v;
        }

        public InfoItem Clone()
        {
            return (InfoItem)MemberwiseClone();
        }
    }
}
