using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 精度规则：模式、分组、规则三层，每层由 AccuracyRules 组成
    /// </summary>
    [Serializable]
    public class AccuracyRule
    {
        public string Name { get; set; }
        public string CoDEname { get; set; }
        /// <summary>保留小数位数</summary>
        public int Value { get; set; }
        public double DefaultValue { get; set; }
        public List<AccuracyRule> AccuracyRules { get; set; } = new List<AccuracyRule>();

        public AccuracyRule Find(string name)
        {
            return AccuracyRules.FirstOrDefault(r => r.Name == name);
        }

        public object Clone()
        {
            AccuracyRule rule = (AccuracyRule)MemberwiseClone();
            rule.AccuracyRules = AccuracyRules.Select(r => (AccuracyRule)r.Clone()).ToList();
            return rule;
        }
    }

    /// <summary>
    /// 工程精度设置
    /// </summary>
    [Serializable]
    public class AccuracySetting
    {
        public const string UnifiedModel = "统一精度";

        /// <summary>精度模式（如统一精度）</summary>
        public List<AccuracyRule> AccuracyModels { get; set; } = new List<AccuracyRule>();

        [XmlIgnore]
        public List<AccuracyRule> UnifiedAccuracyGroups
        {
            get
            {
                AccuracyRule model = AccuracyModels.FirstOrDefault(m => m.Name == UnifiedModel);
                return model != null ? model.AccuracyRules : new List<AccuracyRule>();
            }
        }

        /// <summary>按模式、分组、规则名称找规则；规则名为空时返回分组</summary>
        public AccuracyRule GetAccuracyRule(string model, string group, string rule)
        {
            AccuracyRule r = AccuracyModels.FirstOrDefault(m => m.Name == model)?.Find(group);
            return string.IsNullOrEmpty(rule) ? r : r?.Find(rule);
        }

        public int GetAccuracyRuleValue(string model, string group, string rule, int defaultValue)
        {
            AccuracyRule r = GetAccuracyRule(model, group, rule);
            return r != null ? r.Value : defaultValue;
        }
    }
}
