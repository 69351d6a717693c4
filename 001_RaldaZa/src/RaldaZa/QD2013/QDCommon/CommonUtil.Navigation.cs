namespace RaldaZa.QD2013.QDCommon
{
    public static partial class CommonUtil
    {
        /// <summary>a / b；b 为 0 时得 0</summary>
        public static double Divide(double a, double b)
        {
            return b == 0d ? 0d : a / b;
        }

        public static bool IsNotZero(double value)
        {
            return value != 0d;
        }
    }
}
