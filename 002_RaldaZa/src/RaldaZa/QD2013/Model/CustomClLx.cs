namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工料机库的其他类型
    /// </summary>
    public enum CustomClLx
    {
        /// <summary>
        /// 其他材料
        /// </summary>
        QtCl = 0x00,
        /// <summary>
        /// 其他人工
        /// </summary>
        QtRg = 0x01,
        // result: 对工料机库有效
        QtJx = 0x02 // result: 对工料机库有效
    }
}
