using System.ComponentModel;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 材料类型枚举
    /// </summary>
    public enum ClType3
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
        Jx = 0x03,
        /// <summary>
        /// 设备
        /// </summary>
        [Description("设备")]
        Sb = 0x04,
        /// <summary>
        /// 主材
        /// </summary>
        [Description("主材")]
        Zc = 0x05,
         /// <summary>
        /// 辅材
        /// </summary>
        [Description("辅材")]
        Fc = 0x06
    }
}
