/*
 * Holds six independent boolean flags with public setters. The empty constructor assigns nothing,
 * so every flag starts false until a caller sets it.
 */
namespace RaldaZa.QD2013.QDBusiness.统一调价
{
    /// <summary>
    /// 统一调价设置
    /// </summary>
    public class TjSetting
    {
        public bool ChkJG { get; set; }
        public bool ChkZG { get; set; }
        public bool ChkJD { get; set; }
        public bool ChkRG { get; set; }
        public bool ChkZS { get; set; }
        public bool ChkXS { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public TjSetting()
        {
        }
    }
}
