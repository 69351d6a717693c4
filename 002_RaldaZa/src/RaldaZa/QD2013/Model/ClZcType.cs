namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 材料中的主材及辅材类别
    /// </summary>
    public enum ClZcType
    {
        /// <summary>
        /// 普通材料
        /// </summary>
        CtNormal,
        /// <summary>
        /// 辅材项目
        /// </summary>
        CtBcphj,
        /// <summary>
        /// 辅材
        /// </summary>
        CtBcp
    }
}
