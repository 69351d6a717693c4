using System.Collections.Generic;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 工程计算规则的取值表：按名称存放各规则的值
    /// </summary>
    public class GcRuleList
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void SetValueAs(string name, object value)
        {
            values[name] = value;
        }
    }
}
