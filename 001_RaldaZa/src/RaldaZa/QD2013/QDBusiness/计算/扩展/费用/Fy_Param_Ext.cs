/*
 * Holds one extra settable double, 实际比例, which is 0 until assigned; the constructor sets nothing.
 */
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDBusiness.计算.扩展.费用
{
    /// <summary>
    /// 额外参数
    /// </summary>
    public class Fy_Param_Ext
    {
        public Fy_Param_Ext()
        { 
        
        }

        /// <summary>
        /// 实际比例
        /// </summary>
        public double 实际比例 { get; set; }
    }
}
