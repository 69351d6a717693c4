using System;
using System.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 全国信息价维护专用配置项
    /// </summary>
    public class GcTzConfigItem
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 可用值列表，多个值之间用逗号分开
        /// </summary>
        public string ValueList { get; set; }

        /// <summary>
        /// 对于可用值列表的限制，值等于列表中的某项
        /// </summary>
        public bool ContainValue(string value) => !string.IsNullOrEmpty(ValueList) && ValueList.Split(',').Contains(value);

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        public string OrderList { get; set; }

        /// <summary>
        /// Empty constructor leaves every property null, so ContainValue returns false until
        /// ValueList is set; it matches whole comma-separated entries exactly, so "a, b" will not
        /// match "b".
        /// </summary>
        public GcTzConfigItem()
        {
        }
    }
}
