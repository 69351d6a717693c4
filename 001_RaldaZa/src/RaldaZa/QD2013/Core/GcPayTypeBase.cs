using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Core
{
    /// <summary>当前工程的计税方式</summary>
    public class GcPayTypeBase
    {
        public static GcPayTypeBase Item { get; } = new GcPayTypeBase();

        public GcPayTaxMode PayTaxMode => JjCommon.CurrentPayTaxMode;
    }
}
