namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 量纲项
    /// <remarks>
    /// 如：工日/万平方米，工日和万平方米都是基本标识，两个组合形成
    /// 一个完整的量纲项。
    /// 这里：Unit1为工日，Unit2为万平方米，Value为合计。
    /// </remarks>
    /// </summary>
    public class UnitItem
    {
        /// <summary>
        /// 获取或设置临时字段1，主要存储量纲项的Unit1
        /// </summary>
        public string Dw1 { get; set; }

        /// <summary>
        /// 获取或设置临时字段2，主要存储量纲项的Unit2
        /// </summary>
        public string Dw2 { get; set; }

        /// <summary>
        /// 获取或设置临时字段3，主要存储量纲项的合计
        /// </summary>
        public double Value { get; set; }
    }
}
