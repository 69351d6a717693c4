/*
 * Wraps one GcCatalog as a row for price adjustment. The constructor copies the catalog's name
 * into MC and its JE into both BeforePrice and TargetPrice, and it keeps a reference to the
 * catalog.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness
{
    public partial class AdjustPriceCatalog : QObject
    {
        public AdjustPriceCatalog(GcCatalog gcCatalog)
        {
            MC = (string)gcCatalog.GetName();
            BeforePrice = gcCatalog.JE;
            catalog = gcCatalog;
            // TargetPrice starts equal to BeforePrice, so the two differ only after TargetPrice is
            // set. TzSelect keeps its default of false.
            TargetPrice = gcCatalog.JE;
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        public string MC { get; set; }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool TzSelect { get; set; }
        /// <summary>
        /// 调整前金额
        /// </summary>
        public double BeforePrice { get; set; }
        /// <summary>
        /// 调整后的金额
        /// </summary>
        public double TargetPrice { get; set; }
        ///<summary>
        /// 目录行
        /// </summary>
        public GcCatalog catalog { get; set; }
    }
}
