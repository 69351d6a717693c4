using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    /// <summary>
    /// Holds one quoted fee rate; CostRate defaults to zero when never set.
    /// </summary>
    public class FyItemInfo
    {
        public Dwgc dwgc { get; set; }
        /// <summary>
        /// 报价费率
        /// </summary>
        public double CostRate { set; get; }
        /// <summary>
        /// 报价费率指标
        /// </summary>
        public string CostCode { set; get; }
        /// <summary>
        /// 报价费率名称
        /// </summary>
        public string Name { set; get; }
    }
}
