using System.ComponentModel;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 元素类型
    /// </summary>
    public enum AnalzeElementType
    {
        /// <summary>
        /// 无效值
        /// </summary>
        [Description("无")]
        None = 1000000,
        /// <summary>
        /// 工程
        /// </summary>
        [Description("工程")]
        Doc = 1000001,
        /// <summary>
        /// 单项
        /// </summary>
        [Description("单项")]
        Dx = 1000002,
        /// <summary>
        /// 装饰单位
        /// </summary>
        [Description("单位")]
        Dw = 1000003,
        /// <summary>
        /// 分项
        /// </summary>
        [Description("分项")]
        Fx = 1000004,
        /// <summary>
        /// 子分项
        /// </summary>
        [Description("子分项")]
        ZFx = 1000005,
        /// <summary>
        /// 子分项2
        /// </summary>
        [Description("子分项2")]
        ZFx2 = 10000011,
        /// <summary>
        /// 子分项3
        /// </summary>
        [Description("子分项3")]
        ZFx3 = 1000012,
        /// <summary>
        /// 子分项4
        /// </summary>
        [Description("子分项4")]
        ZFx4 = 1000013,
        /// <summary>
        /// 清单
        /// </summary>
        [Description("清单")]
        QD = 1000006,
        /// <summary>
        /// 定额
        /// </summary>
        [Description("定额")]
        DE = 1000007,
        /// <summary>
        /// 消耗量
        /// </summary>
        [Description("消耗量")]
        Hl = 1000008,
        /// <summary>
        /// 目录
        /// </summary>
        [Description("目录")]
        GcCatalog = 1000009,
        /// <summary>
        /// 项目决算
        /// </summary>
        [Description("项目")]
        XM = 1000010
    }
}
