using System.ComponentModel;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工料机类型枚举
    /// 其定义编号和数据记录的类型表示一致，以提高效率
    /// </summary>
    public enum ClRcjType
    {
        /// <summary>
        /// 材料
        /// </summary>
        [Description("材料")]
        Cl = 0x01,
        /// <summary>
        /// 人工
        /// </summary>
        [Description("人工")]
        Rg = 0x02,
        /// <summary>
        /// 机械
        /// </summary>
        [Description("机械")]
        Jx = 0x03
    }
}
