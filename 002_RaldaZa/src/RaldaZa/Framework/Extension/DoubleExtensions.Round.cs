using System;

namespace RaldaZa.Framework.Extension
{
    public static partial class DoubleExtensions
    {
        /// <summary>按位数四舍五入（中点远离零）</summary>
        public static double Round(this double a, int digits)
        {
            return Math.Round(a, digits, MidpointRounding.AwayFromZero);
        }
    }
}
