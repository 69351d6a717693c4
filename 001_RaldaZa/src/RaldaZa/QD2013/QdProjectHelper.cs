using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>工程计税方式与其名称的互换</summary>
    public static class QdProjectHelper
    {
        public static string ConvertPayTaxModeToStr(GcPayTaxMode mode)
        {
            return mode == GcPayTaxMode.jy || mode == GcPayTaxMode.Simple ? "简易计税" : "一般计税";
        }

        public static GcPayTaxMode ConvertPayTaxModeToEnum(string mode)
        {
            return mode == "简易计税" ? GcPayTaxMode.jy : GcPayTaxMode.yb;
        }
    }
}
