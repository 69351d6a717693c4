using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.WELRILIN.Model
{
    /// <summary>
    /// 材料汇总表排序信息
    /// </summary>
    [Serializable]
    public class ClHzListOrderInfo
    {
        /// <summary>
        /// 列名称
        /// </summary>
        public string ColumnName { get; set; }
        /// <summary>
        /// 分类文本
        /// </summary>
        public string SpilterText { get; set; }
        /// <summary>
        /// 排序方式
        /// </summary>
        public CLHZOrder CLHZOrder { get; set; }
    }
}
