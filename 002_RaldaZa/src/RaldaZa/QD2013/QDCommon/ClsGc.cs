/*
 * Holds a set of integer rule values with fixed defaults, one shared lazily created instance of
 * them, some global flags, and a rounding helper whose behaviour depends on those flags.
 * GcMath.Round reads GcDefaultSetting on every call, so changing a flag changes all later rounding
 * at once.
 */
using System;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDCommon
{
    #region 算法规则集
    public partial class GcCalcWsRule
    {
        public int WsZhdj;
        public int WsGcl;
        public int WsGczj;
        public int WsXmhj;
        public int WsFycxhj;
        public int WsZhdjfycxhj;
        public int WsHltotal;
        public int WsHlhj;
        public int WsHldj;
        public int WsHlSl;
        public int WsQtxmhj;


        /// <summary>
        /// Restores every field to its fixed default; the constructor calls it, so a new instance
        /// and a reset one hold the same values.
        /// </summary>
        public void Reset()
        {
            WsZhdj = 2;

            WsGcl = 3;
            WsGczj = 0;

            WsXmhj = 2;
            WsFycxhj = 2;
            WsZhdjfycxhj = 2;
            WsHltotal = 8;

            WsHlhj = 5;
            WsHlSl = 5;
            WsHldj = 3;

            WsQtxmhj = 0;
        }

        public GcCalcWsRule()
        {
            Reset();
        }
    }
    #endregion

    public static class GcDefaultSetting
    {
        static GcCalcWsRule defWsRule;

        /// <summary>
        /// Created on first access and then kept in the static field, so all callers share and
        /// change one instance.
        /// </summary>
        public static GcCalcWsRule DefWsRule => defWsRule ?? (defWsRule = new GcCalcWsRule());

        /// <summary>
        /// Goes through DefWsRule, so it also creates the shared instance if none exists yet.
        /// </summary>
        public static void Reset()
        {
            DefWsRule.Reset();
        }

        public static bool DisableCalcWsRule {get;set;}
        public static bool FixDoubleError20170905{ get; set; }
        public static bool FixDoubleError20171201{ get; set; }
    }

    /// <summary>
    /// 【20171201】增加 Math.Round 修正机制
    /// 
    /// .Net 中 double类型使用Round 可能存在偶尔的误差，20171201确认为该错误
    /// --取样案例：
    ///     7.395
    /// --正确的四舍五入
    ///     7.40
    /// --错误的四舍五入
    ///     7.39
    ///     System.Math.Round()
    /// --修正后
    ///     7.40
    /// 
    /// </summary>
    public static class GcMath
    {
        #region 增加20171201修正机制 

        public static double Round(double value,int decimals)
        {
            // With this flag set no rounding happens at all, and the value comes back unchanged.
            if(GcDefaultSetting.DisableCalcWsRule)
            {
                return value;
            }
            else if (GcDefaultSetting.FixDoubleError20170905 || GcDefaultSetting.FixDoubleError20171201)
            {
                // Either fix flag takes this path. The cast to decimal rounds on the decimal
                // digits rather than on the binary double, but NaN, infinity or a magnitude beyond
                // decimal's range makes the cast throw OverflowException.
                return (double)System.Math.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);
            }
            else
            {
                // With no flags set, the double is rounded directly, with halves going away from
                // zero.
                return System.Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
        }


        #endregion
    }
}
