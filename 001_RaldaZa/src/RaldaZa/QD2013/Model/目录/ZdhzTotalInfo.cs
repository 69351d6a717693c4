using System;

namespace RaldaZa.QD2013.Model.目录
{
    /// <summary>
    /// 章的综合单价的所有数据
    /// </summary>
    [Serializable]
    public class ZdhzTotalInfo
    {
        /// <summary>
        /// Holds one chapter's totals. The constructor sets nothing, so every total starts at 0
        /// until the caller assigns it, and an empty chapter reads as all zeros.
        /// </summary>
        public ZdhzTotalInfo()
        {
        }

        /// <summary>
        /// 人工费
        /// </summary>
        public double RgSl { get; set; }
        /// <summary>
        /// 占合人工费
        /// </summary>
        public double ZhRgSl { get; set; }
        /// <summary>
        /// 人工费合计
        /// </summary>
        public double RgHj { get; set; }
        /// <summary>
        /// 材料费合计
        /// </summary>
        public double ClHj { get; set; }
        /// <summary>
        /// 机械费 管理费 利润 费用合计 分别显示
        /// </summary>
        public double JxSl { get; set; }
        /// <summary>
        /// 机械费合计 
        /// </summary>
        public double JxHj { get; set; }
        /// <summary>
        /// 定额人工费合计
        /// </summary>
        public double DeRgHj { get; set; }
        /// <summary>
        /// 定额机械费合计
        /// </summary>
        public double DeJxHj { get; set; }
        /// <summary>
        /// 机械费合计里面的措施费
        /// </summary>
        public double JxhjCgChecked { get; set; }
        /// <summary>
        /// 机械费里面的措施费
        /// </summary>
        public double JxslCgChecked { get; set; }
    }
}
