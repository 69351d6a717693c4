/*
 * Round-trips a double through decimal, keeping at most fifteen significant digits.
 */
using System;

namespace RaldaZa.QD2013.QDCommon
{
    public static partial class DoubleUtils
    {
        public static double FormatIt(this double value)
        {
            return Convert.ToDouble(Convert.ToDecimal(value));
        }
    }
}
