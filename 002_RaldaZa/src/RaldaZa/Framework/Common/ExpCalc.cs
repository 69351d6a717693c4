/*
 * Gives a static entry point for expression evaluation. The first call creates one shared native
 * evaluator, every call is forwarded to it, and nothing here disposes it.
 */
namespace RaldaZa.Framework.Common
{
    public static class ExpCalc
    {
        private static ExpressionCalcNative.NativeExpCalc expCalc = null;

        /// <summary>
        /// 执行表达式运算
        /// </summary>
        /// <returns>运算结果是否成功 </returns>
        public static int TryToCalc(string aStr, out double aValue, char aLeftS = '[', char aRightS = ']')
        {
            if (expCalc == null)
            {
                expCalc = new ExpressionCalcNative.NativeExpCalc(@"ExtLibs\ExpCalc.dll");
            }
            if (expCalc != null)
            {
                return expCalc.Evaluate(aStr, out aValue, aLeftS, aRightS);
            }
            aValue = 0;
            return 1;
        }
    }
}
