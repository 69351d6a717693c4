using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>工程的计税方式与其文字、数字形式之间的转换</summary>
    public static class QdProjectHelper
    {
        public static string ConvertPayTaxModeToStr(GcPayTaxMode mode)
        {
            return mode.ToString();
        }

        public static int ConvertPayTaxModeToInt(GcPayTaxMode mode)
        {
            return (int)mode;
        }
    }
}
