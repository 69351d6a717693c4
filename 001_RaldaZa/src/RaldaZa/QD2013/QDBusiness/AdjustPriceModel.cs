/*
 * Holds one row of data for the price adjustment form: a name, the price before and after
 * adjustment, the adjustment price, and the GcCatalog the row stands for. Each property reads or
 * writes its backing field with no checks, conversion or link between the prices.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 价格调整窗体中用于进行数据连接的模型对象
    /// </summary>
    public partial class AdjustPriceModel:QObject
    {
        private string _mc;

        private double _beforePrice;

        private double _afterPrice;

        private double _tzPrice;

        private GcCatalog _catalog;

        /// <summary>
        /// 名称
        /// </summary>
        public string MC
        {
            get { return _mc; }
            set { _mc = value; }
        }

        /// <summary>
        /// 调整前价格
        /// </summary>
        public double BeforePrice
        {
            get { return _beforePrice; }
            set { _beforePrice = value; }
        }

        /// <summary>
        /// 调整后价格
        /// </summary>
        public double AfterPrice
        {
            // AfterPrice is not computed from BeforePrice or TzPrice here; whoever fills the row
            // must set each one.
            get { return _afterPrice; }
            set { _afterPrice = value; }
        }

        /// <summary>
        /// 调整价
        /// </summary>
        public double TzPrice
        {
            get { return _tzPrice; }
            set { _tzPrice = value; }
        }

        /// <summary>
        /// 实际的Catalog
        /// </summary>
        public GcCatalog Catalog
        {
            get { return _catalog; }
            set { _catalog = value; }
        }
    }
}
