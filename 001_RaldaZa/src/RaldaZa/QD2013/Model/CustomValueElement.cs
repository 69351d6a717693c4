using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 有计算结果的元素（目录、项目）：备注与按费用名取金额
    /// </summary>
    [Serializable]
    public class CustomValueElement : Element
    {
        public CustomValueElement()
        {
        }

        public CustomValueElement(object owner) : base(owner)
        {
        }

        public string Bz { get; set; }

        public double Value => GetJe();

        public virtual double GetFyJe(string name)
        {
            return CalcedInfo == null ? 0d : CalcedInfo.GetFyValue(name);
        }
    }
}
