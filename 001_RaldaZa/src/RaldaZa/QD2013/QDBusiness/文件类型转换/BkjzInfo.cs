using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    /// <summary>
    /// Holds one filing-price entry; the string fields carry no checks, so any of them may be null
    /// or empty when read.
    /// </summary>
    public class BkjzInfo
    {
        public Dwgc dwgc { get; set; }
        /// <summary>
        /// 备案价依据
        /// </summary>
        public string CostBase { set; get; }
        /// <summary>
        /// 备案价编码
        /// </summary>
        public string CostCode { set; get; }
        /// <summary>
        /// 备案价名称
        /// </summary>
        public string Name { set; get; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string XMBH { set; get; }
    }
}
