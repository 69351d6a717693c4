using System;
using System.Globalization;

namespace RaldaZa.QD2013.QDCommon
{
    public static partial class DoubleUtils
    {
        //按固定区域格式解析；解析不了时 raise 为真抛出，否则为 0
        public static double ParseDouble(string text, bool raise)
        {
            double value;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            if (raise)
                throw new FormatException(text);
            return 0d;
        }
    }
}
